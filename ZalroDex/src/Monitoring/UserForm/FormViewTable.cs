/*
 * Turns a table of CPU monitoring samples into the columns and rows of the dgvTable grid, showing
 * only the source columns named in the enabled list. Source names follow fixed patterns for the
 * host, SYS, core, LPAR, group and per-processor values, which the regexes recognise and turn into
 * multi-line display names ending in a unit line such as "(%)" or "(MHz)". A first pass builds
 * each display name and checks whether the grid already has it. If any is missing, a second pass
 * clears the columns and adds them again in numeric key order. A third pass writes one grid row
 * per source row, and the user's sort is saved before the rows are cleared and applied again at
 * the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZalroDex.Monitoring.UserForm
{
    public partial class FormViewTable : Form
    {
        /// <summary>
        /// dt supplies the samples, with one column per measured item named as the patterns expect,
        /// and EnableList holds source names spelt exactly as in dt. Grid columns persist between
        /// calls and are rebuilt only when an enabled display name is missing. The rows are
        /// replaced on every call, and the two labels change only during a rebuild.
        /// </summary>
        public void ConvertRawDataCPU(DataTable dt, List<String> EnableList)
        {
            // Works on a copy so that trimming rows here never changes the caller's table.
            DataTable rd = dt.Copy();

            // VMode is form state that this method only reads. Only the RealTime value trims the
            // copy; any other value passes every row of dt through to the grid.
            if (VMode == ViewMode.RealTime)
            {
                // In normal mode only the ten newest rows are kept, dropping from the front
                // (oldest first). Other modes keep every row.
                while (rd.Rows.Count > 10)
                {
                    // RemoveAt(0) shifts the remaining rows up, so each pass removes the current
                    // first row. For 14 rows the loop runs four times and keeps the copy's rows 4
                    // to 13.
                    rd.Rows.RemoveAt(0);
                }
            }

            // Set in the first pass when any enabled display name lacks a grid column. It decides
            // whether the columns are rebuilt before the rows are filled.
            bool resetColumns = false;

            #region
            // Every pattern is anchored with ^. Patterns without a closing $ need only a matching
            // prefix, so any name that starts with "CPU CAP" takes this branch.
            Regex rCPU = new Regex(@"^CPU CAP");
            // \d{1} is exactly one digit, and $ ends the name, so "SYS1" matches while "SYS12" and
            // "SYS1 CORE" do not. "SYS1 CORE" is handled by the next pattern.
            Regex rSYS = new Regex(@"^SYS\d{1}$");

            // Matches a one-digit SYS name followed by " CORE" and any further text. Later code
            // keeps only its first four characters.
            Regex rSYSCORE = new Regex(@"^SYS\d{1} CORE");
            // Matches any name that starts with INSUFF, with nothing required after it.
            Regex rSYSRSV = new Regex(@"^INSUFF");

            // These three prefixes cannot overlap, because "Core USED" and "Core UNUSED" differ at
            // the character after "Core U".
            Regex rCore = new Regex(@"^Core USED");
            Regex rCoreIDLE = new Regex(@"^Core UNUSED");
            Regex rCoreRES = new Regex(@"^Core INSUFF");

            // \d{2} fixes the LPAR number at exactly two digits, at indexes 5 and 6. The rebuild
            // pass reads it there with Substring(5, 2).
            Regex rLPAR = new Regex(@"^LPAR:\d{2}$");
            Regex rLPARRSV = new Regex(@"^LPAR:\d{2}\(HSTINSUFF\)$");
            // With no closing $, this matches any name that starts with "LPAR:nn(SERVICE)", even
            // with more text after the bracket.
            Regex rLPARSVIC = new Regex(@"^LPAR:\d{2}\(SERVICE\)");
            Regex rLPARSRV = new Regex(@"^LPAR:\d{2}\(SRVINSUFF\)$");

            // Names for LPAR CPU capacity and CPU service values. Both later get "\r\n(MHz)"
            // rather than a percent line.
            Regex rLPARCAP = new Regex(@"^LPAR:\d{2}\(CPU CAP\)");
            Regex rLPARSVTM = new Regex(@"^LPAR:\d{2}\(CPU SRV\)");

            // Used and short core counts per LPAR. Their display names end in "(Core/Thread)".
            Regex rLPARC = new Regex(@"^LPAR:\d{2}\(Core USED\)$");
            Regex rLPARCOREINS = new Regex(@"^LPAR:\d{2}\(Core INSUFF\)$");

            // The RESOURCE, USEDPER and ROB patterns have no closing $, while DELAY and INSUFF
            // must end the name.
            Regex rLPARUSG = new Regex(@"^LPAR:\d{2}\(RESOURCE\)");
            Regex rLPARPER = new Regex(@"^LPAR:\d{2}\(USEDPER\)");
            Regex rLPARRATIO = new Regex(@"^LPAR:\d{2}\(ROB\)");
            Regex rLPARLTM = new Regex(@"^LPAR:\d{2}\(DELAY\)$");
            Regex rLPARRES = new Regex(@"^LPAR:\d{2}\(INSUFF\)$");

            // Group names start with the six characters "Group:", so their two-digit number sits
            // at indexes 6 and 7 and is read with Substring(6, 2).
            Regex rGRP = new Regex(@"^Group:\d{2}$");
            Regex rGRPCAP = new Regex(@"^Group:\d{2}\(GROUP CAP\)$");
            Regex rGRPRSV = new Regex(@"^Group:\d{2}\(HSTINSUFF\)$");
            Regex rGRPUSE = new Regex(@"^Group:\d{2}\(USED\)$");
            Regex rGRPRES = new Regex(@"^Group:\d{2}\(INSUFF\)$");
            // Combined names carry both numbers, for example "Group:01 LPAR:03(Group RATE)". Later
            // code cuts the first nine characters "Group:01 " to leave the LPAR part.
            Regex rGRPUSG = new Regex(@"^Group:\d{2} LPAR:\d{2}\(Group RATE\)$");
            Regex rGRPRATIO = new Regex(@"^Group:\d{2} LPAR:\d{2}\(SYSTEM\)$");
            // Group core counts. An enabled name of any of these three forms sets bLPARCPU in the
            // first pass.
            Regex rGRPCPU = new Regex(@"^Group:\d{2}\(CPU USED\)$");
            Regex rGRPCPURES = new Regex(@"^Group:\d{2}\(CPU INSUFF\)$");
            Regex rGRPLPARCPU = new Regex(@"^Group:\d{2} LPAR:\d{2}\(CPU USED\)$");

            // The prefix "LPAR:nn PROC:nn" is always 15 characters long. That fixed length lets
            // later code take "PROC:nn" with Substring(8, 7) and drop "LPAR:nn " with
            // Substring(8).
            Regex rVP = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(SERVICE RATE\)$");
            Regex rVPRATIO = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(SYSTEM\)$");
            Regex rVPUSG = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(RESOURCE\)$");
            // These five per-processor forms differ only in the bracketed word. All of them
            // require the name to end at the closing bracket.
            Regex rVPRPD = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(REQUIRED\)$");
            Regex rVPUSED = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(USED\)$");
            Regex rVPUSR = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(ROB\)$");
            Regex rVPLTM = new Regex(@"^LPAR:\d{2} PROC:\d{2}\(DELAY\)$");
            #endregion


            // Computed from the whole enabled list before the rebuild starts. The rebuild can then
            // place the LPAR core shortage column correctly whatever order dt lists its columns
            // in.
            bool bLPARCPU = false;
            // Walks the enabled names rather than dt's columns. An enabled name with no column in
            // dt still has its display name checked against the grid.
            for (int i = 0; i < EnableList.Count; i++)
            {
                // The display name built here must match the name the rebuild pass below gives the
                // column, and the name the fill pass looks the cell up by. If they differ, the
                // column is rebuilt on every call, or the cell lookup by name fails.
                String columnName = EnableList[i];
                // The chain picks the first matching branch. A name that matches no pattern, such
                // as Time, keeps its source name, so the check below looks for a grid column with
                // exactly that name.
                if (rCPU.IsMatch(columnName))
                {
                    // CPU Frequency
                    columnName += "\r\n(MHz)";
                }
                else if (rCore.IsMatch(columnName)
                    || rCoreIDLE.IsMatch(columnName)
                    || rCoreRES.IsMatch(columnName))
                {
                    // Core check
                    columnName += "\r\n(Core/Thread)";
                }
                else if (rSYS.IsMatch(columnName) || rSYSRSV.IsMatch(columnName))
                {
                    // "SYSx" Ratio
                    columnName += "\r\n(%)";
                }
                else if (rSYSCORE.IsMatch(columnName))
                {
                    // "SYSx" Core
                    columnName = columnName.Substring(0, 4);
                    // Substring(0, 4) keeps "SYSn", so "SYS1 CORE" becomes
                    // "SYS1\r\n(Core/Thread)".
                    columnName += "\r\n(Core/Thread)";
                }
                else if (rLPARCAP.IsMatch(columnName) || rLPARSVTM.IsMatch(columnName) || rGRPCAP.IsMatch(columnName))
                {
                    // CPU Freq in Service Time
                    columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                    // For example "LPAR:03(CPU CAP)" becomes "LPAR:03\r\n(CPU CAP)\r\n(MHz)", and
                    // "Group:01(GROUP CAP)" becomes "Group:01\r\n(GROUP CAP)\r\n(MHz)".
                    columnName += "\r\n(MHz)";
                }
                else if (rLPARC.IsMatch(columnName))
                {
                    // Used Cores
                    columnName = columnName.Replace("(Core USED)", "");
                    // "LPAR:03(Core USED)" loses its bracket entirely and becomes
                    // "LPAR:03\r\n(Core/Thread)".
                    columnName += "\r\n(Core/Thread)";
                }
                else if (rLPARCOREINS.IsMatch(columnName))
                {
                    // If an Error occured, you need to add "\r\n" right before "(".
                    columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                    // "LPAR:03(Core INSUFF)" becomes "LPAR:03\r\n(Core INSUFF)\r\n(Core/Thread)".
                    columnName += "\r\n(Core/Thread)";
                }
                else if (rLPAR.IsMatch(columnName))
                {
                    // "Assigned Ratio" LPAR:n
                    columnName = columnName.Insert(columnName.Length, "\r\n(SYSTEM)");
                    // Inserting at Length appends, so "LPAR:03" becomes
                    // "LPAR:03\r\n(SYSTEM)\r\n(%)".
                    columnName += "\r\n(%)";
                }
                else if (rLPARRSV.IsMatch(columnName))
                {
                    // "Error r" LPAR:n
                    columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                    // The break goes in before the "HST" text is removed, so "LPAR:03(HSTINSUFF)"
                    // becomes "LPAR:03\r\n(INSUFF)" and then gains "\r\n(%)".
                    columnName = columnName.Replace("HST", "");
                    columnName += "\r\n(%)";
                }
                else if (rLPARUSG.IsMatch(columnName))
                {
                    columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                    // "LPAR:03(RESOURCE)" is shown as "LPAR:03\r\n(REQUIRED)\r\n(%)". The rebuild
                    // and fill passes make the same replacement.
                    columnName = columnName.Replace("RESOURCE", "REQUIRED");
                    columnName += "\r\n(%)";
                }
                else if (rLPARRES.IsMatch(columnName))
                {
                    // "Error rl" LPAR:n
                    columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                    columnName += "\r\n(%)";
                }
                else if (rLPARPER.IsMatch(columnName))
                {
                    columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                    // "LPAR:03(USEDPER)" becomes "LPAR:03\r\n(USED)\r\n(%)".
                    columnName = columnName.Replace("PER", "");
                    columnName += "\r\n(%)";
                }
                else if (rLPARSVIC.IsMatch(columnName) || rLPARRATIO.IsMatch(columnName) || rLPARLTM.IsMatch(columnName))
                {
                    // "SVT" LPAR:n
                    columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                    // The SERVICE, ROB and DELAY forms share this branch. Each gets a break before
                    // "(" and a "(%)" line, for example "LPAR:03\r\n(DELAY)\r\n(%)".
                    columnName += "\r\n(%)";
                }
                else if (rLPARSRV.IsMatch(columnName))
                {
                    // "Error" LPAR:n
                    columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                    // Removing "SRV" turns "LPAR:03(SRVINSUFF)" into "LPAR:03\r\n(INSUFF)", and
                    // the next step adds "\r\n(%)".
                    columnName = columnName.Replace("SRV", "");
                    columnName += "\r\n(%)";
                }
                else if (rVP.IsMatch(columnName) || rVPRATIO.IsMatch(columnName))
                {
                    // No break goes before the bracket here. This text is the grid column name,
                    // while the rebuild gives these two forms a header of only "PROC:nn".
                    columnName += "\r\n(%)";
                }
                else if (rVPUSG.IsMatch(columnName) || rVPRPD.IsMatch(columnName) || rVPUSED.IsMatch(columnName) || rVPUSR.IsMatch(columnName) || rVPLTM.IsMatch(columnName))
                {
                    // LPAR: PROC:
                    columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                    // "LPAR:02 PROC:05(USED)" becomes "LPAR:02 PROC:05\r\n(USED)" and then, after
                    // the cut, "PROC:05\r\n(USED)". Finally "\r\n(%)" is appended.
                    columnName = columnName.Substring(8);
                    columnName += "\r\n(%)";
                }
                else if (rGRPUSE.IsMatch(columnName))
                {
                    // "Using" Group:n          
                    columnName += "\r\n(%)";
                }
                else if (rGRPRES.IsMatch(columnName))
                {
                    // "Group:01(INSUFF)" becomes "Group:01\r\n(INSUFF)\r\n(%)".
                    columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                    columnName += "\r\n(%)";
                }
                else if (rGRP.IsMatch(columnName))
                {
                    // "Assigned Ration" Group:n   
                    columnName = columnName.Insert(columnName.Length, "\r\n(SYSTEM)");
                    // The plain group name gets the same two extra lines as the plain LPAR name:
                    // "Group:01\r\n(SYSTEM)\r\n(%)".
                    columnName += "\r\n(%)";
                }
                else if (rGRPRSV.IsMatch(columnName))
                {
                    // "Error r" Group:n
                    columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                    // "Group:01(HSTINSUFF)" becomes "Group:01\r\n(INSUFF)\r\n(%)".
                    columnName = columnName.Replace("HST", "");
                    columnName += "\r\n(%)";
                }
                else if (rGRPUSG.IsMatch(columnName))
                {
                    // Group: LPAR:
                    columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                    // "Group:01 LPAR:03(Group RATE)" becomes "Group:01 LPAR:03\r\n(Group RATE)"
                    // and, after the nine-character cut, "LPAR:03\r\n(Group RATE)".
                    columnName = columnName.Substring(9);
                    columnName += "\r\n(%)";
                }
                else if (rGRPRATIO.IsMatch(columnName))
                {
                    // Group: LPAR:
                    columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                    // Same steps as the group rate form, for example giving
                    // "LPAR:03\r\n(SYSTEM)\r\n(%)" from "Group:01 LPAR:03(SYSTEM)".
                    columnName = columnName.Substring(9);
                    columnName += "\r\n(%)";
                }
                else if (rGRPCPU.IsMatch(columnName))
                {
                    // Using Cores
                    columnName = columnName.Replace("(CPU USED)", "");
                    columnName += "\r\n(Core/Thread)";
                    // Marks that group core columns are shown. The rebuild pass then moves the
                    // LPAR core shortage column next to the group columns.
                    bLPARCPU = true;
                }
                else if (rGRPCPURES.IsMatch(columnName))
                {
                    // "Group:01(CPU INSUFF)" becomes "Group:01\r\n(CPU INSUFF)\r\n(Core/Thread)",
                    // and the flag is set as for the used form.
                    columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                    columnName += "\r\n(Core/Thread)";
                    bLPARCPU = true;
                }
                else if (rGRPLPARCPU.IsMatch(columnName))
                {
                    columnName = columnName.Replace("(CPU USED)", "");
                    // "(CPU USED)" is removed first, leaving "Group:01 LPAR:03". The cut then
                    // leaves "LPAR:03", which becomes "LPAR:03\r\n(Core/Thread)".
                    columnName = columnName.Substring(9);
                    columnName += "\r\n(Core/Thread)";
                    bLPARCPU = true;
                }

                // A single enabled column without a matching grid column is enough to clear and
                // rebuild all columns. When every name is already present, the existing columns
                // and their order are kept.
                if (!dgvTable.Columns.Contains(columnName))
                {
                    resetColumns = true;
                }
            }



            // A rebuild replaces the column objects themselves, so nothing set on the old columns
            // carries over to the new ones.
            if (resetColumns)
            {
                #region CPU fequency Sorting
                // The columns are cleared first, so the only columns afterwards are Time and those
                // added from the sorted keys.
                dgvTable.Columns.Clear();
                resetColumns = false;
                // Each display column gets a numeric key, and the columns are added in ascending
                // key order. The low keys 1 to 7 place host-wide columns first. LPAR columns use a
                // base of 20 to 32 plus LPAR*100, virtual processor columns use 51 to 57 plus
                // LPAR*100 plus PROC*10000, and group columns use 70 to 79 plus Group*100, with
                // LPAR*10000 added where an LPAR is named.
                List<int> sortedCPUfreqkey = new List<int>();

                // data_SortedCPU holds the column name and data_Sorted the header text, both under
                // the same key. They differ only for the two virtual processor rate columns.
                Dictionary<int, string> data_SortedCPU = new Dictionary<int, string>();
                // Dictionary.Add throws on a repeated key, so every enabled column must map to a
                // distinct key within one rebuild.
                Dictionary<int, string> data_Sorted = new Dictionary<int, string>();

                // Walks dt's columns in table order. An enabled name that is not a column of rd
                // gets no grid column in the rebuild.
                for (int cnt = 0; cnt < rd.Columns.Count; cnt++)
                {
                    String columnName = rd.Columns[cnt].ColumnName;

                    // List.Contains compares whole strings exactly, so a name that differs in case
                    // or spacing from the enabled entry is skipped.
                    if (!EnableList.Contains(columnName))
                    {
                        continue;
                    }

                    // Time is added immediately, before any keyed column, so it is always the
                    // leftmost column when enabled.
                    if (columnName == "Time")
                    {
                        // Name and header are both the plain source name. This matches what the
                        // first pass and the fill pass look up for Time.
                        dgvTable.Columns.Add(rd.Columns[cnt].ColumnName, rd.Columns[cnt].ColumnName);
                        continue;
                    }

                    // Each source name matches at most one of these patterns. The branch order
                    // here can differ from the first pass without changing which branch a name
                    // takes.
                    if (rCPU.IsMatch(columnName))
                    {
                        columnName += "\r\n(MHz)";

                        // Key 1 is fixed, so CPU CAP sorts before every other keyed column.
                        data_SortedCPU.Add(1, columnName);
                        data_Sorted.Add(1, columnName);

                        sortedCPUfreqkey.Add(1);
                    }
                    else if (rCore.IsMatch(columnName))
                    {
                        // The core columns take keys 2, 3 and 4, in the order used, unused and
                        // insufficient.
                        String data = columnName;
                        data += "\r\n(Core/Thread)";

                        data_SortedCPU.Add(2, data);
                        data_Sorted.Add(2, data);

                        sortedCPUfreqkey.Add(2);
                    }
                    else if (rCoreIDLE.IsMatch(columnName))
                    {
                        String data = columnName;
                        data += "\r\n(Core/Thread)";

                        data_SortedCPU.Add(3, data);
                        data_Sorted.Add(3, data);

                        sortedCPUfreqkey.Add(3);
                    }
                    else if (rCoreRES.IsMatch(columnName))
                    {
                        String data = columnName;
                        data += "\r\n(Core/Thread)";

                        data_SortedCPU.Add(4, data);
                        data_Sorted.Add(4, data);

                        sortedCPUfreqkey.Add(4);
                    }
                    else if (rSYS.IsMatch(columnName))
                    {
                        // Only SYS1 gets key 5. Any other SYSn digit shares key 6, so only one of
                        // them can be enabled at a time.
                        if (columnName.Equals("SYS1"))
                        {
                            // The SYS ratio display name is "SYS1\r\n(%)". Keys 5 and 6 still sort
                            // these columns after the core columns and before INSUFF at key 7.
                            columnName += "\r\n(%)";

                            data_SortedCPU.Add(5, columnName);
                            data_Sorted.Add(5, columnName);

                            sortedCPUfreqkey.Add(5);
                        }
                        else
                        {
                            columnName += "\r\n(%)";

                            data_SortedCPU.Add(6, columnName);
                            data_Sorted.Add(6, columnName);

                            sortedCPUfreqkey.Add(6);
                        }
                    }
                    else if (rSYSCORE.IsMatch(columnName))
                    {
                        String data = columnName;
                        // Keeps the first four characters, for example "SYS2 CORE" becomes "SYS2".
                        // It then shares key 5 or 6 with the plain SYS ratio column of the same
                        // number.
                        data = data.Substring(0, 4);
                        data += "\r\n(Core/Thread)";
                        // Contains looks for "SYS1" anywhere in the name to choose key 5. Every
                        // other SYS core name takes key 6.
                        if (columnName.Contains("SYS1"))
                        {
                            data_SortedCPU.Add(5, data);
                            data_Sorted.Add(5, data);

                            sortedCPUfreqkey.Add(5);
                        }
                        else
                        {
                            data_SortedCPU.Add(6, data);
                            data_Sorted.Add(6, data);

                            sortedCPUfreqkey.Add(6);
                        }
                    }
                    else if (rSYSRSV.IsMatch(columnName))
                    {
                        // Names starting with INSUFF all use key 7, the last of the host-wide
                        // keys.
                        columnName += "\r\n(%)";

                        data_SortedCPU.Add(7, columnName);
                        data_Sorted.Add(7, columnName);

                        sortedCPUfreqkey.Add(7);
                    }
                    else if ((rLPARCAP.IsMatch(columnName)))
                    {
                        int key;
                        // Characters 5 and 6 are the two digits after "LPAR:". For "LPAR:03(CPU
                        // CAP)" the key is 20 + 3*100 = 320. If the digits do not parse, the
                        // column is skipped and never added.
                        if (int.TryParse(columnName.Substring(5, 2), out key))
                        {
                            string data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            data += "\r\n(MHz)";

                            // The same key expression appears three times. All three must stay
                            // equal, or the ordering loop finds no dictionary entry for the listed
                            // key and drops the column.
                            data_SortedCPU.Add(20 + key * 100, data);
                            data_Sorted.Add(20 + key * 100, data);

                            sortedCPUfreqkey.Add(20 + key * 100);
                        }
                    }
                    else if ((rLPARSVTM.IsMatch(columnName)))
                    {
                        int key;
                        // The CPU service column sits right after the capacity column of the same
                        // LPAR, for example 21 + 3*100 = 321 after 320.
                        if (int.TryParse(columnName.Substring(5, 2), out key))
                        {
                            string data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            data += "\r\n(MHz)";

                            data_SortedCPU.Add(21 + key * 100, data);
                            data_Sorted.Add(21 + key * 100, data);

                            sortedCPUfreqkey.Add(21 + key * 100);
                        }
                    }
                    else if (rLPARC.IsMatch(columnName))
                    {
                        int key;
                        // Key 22 + LPAR*100, so for LPAR 3 the used-core column is 322.
                        if (int.TryParse(columnName.Substring(5, 2), out key))
                        {
                            String data = columnName;
                            data = data.Replace("(Core USED)", "");
                            data += "\r\n(Core/Thread)";

                            data_SortedCPU.Add(22 + key * 100, data);
                            data_Sorted.Add(22 + key * 100, data);

                            // The labels end up showing whichever matching column was processed
                            // last in the table's column order.
                            label6.Text = "LPAR : " + key;
                            // label5 names the usage base that this column type implies. Other
                            // branches overwrite it with their own base when they run later.
                            label5.Text = "Usage Rate : System Base";

                            sortedCPUfreqkey.Add(22 + key * 100);
                        }
                    }
                    else if (rLPARCOREINS.IsMatch(columnName))
                    {
                        int key;
                        if (int.TryParse(columnName.Substring(5, 2), out key))
                        {
                            String data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            data += "\r\n(Core/Thread)";

                            // Without group core columns, the key stays inside the LPAR block (23
                            // + LPAR*100). With them it becomes 80 + LPAR*100 + LPAR*10000, for
                            // example LPAR 2 gives 80 + 200 + 20000 = 20280. That sorts it after
                            // the group columns that carry LPAR*10000.
                            if (!bLPARCPU)
                            {
                                // Without group core columns, LPAR 3's core shortage column takes
                                // 323, between the used-core and plain ratio columns.
                                data_SortedCPU.Add(23 + key * 100, data);
                                data_Sorted.Add(23 + key * 100, data);

                                sortedCPUfreqkey.Add(23 + key * 100);
                            }
                            else
                            {
                                data_SortedCPU.Add(80 + key * 100 + key * 10000, data);
                                data_Sorted.Add(80 + key * 100 + key * 10000, data);

                                sortedCPUfreqkey.Add(80 + key * 100 + key * 10000);
                            }
                        }
                    }
                    else if (rLPAR.IsMatch(columnName))
                    {
                        int key;
                        if (int.TryParse(columnName.Substring(5, 2), out key))
                        {
                            String data = columnName;
                            // The plain "LPAR:nn" column is labelled with a "(SYSTEM)" line and
                            // then a "(%)" line.
                            data = data.Insert(data.Length, "\r\n(SYSTEM)");
                            data += "\r\n(%)";

                            // Even LPAR 0 gets a key above 7: its block runs from 20 to 32, after
                            // every host-wide column.
                            data_SortedCPU.Add(24 + key * 100, data);
                            data_Sorted.Add(24 + key * 100, data);

                            sortedCPUfreqkey.Add(24 + key * 100);
                        }
                    }
                    else if (rLPARSVIC.IsMatch(columnName))
                    {
                        int key;
                        if (int.TryParse(columnName.Substring(5, 2), out key))
                        {
                            String data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            data += "\r\n(%)";

                            // Key 25 + LPAR*100. For "LPAR:03(SERVICE)" this is 325.
                            data_SortedCPU.Add(25 + key * 100, data);
                            data_Sorted.Add(25 + key * 100, data);

                            sortedCPUfreqkey.Add(25 + key * 100);
                        }
                    }
                    else if (rLPARRSV.IsMatch(columnName))
                    {
                        int key;
                        if (int.TryParse(columnName.Substring(5, 2), out key))
                        {
                            String data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            // Removes "HST" so that "(HSTINSUFF)" is shown as "(INSUFF)". The
                            // insert before "(" happens first, so the index is taken on the
                            // original text.
                            data = data.Replace("HST", "");
                            data += "\r\n(%)";

                            // The host-insufficient form uses offset 26, directly after the
                            // service column.
                            data_SortedCPU.Add(26 + key * 100, data);
                            data_Sorted.Add(26 + key * 100, data);

                            sortedCPUfreqkey.Add(26 + key * 100);
                        }
                    }
                    else if (rLPARSRV.IsMatch(columnName))
                    {
                        int key;
                        if (int.TryParse(columnName.Substring(5, 2), out key))
                        {
                            String data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            data = data.Replace("SRV", "");
                            data += "\r\n(%)";

                            // The SRVINSUFF form uses offset 27, for example 327 for LPAR 3.
                            data_SortedCPU.Add(27 + key * 100, data);
                            data_Sorted.Add(27 + key * 100, data);

                            sortedCPUfreqkey.Add(27 + key * 100);
                        }
                    }
                    else if (rLPARUSG.IsMatch(columnName))
                    {
                        int key;
                        if (int.TryParse(columnName.Substring(5, 2), out key))
                        {
                            String data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            // The header shows "REQUIRED" for data that arrives as "RESOURCE". The
                            // fill pass applies the same replacement to find the column.
                            data = data.Replace("RESOURCE", "REQUIRED");
                            data += "\r\n(%)";

                            // Offset 28 places the REQUIRED column after the two INSUFF forms of
                            // the same LPAR.
                            data_SortedCPU.Add(28 + key * 100, data);
                            data_Sorted.Add(28 + key * 100, data);

                            sortedCPUfreqkey.Add(28 + key * 100);
                        }
                    }
                    else if (rLPARRES.IsMatch(columnName))
                    {
                        int key;
                        if (int.TryParse(columnName.Substring(5, 2), out key))
                        {
                            String data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            data += "\r\n(%)";

                            // Offset 29, for example 329 for "LPAR:03(INSUFF)".
                            data_SortedCPU.Add(29 + key * 100, data);
                            data_Sorted.Add(29 + key * 100, data);

                            sortedCPUfreqkey.Add(29 + key * 100);
                        }
                    }
                    else if (rLPARPER.IsMatch(columnName))
                    {
                        int key;
                        if (int.TryParse(columnName.Substring(5, 2), out key))
                        {
                            // Here the labels are set only after the digits parse, unlike the
                            // group rate branches further down.
                            label6.Text = "LPAR : " + key;
                            label5.Text = "Usage Rate : Resource Base";
                            String data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            // Removes every "PER", so "(USEDPER)" becomes "(USED)".
                            data = data.Replace("PER", "");
                            data += "\r\n(%)";

                            // Offset 30. The LPAR block ends at offset 32, so LPAR n's columns run
                            // from n*100+20 to n*100+32 and never reach the next LPAR's block.
                            data_SortedCPU.Add(30 + key * 100, data);
                            data_Sorted.Add(30 + key * 100, data);

                            sortedCPUfreqkey.Add(30 + key * 100);
                        }
                    }
                    else if (rLPARRATIO.IsMatch(columnName))
                    {
                        int key;
                        if (int.TryParse(columnName.Substring(5, 2), out key))
                        {
                            String data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            data += "\r\n(%)";

                            // Offset 31 is the ROB form, for example 331 for LPAR 3.
                            data_SortedCPU.Add(31 + key * 100, data);
                            data_Sorted.Add(31 + key * 100, data);

                            sortedCPUfreqkey.Add(31 + key * 100);
                        }
                    }
                    else if (rLPARLTM.IsMatch(columnName))
                    {
                        int key;
                        if (int.TryParse(columnName.Substring(5, 2), out key))
                        {
                            String data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            data += "\r\n(%)";

                            // Offset 32 is the DELAY form, the last column of each LPAR block.
                            data_SortedCPU.Add(32 + key * 100, data);
                            data_Sorted.Add(32 + key * 100, data);

                            sortedCPUfreqkey.Add(32 + key * 100);
                        }
                    }
                    else if (rVP.IsMatch(columnName))
                    {
                        // The LPAR digits are read at index 5 and the PROC digits two characters
                        // after "PROC:". For "LPAR:02 PROC:05(SERVICE RATE)" the key is 51 + 200 +
                        // 50000 = 50251.
                        string vpStr = columnName.Substring(5, 2);
                        // Characters 8 to 14 are "PROC:nn". This becomes the header text, while
                        // the column name keeps the full source name.
                        string vpLPARstr = columnName.Substring(8, 7);
                        int key;
                        int keyProc;
                        // The regex guarantees "PROC:" is present, so IndexOf cannot return -1
                        // here. Adding 5 lands on the first PROC digit.
                        if (int.TryParse(columnName.Substring(5, 2), out key) && int.TryParse(columnName.Substring(columnName.IndexOf("PROC:") + 5, 2), out keyProc))
                        {
                            // columnName now carries a "\r\n(%)" suffix and is used as the grid
                            // column name. The header is only "PROC:nn", so the same processor
                            // number under two LPARs shows the same header over two differently
                            // named columns.
                            columnName += "\r\n(%)";

                            // Keys for processor 0 lack the PROC*10000 term. "LPAR:02
                            // PROC:00(SERVICE RATE)" gives 251, which lands inside LPAR 2's 220 to
                            // 232 range.
                            data_SortedCPU.Add(51 + key * 100 + keyProc * 10000, columnName);
                            data_Sorted.Add(51 + key * 100 + keyProc * 10000, vpLPARstr);

                            sortedCPUfreqkey.Add(51 + key * 100 + keyProc * 10000);

                            // vpStr is the raw two-digit text, so this label reads "LPAR : 02".
                            // The LPAR branches above print the parsed int instead, giving "LPAR :
                            // 2".
                            label6.Text = "LPAR : " + vpStr;
                            label5.Text = "Usage Rate : Service Rate Base";
                        }
                    }
                    else if (rVPRATIO.IsMatch(columnName))
                    {
                        string vpStr = columnName.Substring(5, 2);
                        string vpLPARstr = columnName.Substring(8, 7);
                        int key;
                        int keyProc;
                        if (int.TryParse(columnName.Substring(5, 2), out key) && int.TryParse(columnName.Substring(columnName.IndexOf("PROC:") + 5, 2), out keyProc))
                        {
                            columnName += "\r\n(%)";

                            data_SortedCPU.Add(52 + key * 100 + keyProc * 10000, columnName);
                            // Offset 52 follows the service rate column for the same LPAR and
                            // processor.
                            data_Sorted.Add(52 + key * 100 + keyProc * 10000, vpLPARstr);

                            sortedCPUfreqkey.Add(52 + key * 100 + keyProc * 10000);

                            label6.Text = "LPAR : " + vpStr;
                            label5.Text = "Usage Rate : System Base";
                        }
                    }
                    else if (rVPUSG.IsMatch(columnName))
                    {
                        string vpStr = columnName.Substring(5, 2);
                        int key;
                        int keyProc;
                        if (int.TryParse(columnName.Substring(5, 2), out key) && int.TryParse(columnName.Substring(columnName.IndexOf("PROC:") + 5, 2), out keyProc))
                        {
                            String data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            // Drops the leading eight characters "LPAR:nn ", so the header begins
                            // at "PROC:nn". The line break is inserted before the cut, so its
                            // position is taken in the full name.
                            data = data.Substring(8);
                            data += "\r\n(%)";

                            // Offset 53, for example "LPAR:02 PROC:05(RESOURCE)" gives 53 + 200 +
                            // 50000 = 50253.
                            data_SortedCPU.Add(53 + key * 100 + keyProc * 10000, data);
                            data_Sorted.Add(53 + key * 100 + keyProc * 10000, data);

                            sortedCPUfreqkey.Add(53 + key * 100 + keyProc * 10000);

                            label6.Text = "LPAR : " + vpStr;
                            label5.Text = "Usage Rate : Resource Base";
                        }
                    }
                    else if (rVPRPD.IsMatch(columnName))
                    {
                        int key;
                        int keyProc;
                        if (int.TryParse(columnName.Substring(5, 2), out key) && int.TryParse(columnName.Substring(columnName.IndexOf("PROC:") + 5, 2), out keyProc))
                        {
                            String data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            // Same cut as the RESOURCE form, giving
                            // "PROC:05\r\n(REQUIRED)\r\n(%)". This branch leaves the labels
                            // unchanged.
                            data = data.Substring(8);
                            data += "\r\n(%)";

                            data_SortedCPU.Add(54 + key * 100 + keyProc * 10000, data);
                            data_Sorted.Add(54 + key * 100 + keyProc * 10000, data);

                            sortedCPUfreqkey.Add(54 + key * 100 + keyProc * 10000);
                        }
                    }
                    else if (rVPUSED.IsMatch(columnName))
                    {
                        int key;
                        int keyProc;
                        if (int.TryParse(columnName.Substring(5, 2), out key) && int.TryParse(columnName.Substring(columnName.IndexOf("PROC:") + 5, 2), out keyProc))
                        {
                            String data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            data = data.Substring(8);
                            data += "\r\n(%)";

                            // Offset 55 is the USED form. No labels change here.
                            data_SortedCPU.Add(55 + key * 100 + keyProc * 10000, data);
                            data_Sorted.Add(55 + key * 100 + keyProc * 10000, data);

                            sortedCPUfreqkey.Add(55 + key * 100 + keyProc * 10000);
                        }
                    }
                    else if (rVPUSR.IsMatch(columnName))
                    {
                        int key;
                        int keyProc;
                        if (int.TryParse(columnName.Substring(5, 2), out key) && int.TryParse(columnName.Substring(columnName.IndexOf("PROC:") + 5, 2), out keyProc))
                        {
                            String data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            data = data.Substring(8);
                            data += "\r\n(%)";

                            // Offset 56 is the ROB form, for example 50256 for LPAR 2, processor
                            // 5.
                            data_SortedCPU.Add(56 + key * 100 + keyProc * 10000, data);
                            data_Sorted.Add(56 + key * 100 + keyProc * 10000, data);

                            sortedCPUfreqkey.Add(56 + key * 100 + keyProc * 10000);
                        }
                    }
                    else if (rVPLTM.IsMatch(columnName))
                    {
                        int key;
                        int keyProc;
                        if (int.TryParse(columnName.Substring(5, 2), out key) && int.TryParse(columnName.Substring(columnName.IndexOf("PROC:") + 5, 2), out keyProc))
                        {
                            String data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            data = data.Substring(8);
                            data += "\r\n(%)";

                            // Offset 57 is the DELAY form, the last per-processor offset.
                            data_SortedCPU.Add(57 + key * 100 + keyProc * 10000, data);
                            data_Sorted.Add(57 + key * 100 + keyProc * 10000, data);

                            sortedCPUfreqkey.Add(57 + key * 100 + keyProc * 10000);
                        }
                    }
                    else if (rGRPCAP.IsMatch(columnName))
                    {
                        int key;
                        // For group names, the digits follow "Group:", at index 6.
                        if (int.TryParse(columnName.Substring(6, 2), out key))
                        {
                            String data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            data += "\r\n(MHz)";

                            // Group keys interleave with LPAR keys. "Group:01(GROUP CAP)" gives
                            // 170, between LPAR 1's 120 to 132 and LPAR 2's 220.
                            data_SortedCPU.Add(70 + key * 100, data);
                            data_Sorted.Add(70 + key * 100, data);

                            sortedCPUfreqkey.Add(70 + key * 100);
                        }
                    }
                    else if (rGRPUSE.IsMatch(columnName))
                    {
                        int key;
                        if (int.TryParse(columnName.Substring(6, 2), out key))
                        {
                            columnName += "\r\n(%)";

                            // The group USED display name has no break before its bracket:
                            // "Group:01(USED)\r\n(%)".
                            data_SortedCPU.Add(71 + key * 100, columnName);
                            data_Sorted.Add(71 + key * 100, columnName);

                            sortedCPUfreqkey.Add(71 + key * 100);
                        }
                    }
                    else if (rGRPRES.IsMatch(columnName))
                    {
                        int key;
                        if (int.TryParse(columnName.Substring(6, 2), out key))
                        {
                            String data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            data += "\r\n(%)";

                            // Offset 72, for example 172 for group 1.
                            data_SortedCPU.Add(72 + key * 100, data);
                            data_Sorted.Add(72 + key * 100, data);

                            sortedCPUfreqkey.Add(72 + key * 100);
                        }
                    }
                    else if (rGRP.IsMatch(columnName))
                    {
                        int key;
                        if (int.TryParse(columnName.Substring(6, 2), out key))
                        {
                            String data = columnName;
                            data = data.Insert(data.Length, "\r\n(SYSTEM)");
                            data += "\r\n(%)";

                            // Offset 73 is the plain group ratio column, shown as
                            // "Group:01\r\n(SYSTEM)\r\n(%)".
                            data_SortedCPU.Add(73 + key * 100, data);
                            data_Sorted.Add(73 + key * 100, data);

                            sortedCPUfreqkey.Add(73 + key * 100);
                        }
                    }
                    else if (rGRPRSV.IsMatch(columnName))
                    {
                        int key;
                        if (int.TryParse(columnName.Substring(6, 2), out key))
                        {
                            String data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            data = data.Replace("HST", "");
                            data += "\r\n(%)";

                            // Offset 74 is the host-insufficient form of the group, with "HST"
                            // removed from the header.
                            data_SortedCPU.Add(74 + key * 100, data);
                            data_Sorted.Add(74 + key * 100, data);

                            sortedCPUfreqkey.Add(74 + key * 100);
                        }
                    }
                    else if (rGRPUSG.IsMatch(columnName))
                    {
                        // The labels are set before the digits are parsed, so they change even if
                        // the column itself is skipped.
                        string grpStr = columnName.Substring(6, 2);
                        label6.Text = "Group : " + grpStr;
                        label5.Text = "Usage Rate : Group Base";
                        int key;
                        int keyLPAR;
                        // IndexOf("LPAR:") + 5 reaches the LPAR digits after the group prefix. For
                        // "Group:01 LPAR:03(Group RATE)" that is index 14.
                        if (int.TryParse(columnName.Substring(6, 2), out key) && int.TryParse(columnName.Substring(columnName.IndexOf("LPAR:") + 5, 2), out keyLPAR))
                        {
                            String data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            // Drops the leading nine characters "Group:nn ", leaving "LPAR:nn" and
                            // the bracketed part. The key adds LPAR*10000, for example group 1
                            // with LPAR 3 gives 75 + 100 + 30000 = 30175.
                            data = data.Substring(9);
                            data += "\r\n(%)";

                            data_SortedCPU.Add(75 + key * 100 + keyLPAR * 10000, data);
                            data_Sorted.Add(75 + key * 100 + keyLPAR * 10000, data);

                            sortedCPUfreqkey.Add(75 + key * 100 + keyLPAR * 10000);
                        }
                    }
                    else if (rGRPRATIO.IsMatch(columnName))
                    {
                        string grpStr = columnName.Substring(6, 2);
                        label6.Text = "Group : " + grpStr;
                        label5.Text = "Usage Rate : System Base";
                        int key;
                        int keyLPAR;
                        if (int.TryParse(columnName.Substring(6, 2), out key) && int.TryParse(columnName.Substring(columnName.IndexOf("LPAR:") + 5, 2), out keyLPAR))
                        {
                            String data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            data = data.Substring(9);
                            data += "\r\n(%)";

                            // Offset 76, for example group 1 with LPAR 3 gives 76 + 100 + 30000 =
                            // 30176.
                            data_SortedCPU.Add(76 + key * 100 + keyLPAR * 10000, data);
                            data_Sorted.Add(76 + key * 100 + keyLPAR * 10000, data);

                            sortedCPUfreqkey.Add(76 + key * 100 + keyLPAR * 10000);
                        }
                    }
                    else if (rGRPCPU.IsMatch(columnName))
                    {
                        int key;
                        if (int.TryParse(columnName.Substring(6, 2), out key))
                        {
                            // Removing the bracket leaves "Group:nn", so the display name is
                            // "Group:01\r\n(Core/Thread)".
                            String data = columnName.Replace("(CPU USED)", "");
                            data += "\r\n(Core/Thread)";

                            data_SortedCPU.Add(77 + key * 100, data);
                            data_Sorted.Add(77 + key * 100, data);

                            sortedCPUfreqkey.Add(77 + key * 100);
                        }
                    }
                    else if (rGRPCPURES.IsMatch(columnName))
                    {
                        int key;
                        if (int.TryParse(columnName.Substring(6, 2), out key))
                        {
                            String data = columnName;
                            data = data.Insert(data.IndexOf('('), "\r\n");
                            data += "\r\n(Core/Thread)";

                            // Offset 78, for example 178 for group 1.
                            data_SortedCPU.Add(78 + key * 100, data);
                            data_Sorted.Add(78 + key * 100, data);

                            sortedCPUfreqkey.Add(78 + key * 100);
                        }
                    }
                    else if (rGRPLPARCPU.IsMatch(columnName))
                    {
                        string grpStr = columnName.Substring(6, 2);
                        label6.Text = "Group : " + grpStr;
                        label5.Text = "Usage Rate : System Base";
                        int key;
                        int keyLPAR;
                        if (int.TryParse(columnName.Substring(6, 2), out key) && int.TryParse(columnName.Substring(columnName.IndexOf("LPAR:") + 5, 2), out keyLPAR))
                        {
                            String data = columnName;
                            data = data.Replace("(CPU USED)", "");
                            // After the bracket is removed, "Group:01 LPAR:03" is cut to
                            // "LPAR:03".
                            data = data.Substring(9);
                            data += "\r\n(Core/Thread)";

                            // Group 1 with LPAR 3 gives 79 + 100 + 30000 = 30179. With bLPARCPU
                            // set, LPAR 3's core shortage column has 80 + 300 + 30000 = 30380 and
                            // follows it.
                            data_SortedCPU.Add(79 + key * 100 + keyLPAR * 10000, data);
                            data_Sorted.Add(79 + key * 100 + keyLPAR * 10000, data);

                            sortedCPUfreqkey.Add(79 + key * 100 + keyLPAR * 10000);
                        }
                    }
                }

                // Ascending key order is the displayed column order.
                foreach (var key in sortedCPUfreqkey.OrderBy(s => s))
                {
                    if (data_SortedCPU.ContainsKey(key))
                    {
                        string ColumnName = data_SortedCPU[key];
                        string headerText = data_Sorted[key];

                        // Add(name, header) creates a text box column. The name is what later
                        // lookups use, and the header is the text shown.
                        dgvTable.Columns.Add(ColumnName, headerText);
                    }
                }
                #endregion
            }
            #region  Input Datatable
            {
                // The current sort column and direction are read before the rows are cleared, so
                // the user's ordering can be applied again to the new rows.
                DataGridViewColumn dc = dgvTable.SortedColumn;
                // Ascending is the default; the branches below replace it in both cases.
                ListSortDirection lsd = ListSortDirection.Ascending;
                if (dc != null)
                {
                    // The enum is compared by its name, and any order other than Ascending is
                    // taken as Descending.
                    if (dgvTable.SortOrder.ToString().Equals("Ascending"))
                    {
                        lsd = ListSortDirection.Ascending;
                    }
                    else
                    {
                        lsd = ListSortDirection.Descending;
                    }
                }
                else
                {
                    // With no prior user sort, the first column is sorted in descending order.
                    dc = dgvTable.Columns[0];
                    // The first column is read by index, so the grid must have at least one column
                    // here. After a rebuild with Time enabled, that column is Time.
                    lsd = ListSortDirection.Descending;
                }
                // Every call rebuilds the grid rows from rd instead of appending to them.
                dgvTable.Rows.Clear();



                // Each source row becomes one grid row. Cells are addressed by display name, so
                // every name built below must exist as a grid column.
                for (int cnt = 0; cnt < rd.Rows.Count; cnt++)
                {
                    // Rows.Add() with no arguments adds one empty row and returns its index, which
                    // addresses the cells below.
                    int nowRow = dgvTable.Rows.Add();

                    // Walks rd's columns by position, so rd.Rows[cnt][cnt2] reads the value for
                    // the current column.
                    for (int cnt2 = 0; cnt2 < rd.Columns.Count; cnt2++)
                    {
                        String columnName = rd.Columns[cnt2].ColumnName;

                        if (!EnableList.Contains(rd.Columns[cnt2].ColumnName))
                        {
                            continue;
                        }

                        columnName = rd.Columns[cnt2].ColumnName;
                        // Time is matched by substring here, but by exact name in the rebuild.
                        if (columnName.Contains("Time"))
                        {
                            // The value is written as text, and the pattern chain below is still
                            // evaluated for this name. Time matches none of its patterns.
                            dgvTable[columnName, nowRow].Value = rd.Rows[cnt][cnt2].ToString();
                        }

                        if (rCPU.IsMatch(columnName))
                        {
                            // CPU Frequency
                            columnName += "\r\n(MHz)";
                            // ToString on a DBNull cell gives an empty string, so a missing value
                            // shows as a blank cell rather than failing.
                            dgvTable[columnName, nowRow].Value = rd.Rows[cnt][cnt2].ToString();

                        }
                        else if (rCore.IsMatch(columnName))
                        {
                            // Used Cores
                            columnName += "\r\n(Core/Thread)";
                            dgvTable[columnName, nowRow].Value = rd.Rows[cnt][cnt2].ToString();
                        }
                        else if (rCoreIDLE.IsMatch(columnName))
                        {
                            // Unused Cores
                            columnName += "\r\n(Core/Thread)";
                            dgvTable[columnName, nowRow].Value = rd.Rows[cnt][cnt2].ToString();
                        }
                        else if (rCoreRES.IsMatch(columnName))
                        {
                            // Insufficient Cores
                            columnName += "\r\n(Core/Thread)";
                            // Shortage values are shown negated, for example 1.5 becomes -1.5, and
                            // stored as a double. A value that does not parse as a number leaves
                            // the cell empty. All other values are stored as their string form.
                            double value;
                            if (double.TryParse(rd.Rows[cnt][cnt2].ToString(), out value))
                            {
                                // A value of 0 stays 0. A value of "2" is stored as -2.0.
                                value *= -1;
                                dgvTable[columnName, nowRow].Value = value;
                            }
                        }
                        else if (rSYS.IsMatch(columnName))
                        {
                            // "SYSx" Ratio
                            columnName += "\r\n(%)";
                            // The source value is written as text under "SYSn\r\n(%)", the name
                            // built in the other passes.
                            dgvTable[columnName, nowRow].Value = rd.Rows[cnt][cnt2].ToString();
                        }
                        else if (rSYSCORE.IsMatch(columnName))
                        {
                            // "SYSx" Core
                            String temp = columnName;
                            // Same four-character cut as in the other passes, so "SYS1 CORE"
                            // writes to "SYS1\r\n(Core/Thread)".
                            temp = temp.Substring(0, 4);
                            temp += "\r\n(Core/Thread)";
                            dgvTable[temp, nowRow].Value = rd.Rows[cnt][cnt2].ToString();
                        }
                        else if (rSYSRSV.IsMatch(columnName))
                        {
                            // "SYSx" Error
                            columnName = columnName.Insert(columnName.Length, "\r\n(%)");
                            double value;
                            if (double.TryParse(rd.Rows[cnt][cnt2].ToString(), out value))
                            {
                                // INSUFF values are negated like the core shortage values.
                                value *= -1;
                                dgvTable[columnName, nowRow].Value = value;
                            }
                        }
                        else if ((rLPARCAP.IsMatch(columnName)) || (rLPARSVTM.IsMatch(columnName)) || (rGRPCAP.IsMatch(columnName)))
                        {
                            // CPU Freq in Service Time
                            columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                            // Inserting at Length appends, giving the same name as the += form in
                            // the other passes.
                            columnName = columnName.Insert(columnName.Length, "\r\n(MHz)");
                            dgvTable[columnName, nowRow].Value = rd.Rows[cnt][cnt2].ToString();
                        }
                        else if (rLPARC.IsMatch(columnName))
                        {
                            // Used Cores
                            columnName = columnName.Replace("(Core USED)", "");
                            // Produces "LPAR:03\r\n(Core/Thread)" from "LPAR:03(Core USED)",
                            // matching the rebuild.
                            columnName = columnName.Insert(columnName.Length, "\r\n(Core/Thread)");
                            dgvTable[columnName, nowRow].Value = rd.Rows[cnt][cnt2].ToString();
                        }
                        else if (rLPARCOREINS.IsMatch(columnName))
                        {
                            // If an Error occured, you need to add "\r\n" right before "(".
                            columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                            columnName = columnName.Insert(columnName.Length, "\r\n(Core/Thread)");
                            double value;
                            if (double.TryParse(rd.Rows[cnt][cnt2].ToString(), out value))
                            {
                                // LPAR core shortage values are negated, for example 1 becomes -1.
                                value *= -1;
                                dgvTable[columnName, nowRow].Value = value;
                            }
                        }
                        else if (rLPAR.IsMatch(columnName))
                        {
                            // "Assigned Ration" LPAR:n
                            columnName = columnName.Insert(columnName.Length, "\r\n(SYSTEM)");
                            // Two appends give "LPAR:03\r\n(SYSTEM)\r\n(%)".
                            columnName = columnName.Insert(columnName.Length, "\r\n(%)");
                            dgvTable[columnName, nowRow].Value = rd.Rows[cnt][cnt2].ToString();
                        }
                        else if (rLPARRSV.IsMatch(columnName))
                        {
                            // "Error r" LPAR:n
                            columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                            // The "HST" removal follows the break insert, as in the rebuild.
                            columnName = columnName.Replace("HST", "");
                            columnName = columnName.Insert(columnName.Length, "\r\n(%)");
                            double value;
                            if (double.TryParse(rd.Rows[cnt][cnt2].ToString(), out value))
                            {
                                value *= -1;
                                dgvTable[columnName, nowRow].Value = value;
                            }
                        }
                        else if (rLPARSRV.IsMatch(columnName))
                        {
                            // "Error" LPAR:n
                            columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                            // Removing "SRV" makes the lookup name match the rebuild's header, for
                            // example "LPAR:03\r\n(INSUFF)\r\n(%)".
                            columnName = columnName.Replace("SRV", "");
                            columnName = columnName.Insert(columnName.Length, "\r\n(%)");
                            double value;
                            if (double.TryParse(rd.Rows[cnt][cnt2].ToString(), out value))
                            {
                                value *= -1;
                                dgvTable[columnName, nowRow].Value = value;
                            }
                        }
                        else if (rLPARUSG.IsMatch(columnName))
                        {
                            columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                            // The lookup must use REQUIRED because that is the name the column was
                            // added under.
                            columnName = columnName.Replace("RESOURCE", "REQUIRED");
                            columnName = columnName.Insert(columnName.Length, "\r\n(%)");
                            dgvTable[columnName, nowRow].Value = rd.Rows[cnt][cnt2].ToString();
                        }
                        else if (rLPARPER.IsMatch(columnName))
                        {
                            // Usage rate
                            columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                            // The name must come out as "LPAR:03\r\n(USED)\r\n(%)" to find the
                            // column.
                            columnName = columnName.Replace("PER", "");
                            columnName = columnName.Insert(columnName.Length, "\r\n(%)");
                            dgvTable[columnName, nowRow].Value = rd.Rows[cnt][cnt2].ToString();
                        }
                        else if (rLPARSVIC.IsMatch(columnName))
                        {
                            // "SVT" LPAR:n
                            columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                            columnName = columnName.Insert(columnName.Length, "\r\n(%)");
                            dgvTable[columnName, nowRow].Value = rd.Rows[cnt][cnt2].ToString();
                        }
                        else if ((rLPARRES.IsMatch(columnName)) || (rLPARRATIO.IsMatch(columnName)) || (rLPARLTM.IsMatch(columnName)))
                        {
                            // The INSUFF, ROB and DELAY forms share this negating branch. A value
                            // of "12.5" is stored as -12.5.
                            columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                            columnName = columnName.Insert(columnName.Length, "\r\n(%)");
                            double value;
                            if (double.TryParse(rd.Rows[cnt][cnt2].ToString(), out value))
                            {
                                value *= -1;
                                dgvTable[columnName, nowRow].Value = value;
                            }
                        }
                        else if ((rVP.IsMatch(columnName)) || (rVPRATIO.IsMatch(columnName)))
                        {
                            // The service rate and SYSTEM processor forms look up the full name
                            // plus "(%)", which is the column name, not the "PROC:nn" header.
                            columnName = columnName.Insert(columnName.Length, "\r\n(%)");
                            dgvTable[columnName, nowRow].Value = rd.Rows[cnt][cnt2].ToString();
                        }
                        else if ((rVPUSG.IsMatch(columnName)) || (rVPRPD.IsMatch(columnName)) || (rVPUSED.IsMatch(columnName)))
                        {
                            // LPAR: PROC:
                            columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                            // Drops "LPAR:nn " the same way as the rebuild pass, so the name
                            // matches the added column.
                            columnName = columnName.Substring(8);
                            columnName = columnName.Insert(columnName.Length, "\r\n(%)");
                            dgvTable[columnName, nowRow].Value = rd.Rows[cnt][cnt2].ToString();
                        }
                        else if ((rVPUSR.IsMatch(columnName)) || (rVPLTM.IsMatch(columnName)))
                        {
                            // LPAR: PROC:
                            columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                            // ROB and DELAY per-processor values take the same cut as the other
                            // forms but are then negated.
                            columnName = columnName.Substring(8);
                            columnName = columnName.Insert(columnName.Length, "\r\n(%)");
                            double value;
                            if (double.TryParse(rd.Rows[cnt][cnt2].ToString(), out value))
                            {
                                value *= -1;
                                dgvTable[columnName, nowRow].Value = value;
                            }
                        }
                        else if (rGRPRES.IsMatch(columnName))
                        {
                            // "Group:01(INSUFF)" writes to "Group:01\r\n(INSUFF)\r\n(%)" as a
                            // negated double.
                            columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                            columnName = columnName.Insert(columnName.Length, "\r\n(%)");
                            double value;
                            if (double.TryParse(rd.Rows[cnt][cnt2].ToString(), out value))
                            {
                                value *= -1;
                                dgvTable[columnName, nowRow].Value = value;
                            }
                        }
                        else if (rGRPUSE.IsMatch(columnName))
                        {
                            // "Using" Group:n
                            columnName = columnName.Insert(columnName.Length, "\r\n(%)");
                            // Group USED values are written as text under "Group:01(USED)\r\n(%)".
                            dgvTable[columnName, nowRow].Value = rd.Rows[cnt][cnt2].ToString();
                        }
                        else if (rGRP.IsMatch(columnName))
                        {
                            // "Assigned Ration" Group:n
                            columnName = columnName.Insert(columnName.Length, "\r\n(SYSTEM)");
                            // Plain group ratio values are written as text, like the plain LPAR
                            // ratio.
                            columnName = columnName.Insert(columnName.Length, "\r\n(%)");
                            dgvTable[columnName, nowRow].Value = rd.Rows[cnt][cnt2].ToString();
                        }
                        else if (rGRPRSV.IsMatch(columnName))
                        {
                            // "Error r" Group:n
                            columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                            // Group host-insufficient values are negated, with "HST" removed from
                            // the lookup name.
                            columnName = columnName.Replace("HST", "");
                            columnName = columnName.Insert(columnName.Length, "\r\n(%)");
                            double value;
                            if (double.TryParse(rd.Rows[cnt][cnt2].ToString(), out value))
                            {
                                value *= -1;
                                dgvTable[columnName, nowRow].Value = value;
                            }
                        }
                        else if (rGRPUSG.IsMatch(columnName))
                        {
                            // Group: LPAR:
                            columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                            // The break is inserted before the cut, so the "(" index is taken on
                            // the full combined name.
                            columnName = columnName.Substring(9);
                            columnName = columnName.Insert(columnName.Length, "\r\n(%)");
                            dgvTable[columnName, nowRow].Value = rd.Rows[cnt][cnt2].ToString();
                        }
                        else if (rGRPRATIO.IsMatch(columnName))
                        {
                            // Group: LPAR:
                            columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                            // Same steps as the group rate form, ending in
                            // "LPAR:nn\r\n(SYSTEM)\r\n(%)".
                            columnName = columnName.Substring(9);
                            columnName = columnName.Insert(columnName.Length, "\r\n(%)");
                            dgvTable[columnName, nowRow].Value = rd.Rows[cnt][cnt2].ToString();
                        }
                        else if (rGRPCPU.IsMatch(columnName))
                        {
                            // Using Cores
                            columnName = columnName.Replace("(CPU USED)", "");
                            // "Group:01(CPU USED)" writes to "Group:01\r\n(Core/Thread)" as text.
                            columnName = columnName.Insert(columnName.Length, "\r\n(Core/Thread)");
                            dgvTable[columnName, nowRow].Value = rd.Rows[cnt][cnt2].ToString();
                        }
                        else if (rGRPCPURES.IsMatch(columnName))
                        {
                            columnName = columnName.Insert(columnName.IndexOf('('), "\r\n");
                            columnName = columnName.Insert(columnName.Length, "\r\n(Core/Thread)");
                            double value;
                            if (double.TryParse(rd.Rows[cnt][cnt2].ToString(), out value))
                            {
                                // Group CPU shortage values are negated, for example 0.5 becomes
                                // -0.5.
                                value *= -1;
                                dgvTable[columnName, nowRow].Value = value;
                            }
                        }
                        else if (rGRPLPARCPU.IsMatch(columnName))
                        {
                            // Using Cores
                            columnName = columnName.Replace("(CPU USED)", "");
                            // Here "(CPU USED)" is removed before cutting nine characters, so the
                            // cut is taken on the shortened name. This is the same order as in the
                            // rebuild pass.
                            columnName = columnName.Substring(9);
                            columnName = columnName.Insert(columnName.Length, "\r\n(Core/Thread)");
                            // Combined group and LPAR used-core values are written as text under
                            // "LPAR:nn\r\n(Core/Thread)".
                            dgvTable[columnName, nowRow].Value = rd.Rows[cnt][cnt2].ToString();
                        }



                    }
                }

                // Runs on every call, whether or not the columns were rebuilt, so the Time
                // settings are applied each time.
                foreach (DataGridViewColumn dgvc in dgvTable.Columns)
                {
                    // Only the Time column is formatted: it is frozen at the left, centred and
                    // auto-sized. The loop stops at the first column named Time.
                    if (dgvc.Name == "Time")
                    {
                        dgvc.DefaultCellStyle.Format = "yyyy/MM/dd HH:mm:ss";
                        // Freezing a column also freezes every column to its left. With Time
                        // first, only Time stays fixed while scrolling.
                        dgvc.Frozen = true;
                        dgvc.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // AllCells sizes the column to fit its header and the contents of every
                        // row.
                        dgvc.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        break;
                    }
                }
                // Without a saved user sort, this sorts the first column in descending order of
                // its values.
                if (dc != null)
                {
                    // Sorting is applied again after all rows are added, so newly loaded rows
                    // follow the saved order.
                    dgvTable.Sort(dc, lsd);
                }
            }
            #endregion
        }
    }
}
