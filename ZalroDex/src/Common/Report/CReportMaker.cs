/*
 * Builds one HTML page as a string from a CReportData object. ConvertToHTMLStr writes the head
 * (header text, an empty title, the style block), then the body text, then a table from CnvGrid,
 * then the footer. CnvGrid sends the data to GridToTable when IsDataGrid reports a DataGridView,
 * and otherwise to ListToTable, which reads recordList through reflection. Both table builders
 * write a column header row, then one row per record, with an optional leading row-number column
 * and a cell background taken from CnvDefToHexStr. A row flagged as a paragraph closes the current
 * table and opens a new one that repeats the table header and column headers.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Reflection;

namespace ZalroDex.Common.Report
{
    //----------------------------------------------------------------------------
    // \~Japanese 帳票作成クラス
    // \~English    Report making classes
    //----------------------------------------------------------------------------
    internal abstract class CReportMaker
    {
        /// \~Japanese Gridの段落位置指定列名
        /// \~English     段落位置指定列名 of Grid
        public const string GRID_PARA_COL_NAME = "paragraph";

        /// \~Japanese Gridの段落位置指定に使用する文字列
        /// \~English     段落位置指定に使用する文字列 of Grid
        public const string GRID_PARA_FLG = "true";

        /// \~Japanese 段落位置指定に使用する文字列
        /// \~English   (Character code which specifies a paragraph position)
        private const string PARA_CODE = "style=\"display: table-header-group\"";

        //------------------------------------------------------------------------
        // \~Japanese Constructor
        // \~English    Constructor
        //------------------------------------------------------------------------
        private CReportMaker() { }


        //------------------------------------------------------------------------
        // \~Japanese HTML文字列作成処理
        // \~English   Specification method of document data
        public static string ConvertToHTMLStr(CReportData argReportData)
        {
            // Header, style, body and footer text from argReportData go into the page exactly as
            // given, with nothing escaped.
            StringBuilder strb = new StringBuilder();

            strb.AppendLine("<HTML>");
            strb.AppendLine("<HEAD>");
            strb.AppendLine(argReportData.header);
            strb.AppendLine("<TITLE>");
            // AppendLine with no argument writes only a newline, so the title element stays empty.
            strb.AppendLine();
            strb.AppendLine("</TITLE>");
            strb.AppendLine("<STYLE>");
            strb.AppendLine(argReportData.style);
            strb.AppendLine("</STYLE>");
            strb.AppendLine("</HEAD>");
            strb.AppendLine("<BODY>");
            strb.AppendLine(argReportData.body);

            // The table always sits after the body text and before the footer.
            strb.AppendLine(CnvGrid(argReportData).ToString());

            strb.AppendLine(argReportData.footer);

            strb.AppendLine("</BODY>");
            strb.AppendLine("</HTML>");

            return strb.ToString();
        }

        //------------------------------------------------------------------------
        // \~Japanese   CRecordDataオブジェクトを表とする文字列に変換する
        // \~English    Convert the CRecordData object into the character string used as a table
        //------------------------------------------------------------------------
        private static StringBuilder CnvGrid(CReportData argReportData)
        {
            StringBuilder strb = new StringBuilder();

            // Only one source is rendered: when IsDataGrid is true, recordList is not read, and
            // otherwise gridData is not read.
            if (argReportData.IsDataGrid())
            {
                strb = GridToTable(argReportData);
            }
            else
            {
                strb = ListToTable(argReportData);
            }

            return strb;

        }

        //------------------------------------------------------------------------
        // \~Japanese   List<>をテーブル化する
        // \~English    Table-ize List<>
        //------------------------------------------------------------------------
        private static StringBuilder ListToTable(CReportData argReportData)
        {
            StringBuilder strb = new StringBuilder();

            strb.AppendLine("<TABLE>");
            strb.AppendLine("<THEADER>");
            strb.AppendLine(argReportData.tableHeader);
            strb.AppendLine("</THEADER>");
            strb.AppendLine("<TBODY>");

            StringBuilder header = new StringBuilder();
            // Column titles are written in the order of colNames.
            List<string> headerList = argReportData.colNames;

            // With the indexer on, an extra header cell holding indexHeader comes before the
            // column titles, and each row later gets a matching row-number cell.
            if (argReportData.IsUsingIndexer())
            {
                header.AppendLine("<TH>" + argReportData.indexHeader + "</TD>");
            }

            foreach (string title in headerList)
            {
                header.AppendLine("<TH>" + title + "</TH>");
            }
            // The header text is kept in its own builder so it can be written again after each
            // paragraph break.
            strb.AppendLine(header.ToString());

            int rowNum = 0;
            foreach (CReportRecordData record in argReportData.recordList)
            {
                strb.AppendLine("<TR>");

                // Public fields are read as pairs in the order GetFields returns them: a value
                // field followed by the Color field for its background.
                FieldInfo[] fldList = record.GetType().GetFields();

                if (argReportData.IsUsingIndexer())
                {
                    // The row-number cell takes its background from the record's first field, cast
                    // to Color, and rowNum starts at 0, so the first record shows 0.
                    strb.AppendLine("<TD BGCOLOR=" + CnvDefToHexStr((System.Drawing.Color)fldList[0].GetValue(record)) + ">" + rowNum + "</TD>");
                }

                // Stepping by 2 puts i on a value field and i + 1 on its colour; for example, with
                // fields Name (string), NameColor, Qty (int) and QtyColor, only the Name cell is
                // written, because non-string value fields are skipped together with their colour.
                for (int i = 0; i < fldList.Length; i += 2)
                {
                    if (typeof(string) == fldList[i].FieldType)
                    {
                        strb.AppendLine("<TD BGCOLOR=" + CnvDefToHexStr((System.Drawing.Color)fldList[i + 1].GetValue(record)) + ">" + fldList[i].GetValue(record) + "</TD>");
                    }
                }

                //---------------------------
                // 段落指定
                if (record.paragraph)
                {
                    // A paragraph record ends the current table here; rows after it go into a new
                    // table that starts with tableHeader and the saved column header row.
                    strb.AppendLine("</TR>");
                    strb.AppendLine("</TBODY>");        // 現在表示中の表を閉じる
                    strb.AppendLine("</TABLE>");

                    strb.AppendLine("<TABLE " + PARA_CODE + ">"); // ユーザが指定したタグを付いた表を開く
                    strb.AppendLine("<THEADER>");       // 同じ表に見せつつ、実は新しい表を作成する
                    strb.AppendLine(argReportData.tableHeader);
                    strb.AppendLine("</THEADER>");
                    strb.AppendLine("<TR>");
                    strb.AppendLine(header.ToString());
                    strb.AppendLine("</TR>");
                }
                else
                {
                    strb.AppendLine("</TR>");
                }
                strb.AppendLine("</TR>");

                // rowNum is never reset at a paragraph break, so numbering carries on into the new
                // table.
                rowNum++;
            }

            strb.AppendLine("</TABLE>");

            return strb;
        }

        //------------------------------------------------------------------------
        // \~Japanese   Gridをテーブル化する
        // \~English    Table-ize Grid
        //------------------------------------------------------------------------
        private static StringBuilder GridToTable(CReportData argReportData)
        {
            StringBuilder strb = new StringBuilder();
            // Rows, cells and headers are read straight from the DataGridView held in gridData.
            DataGridView grid = argReportData.gridData;

            strb.AppendLine("<TABLE>");
            strb.AppendLine("<THEADER>");
            strb.AppendLine(argReportData.tableHeader);
            strb.AppendLine("</THEADER>");
            strb.AppendLine("<TBODY>");

            strb.AppendLine("<TR>");

            StringBuilder header = new StringBuilder();
            if (argReportData.IsUsingIndexer())
            {
                header.AppendLine("<TH>" + argReportData.indexHeader + "</TD>");
            }

            // Only visible columns get header cells, which matches the visible-cell check on each
            // row below.
            foreach (DataGridViewColumn col in grid.Columns)
            {
                if (col.Visible)
                {
                    header.AppendLine("<TH>" + col.HeaderText + "</TH>");
                }
            }
            strb.Append(header.ToString());

            strb.AppendLine("</TR>");

            int rowNum = 0;
            foreach (DataGridViewRow record in grid.Rows)
            {
                strb.AppendLine("<TR>");

                if (argReportData.IsUsingIndexer())
                {
                    // The row-number cell takes its colour from the first cell's style, whether or
                    // not that cell is visible.
                    strb.AppendLine("<TD BGCOLOR=" + CnvDefToHexStr(record.Cells[0].Style.BackColor) + ">" + rowNum + "</TD>");
                }

                foreach (DataGridViewCell cell in record.Cells)
                {
                    if (cell.Visible)
                    {
                        // cell.Value is joined into the string as it is, and a null value yields
                        // an empty cell.
                        strb.AppendLine("<TD BGCOLOR=" + CnvDefToHexStr(cell.Style.BackColor) + ">" + cell.Value + "</TD>");
                    }
                }

                //---------------------------
                // パラグラフ指定（flgがtrueの場合、テーブルを分割する）
                try
                {
                    // A row splits the table only when its cell in the column named by
                    // GRID_PARA_COL_NAME holds exactly the string in GRID_PARA_FLG.
                    if (GRID_PARA_FLG == (string)record.Cells[GRID_PARA_COL_NAME].Value)
                    {
                        strb.AppendLine("</TR>");
                        strb.AppendLine("</TBODY>");        // 現在表示中の表を閉じる
                        strb.AppendLine("</TABLE>");

                        strb.AppendLine("<TABLE " + PARA_CODE + ">"); // ユーザが指定したタグを付いた表を開く
                        strb.AppendLine("<THEADER>");       // 同じ表に見せつつ、実は新しい表を作成する
                        strb.AppendLine(argReportData.tableHeader);
                        strb.AppendLine("</THEADER>");
                        strb.AppendLine("<TR>");
                        strb.AppendLine(header.ToString());
                        strb.AppendLine("</TR>");
                    }
                    else
                    {
                        strb.AppendLine("</TR>");
                    }
                }
                catch (System.ArgumentException ex)
                {
                    //-- ParaグラフのflgカラムがRowHeaderやRowFooterに対して無い時は、以下のカラム名例外を無視する
                    if (-1 == ex.Message.IndexOf(GRID_PARA_COL_NAME))
                    {
                        // Only an ArgumentException whose message does not mention the paragraph
                        // column name gets here and is thrown again, so a grid that has no
                        // paragraph column is rendered without any splits.
                        throw ex;
                    }
                }

                // Rows are numbered across all tables, the same as in ListToTable.
                rowNum++;
            }

            // This closes whichever table is open last, which is the first table if no row was
            // flagged.
            strb.AppendLine("</TBODY>");
            strb.AppendLine("</TABLE>");

            return strb;
        }


        //------------------------------------------------------------------------
        // \~Japanese   色のハッシュコードを取り出す（XX(R) + XX(G) + XX(B)）
        // \~English    Extract the hash code of a color(XX(R) + XX(G) + XX(B))
        //------------------------------------------------------------------------
        private static string CnvDefToHexStr(System.Drawing.Color argColor)
        {
            // Each channel is written as two hex digits, so the result is always six digits.
            // For example, R=255, G=8, B=0 gives "FF0800".
            byte red = argColor.R;
            // Alpha is ignored and no '#' is added, so Color.Empty and fully transparent black
            // both give "000000".
            return red.ToString("X2") + argColor.G.ToString("X2") + argColor.B.ToString("X2");
        }

    }
}
