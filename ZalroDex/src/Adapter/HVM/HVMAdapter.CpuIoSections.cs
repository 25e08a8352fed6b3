/*
 * Parses the tab-separated sections of an HVM configuration dump into lists on CHvmConfigData:
 * physical CPUs, processor groups, vNIC segments, physical I/O devices, their LPAR assignments and
 * vfc assignments. Each Get_ method follows one pattern. It confirms the bracketed section tag on
 * StartLine, reads the next line as column headings, resolves column indices through AdapterLib,
 * and turns each following data row into an object appended to a list on config. A row is used
 * only when its field count equals the heading's count and reaches the value the lookups left in
 * the by-ref count variable. Each method returns the index of its section's last line,
 * Lines.Count() when input runs out, or StartLine when the tag is absent.
 */
namespace ZalroDex.Adapter.HVM
{
	using System;
	using System.Text.RegularExpressions;
	using System.Linq;

	using ZalroDex.Common;

	public partial class HVMAdapter
	{
		//----------------------------------------------------------------------
		// PHYSICAL_CPU_CONFIGURATION を解析してパーティションデータ領域にセットする
		//----------------------------------------------------------------------
		private int Get_PHYSICAL_CPU_CONFIGURATION(ref string[] Lines, int StartLine,
                                                   CHvmConfigData config)
		{
			// j walks from the tag line through the heading and data rows; its final position
			// decides the return value: StartLine when the tag is absent, the section's last line
			// index when a later bracketed tag ends it, or Lines.Count() when input runs out.
			int j;
			// PhyCpuCount is handed by ref to every column lookup and then used as the minimum
			// field count a data row must reach; ConvPhyCpuCount holds the heading's exact field
			// count.
			int PhyCpuCount = -1;
			int ConvPhyCpuCount = -1;
			// Column indices start at -1; for the columns looked up with GetColumnIdxSafe, a -1
			// left after lookup is read below as the column not being in this dump.
			int CPUCol = -1;
			int BLADECol = -1;
			int DIECol = -1;
			int COREcol = -1;
			int THREADcol = -1;
			int STATUScol = -1;
			int SchModecol = -1;
			int GHZcol = -1;
			int Groupcol = -1;
			int STATEcol = -1;
			int RUNSTATUScol = -1;
			int FREQcol = -1;
			int NODEcol = -1;

			// 処理行数のチェック
			if (StartLine >= Lines.Count())
			{
				// StartLine already past the end: nothing is consumed, so it comes back unchanged.
				return StartLine;
			}

			// 開始行の先頭文字をさがす
			j = StartLine;
			// Contains, not a prefix match, so the tag is accepted anywhere on the line; the end
			// of the section, by contrast, is found with a regex anchored at line start.
			if (!Lines[j].Contains("[PHYSICAL_CPU_CONFIGURATION]"))
			{
				// Returning StartLine unchanged signals that no lines were consumed.
				return (StartLine);
			}

			// 見出し行
			j++;
			if (j >= Lines.Count())
			{
				// Tag on the last line with no heading after it: the result is Lines.Count().
				return (j);
			}

			// The heading row is split on tabs; its field count sets the exact width every data
			// row must have.
			string[] ColName = Lines[j].Split('\t');
			if (ColName.Count() < 1)
			{
				return (StartLine);
			}

			// 項目名のチェック
			ConvPhyCpuCount = ColName.Count();
			// Required columns use GetColumnIdx and their indices are read below without a -1
			// check, so row parsing depends on these lookups having found them.
			AdapterLib.GetColumnIdx(ref ColName, "CPU#", out CPUCol, ref PhyCpuCount);
			AdapterLib.GetColumnIdx(ref ColName, "BLADE#", out BLADECol, ref PhyCpuCount);
			AdapterLib.GetColumnIdx(ref ColName, "DIE#", out DIECol, ref PhyCpuCount);
			AdapterLib.GetColumnIdx(ref ColName, "CORE#", out COREcol, ref PhyCpuCount);
			AdapterLib.GetColumnIdx(ref ColName, "THREAD#", out THREADcol, ref PhyCpuCount);
			AdapterLib.GetColumnIdx(ref ColName, "STATUS", out STATUScol, ref PhyCpuCount);
			AdapterLib.GetColumnIdx(ref ColName, "SCHD", out SchModecol, ref PhyCpuCount);
			AdapterLib.GetColumnIdx(ref ColName, "GHZ", out GHZcol, ref PhyCpuCount);
			// Optional columns use GetColumnIdxSafe; a -1 index makes each row fill that field
			// with a default instead of reading a column.
			AdapterLib.GetColumnIdxSafe(ref ColName, "GROUP", out Groupcol, ref PhyCpuCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "STATE", out STATEcol, ref PhyCpuCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "RUN_STATUS", out RUNSTATUScol, ref PhyCpuCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "FREQ", out FREQcol, ref PhyCpuCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "NODE#", out NODEcol, ref PhyCpuCount);

			// Data rows start on the line after the heading; if the heading is the last line,
			// Lines.Count() is returned with nothing added.
			j++;
			if (j >= Lines.Count())
			{
				return (j);
			}

			while (true) {
				// A line that starts with [ and has at least one character before a later ], such
				// as [GROUP_CONFIGURATION], marks the next section.
				Regex regex = new Regex(@"^\[.+\]");
				if (regex.IsMatch(Lines[j])) {
					// j - 1 is the index of the last line belonging to this section, so the next
					// section's tag line is left unconsumed.
					return (j - 1);
				}

				// Rows whose tab-separated field count differs from the heading are skipped
				// silently. A blank line splits into one field, so with a 13-column heading it
				// adds nothing, and neither does a 12-field truncated row.
				ColName = Lines[j].Split('\t');

				// 物理CPU定義
				if (ColName.Count() == ConvPhyCpuCount && ColName.Count() >= PhyCpuCount)
				{
					// CPU#, BLADE#, DIE#, CORE# and THREAD# are converted with StrToInt32, which
					// receives the field name as its first argument; STATUS, SCHD and GHZ are kept
					// as text.
					CPhyCpuConfig pc = new CPhyCpuConfig();
					pc.CPUNo = AdapterLib.StrToInt32("CPUNo", ColName[CPUCol]);
					pc.BLADENo = AdapterLib.StrToInt32("BLADENo", ColName[BLADECol]);
					pc.DIENo = AdapterLib.StrToInt32("DIENo", ColName[DIECol]);
					pc.CORENo = AdapterLib.StrToInt32("CORENo", ColName[COREcol]);
					pc.THREADNo = AdapterLib.StrToInt32("THREADNo", ColName[THREADcol]);
					pc.STATUS = ColName[STATUScol];
					pc.SchMode = ColName[SchModecol];
					pc.GHZ = ColName[GHZcol];
					// Absent optional columns default to "*", except RUN_STATUS, which defaults to
					// an empty string.
					if (Groupcol == -1)
						pc.Group = "*";
					else
						pc.Group = ColName[Groupcol];
					if (STATEcol == -1)
						pc.STATE = "*";
					else
						pc.STATE = ColName[STATEcol];
					if (RUNSTATUScol == -1)
						pc.RunStatus = "";
					else
						pc.RunStatus = ColName[RUNSTATUScol];
					if (FREQcol == -1)
						pc.Freq = "*";
					else
						pc.Freq = ColName[FREQcol];
					if (NODEcol == -1)
						pc.NODENo = "*";
					else
						pc.NODENo = ColName[NODEcol];

					// Rows are appended in file order; no duplicate CPU numbers are rejected here.
					config.PCpu.Add(pc);
				}

				// Reaching the end without another tag returns Lines.Count(), one past the last
				// index, unlike the j - 1 returned at a tag.
				j++;
				if (j >= Lines.Count())
				{
					return (j);
				}
			}
		}
		//----------------------------------------------------------------------
		// GROUP_CONFIGURATION を解析してグループ配置データ領域にセットする
		//----------------------------------------------------------------------
		private int Get_GROUP_CONFIGURATION(ref string[] Lines, int StartLine,
                                            CHvmConfigData config)
		{
			// Uses the same scan and return values as the CPU section: StartLine, the section's
			// last line index, or Lines.Count().
			int j;

			// GroupNo is only the by-ref count fed to the column lookups and the row-width check,
			// not a group number.
			int GroupNo = -1;
			int ConvGroupNo = -1;
			int GroupNoCol = -1;
			int GroupNameCol = -1;
			int DedCoreCol = -1;
			int ShrCoreCol = -1;

			// 処理行数のチェック
			if (StartLine >= Lines.Count())
			{
				return (StartLine);
			}

			// 開始行の先頭文字をさがす
			j = StartLine;
			if (!Lines[j].Contains("[GROUP_CONFIGURATION]"))
			{
				return (StartLine);
			}

			// 見出し行
			j++;
			if (j >= Lines.Count())
			{
				return (j);
			}

			string[] ColName = Lines[j].Split('\t');
			if (ColName.Count() < 1)
			{
				return (StartLine);
			}

			// 項目名のチェック
			ConvGroupNo = ColName.Count();
			// 30A/30Bは GROUP/DEDCORE/SHRCORE が組別EOS対応で変更になっているので
			AdapterLib.GetColumnIdx(ref ColName, "GROUP#", out GroupNoCol, ref GroupNo);
			// All four group columns are required; none is looked up with GetColumnIdxSafe, so no
			// defaults are filled in below.
			AdapterLib.GetColumnIdx(ref ColName, "GRP_NAME", out GroupNameCol, ref GroupNo);
			AdapterLib.GetColumnIdx(ref ColName, "DED_CORE", out DedCoreCol, ref GroupNo);
			AdapterLib.GetColumnIdx(ref ColName, "SHR_CORE", out ShrCoreCol, ref GroupNo);

			j++;
			if (j >= Lines.Count())
			{
				return (j);
			}

			while (true) {
				Regex regex = new Regex(@"^\[.+\]");
				if (regex.IsMatch(Lines[j])) {
					return (j - 1);
				}

				ColName = Lines[j].Split('\t');

				// 改定OSV55-0000Cより組別eos対応に伴い、グループ情報に追加された
				if (ColName.Count() == ConvGroupNo && ColName.Count() >= GroupNo)
				{
					CProcGroup pg = new CProcGroup();

					// GROUP# and GRP_NAME stay as text; only the two core counts are converted to
					// integers.
					pg.ProcGroupNo = ColName[GroupNoCol];
					pg.GroupName = ColName[GroupNameCol];
					pg.ShrCore = AdapterLib.StrToInt32("ShrCore", ColName[ShrCoreCol]);
					pg.DedCore = AdapterLib.StrToInt32("DedCore", ColName[DedCoreCol]);
					// TotalCore is derived rather than read: a row with SHR_CORE 2 and DED_CORE 4
					// gives TotalCore 6.
					pg.TotalCore = pg.ShrCore + pg.DedCore;

					config.ProcGroup.Add(pg);
				}

				j++;
				if (j >= Lines.Count())
				{
					// End of input inside the section returns Lines.Count().
					return (j);
				}
			}

		}
		//----------------------------------------------------------------------
		// VNIC_SEGMENT_INFORMATION を解析して論理セグメントデータ領域にセットする
		//----------------------------------------------------------------------
		private int Get_VNIC_SEGMENT_INFORMATION(ref string[] Lines, int StartLine,
                                                 CHvmConfigData config)
		{
			// Follows the same section pattern; SEG# and STATUS are required, while FILTER and
			// PORT_STATUS are optional.
			int j;

			int SegCount = -1;
			int ConvSegCount = -1;
			int SEGCol = -1;
			int STATUScol = -1;
			int FILTERcol = -1;
			int PORT_STATUScol = -1;

			// 処理行数のチェック
			if (StartLine >= Lines.Count())
			{
				return (StartLine);
			}

			// 開始行の先頭文字をさがす
			j = StartLine;
			if (!Lines[j].Contains("[VNIC_SEGMENT_INFORMATION]"))
			{
				return (StartLine);
			}

			// 見出し行
			j++;
			if (j >= Lines.Count())
			{
				return (j);
			}

			string[] ColName = Lines[j].Split('\t');
			if (ColName.Count() < 1)
			{
				return (StartLine);
			}

			// 項目名のチェック
			ConvSegCount = ColName.Count();
			AdapterLib.GetColumnIdx(ref ColName, "SEG#", out SEGCol, ref SegCount);
			AdapterLib.GetColumnIdx(ref ColName, "STATUS", out STATUScol, ref SegCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "FILTER", out FILTERcol, ref SegCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "PORT_STATUS", out PORT_STATUScol, ref SegCount);

			j++;
			if (j >= Lines.Count())
			{
				return (j);
			}

			while (true)
			{
				Regex regex = new Regex(@"^\[.+\]");
				if (regex.IsMatch(Lines[j]))
				{
					return (j - 1);
				}

				ColName = Lines[j].Split('\t');

				// 論理セグメント定義
				if (ColName.Count() == ConvSegCount && ColName.Count() >= SegCount)
				{
					CVnicSegStatus sc = new CVnicSegStatus();

					// Segment ID and status are kept as the raw strings from the dump.
					sc.SegmentID = ColName[SEGCol];
					sc.Status = ColName[STATUScol];
					// Optional columns default to an empty string here, not to "*" as in the CPU
					// and I/O sections.
					if (FILTERcol == -1)
						sc.SegFilter = "";
					else
						sc.SegFilter = ColName[FILTERcol];
					if (PORT_STATUScol == -1)
						sc.SegPortStatus = "";
					else
						sc.SegPortStatus = ColName[PORT_STATUScol];
					// Each accepted row adds one CVnicSegStatus, in file order.
					config.VnicSegStatus.Add(sc);
				}

				j++;
				if (j >= Lines.Count())
				{
					return (j);
				}
			}
		}
		//----------------------------------------------------------------------
		// PHYSICAL_IO_CONFIGURATION を解析して物理I/Oデータ領域にセットする
		//----------------------------------------------------------------------
		private int Get_PHYSICAL_IO_CONFIGURATION(ref string[] Lines, int StartLine, 
                                                  CHvmConfigData config)
		{
			// Reads the device table: fifteen required columns and eighteen optional ones. All are
			// stored as strings except Status, which is converted through ToPciDevStatus.
			int j;

			int IOCount = -1;
			int ConvIOCount = -1;
			int PciCol = -1;
			int PortCol = -1;
			int LocationCol = -1;
			int SegCol = -1;
			int BusCol = -1;
			int DevCol = -1;
			int FncCol = -1;
			int TypeCol = -1;
			int VendorCol = -1;
			int DevNameCol = -1;
			int SchModeCol = -1;
			int SnicCol = -1;
			int PortId1Col = -1;
			int PortId2Col = -1;
			int FwVerCol = -1;
			// APdl00403取得追加 start
			int DevStatusCol = -1;
			int SchChgCol = -1;
			int SegIDCol = -1;
			int VendorIDCol = -1;
			int DeviceIDCol = -1;
			int RevisionIDCol = -1;
			int SubsystemIDCol = -1;
			// APdl00403取得追加 end
            // PCRE取得追加  start
			int VfModeCol = -1;
			int VfVlanUndefCol = -1;
			int VfVlanUntagCol = -1;
			int VfVlanTagCol = -1;
			int VfPrmThroughCol = -1;
			int VfPrmRestrictCol = -1;
			int VfMacCol = -1;
			int VfTxRateCol = -1;
			int VfTxRateMaxCol = -1;
			int VfTxRateMinCol = -1;
			int VfTxRateStepCol = -1;
			// PCRE取得追加  end

			// 処理行数のチェック
			if (StartLine >= Lines.Count())
			{
				return (StartLine);
			}

			// 開始行の先頭文字をさがす
			j = StartLine;
			if (!Lines[j].Contains("[PHYSICAL_IO_CONFIGURATION]"))
			{
				return (StartLine);
			}

			// 見出し行
			j++;
			if (j >= Lines.Count())
			{
				return (j);
			}

			string[] ColName = Lines[j].Split('\t');
			if (ColName.Count() < 1)
			{
				return (StartLine);
			}

			// The exact heading width is fixed before any lookup and applied to every data row
			// below.
			ConvIOCount = ColName.Count();
			AdapterLib.GetColumnIdx(ref ColName, "PCI#", out PciCol, ref IOCount);
			AdapterLib.GetColumnIdx(ref ColName, "PORT#", out PortCol, ref IOCount);
			// Heading names are passed exactly as written; Location and Status are mixed case
			// here, while the other sections use upper case.
			AdapterLib.GetColumnIdx(ref ColName, "Location", out LocationCol, ref IOCount);
			AdapterLib.GetColumnIdx(ref ColName, "PCI_SEG", out SegCol, ref IOCount);
			AdapterLib.GetColumnIdx(ref ColName, "PCI_BUS", out BusCol, ref IOCount);
			AdapterLib.GetColumnIdx(ref ColName, "PCI_DEV", out DevCol, ref IOCount);
			AdapterLib.GetColumnIdx(ref ColName, "PCI_FNC", out FncCol, ref IOCount);
			AdapterLib.GetColumnIdx(ref ColName, "TYPE", out TypeCol, ref IOCount);
			AdapterLib.GetColumnIdx(ref ColName, "VENDOR_NAME", out VendorCol, ref IOCount);
			AdapterLib.GetColumnIdx(ref ColName, "DEV_NAME", out DevNameCol, ref IOCount);
			AdapterLib.GetColumnIdx(ref ColName, "SCH_MOD", out SchModeCol, ref IOCount);
			AdapterLib.GetColumnIdx(ref ColName, "SNIC#", out SnicCol, ref IOCount);
			AdapterLib.GetColumnIdx(ref ColName, "PORT_ID_1", out PortId1Col, ref IOCount);
			AdapterLib.GetColumnIdx(ref ColName, "PORT_ID_2", out PortId2Col, ref IOCount);
			AdapterLib.GetColumnIdx(ref ColName, "FW_VER", out FwVerCol, ref IOCount);
			// APdl00403取得追加 start
			AdapterLib.GetColumnIdxSafe(ref ColName, "Status", out DevStatusCol, ref IOCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "SCH_CHG", out SchChgCol, ref IOCount);
			// SEG# is optional in this section, unlike in the VNIC segment section, where it is
			// required.
			AdapterLib.GetColumnIdxSafe(ref ColName, "SEG#", out SegIDCol, ref IOCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "VENDOR_ID", out VendorIDCol, ref IOCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "DEVICE_ID", out DeviceIDCol, ref IOCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "REVISION_ID", out RevisionIDCol, ref IOCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "SUBSYSTEM_ID", out SubsystemIDCol, ref IOCount);
			// APdl00403取得追加 end
			// PCRE取得追加  start
			AdapterLib.GetColumnIdxSafe(ref ColName, "VF", out VfModeCol, ref IOCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "VF_VLAN_UNDEF", out VfVlanUndefCol, ref IOCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "VF_VLAN_UNTAG", out VfVlanUntagCol, ref IOCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "VF_VLAN_TAG", out VfVlanTagCol, ref IOCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "VF_PRM_THROUGH", out VfPrmThroughCol, ref IOCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "VF_PRM_RESTRICT", out VfPrmRestrictCol, ref IOCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "VF_MAC", out VfMacCol, ref IOCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "VF_TXRATE", out VfTxRateCol, ref IOCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "VF_TXRATE_MAX", out VfTxRateMaxCol, ref IOCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "VF_TXRATE_MIN", out VfTxRateMinCol, ref IOCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "VF_TXRATE_STEP", out VfTxRateStepCol, ref IOCount);
			// PCRE取得追加  end

			j++;
			if (j >= Lines.Count())
			{
				return (j);
			}

			while (true) {
				Regex regex = new Regex(@"^\[.+\]");
				if (regex.IsMatch(Lines[j])) {
					return (j - 1);
				}

				// The && order matters: both width checks run before ColName[DevNameCol] is read,
				// so short rows never index out of range. The DEV_NAME test uses case-sensitive
				// Contains, so only the exact text FCoE excludes a row.
				ColName = Lines[j].Split('\t');

				// FCoE I/Oの除外
				if (ColName.Count() == ConvIOCount && ColName.Count() >= IOCount && ColName[DevNameCol].Contains("FCoE") == false)
				{
					CPhyIoDevice pi = new CPhyIoDevice();

					// Required fields are copied as raw strings with no conversion or validation.
					pi.PciNo = ColName[PciCol];
					pi.PortNo = ColName[PortCol];
					pi.IoType = ColName[TypeCol];
					pi.Location = ColName[LocationCol];
					pi.PCI_Seg = ColName[SegCol];
					pi.PCI_Bus = ColName[BusCol];
					pi.PCI_Dev = ColName[DevCol];
					pi.PCI_Fnc = ColName[FncCol];
					pi.VendorName = ColName[VendorCol];
					pi.DevName = ColName[DevNameCol];
					pi.SchMode = ColName[SchModeCol];
					pi.SNicNo = ColName[SnicCol];
					pi.PortID1 = ColName[PortId1Col];
					pi.PortID2 = ColName[PortId2Col];
					pi.FWVersion = ColName[FwVerCol];
					// APdl00403取得追加 start
					if (DevStatusCol == -1) {
						// Even when the Status column is absent, DevStatus is produced by
						// ToPciDevStatus("*"), so it always holds that method's result rather than
						// raw text.
						pi.DevStatus = AdapterLib.ToPciDevStatus("*");
					} else {
						pi.DevStatus = AdapterLib.ToPciDevStatus(ColName[DevStatusCol]);
					}
					// ToString on a string element returns the same text, so the value is stored
					// as read.
					if (SchChgCol == -1)
						pi.SchCngStatus = "*";
					else
						pi.SchCngStatus = ColName[SchChgCol].ToString();
					if(SegIDCol == -1)
						pi.SegmentID = "*";
					else
						pi.SegmentID = ColName[SegIDCol].ToString();
					if(VendorIDCol == -1)
						pi.VendorID = "*";
					else
						pi.VendorID = ColName[VendorIDCol].ToString();
					if(DeviceIDCol == -1)
						pi.DeviceID = "*";
					else
						pi.DeviceID = ColName[DeviceIDCol].ToString();
					if(RevisionIDCol == -1)
						pi.RevisionID = "*";
					else
						pi.RevisionID = ColName[RevisionIDCol].ToString();
					if(SubsystemIDCol == -1)
						pi.SubsystemID = "*";
					else
						pi.SubsystemID = ColName[SubsystemIDCol].ToString();
					// APdl00403取得追加 end
					// PCRE取得追加  start
					if (VfModeCol == -1)
						pi.VfMode = "*";
					else
						pi.VfMode = ColName[VfModeCol].ToString();
					// Each virtual function property defaults to "*" when its column is absent;
					// for example, a dump without VF_MAC gives VfMac "*".
					if (VfVlanUndefCol == -1)
						pi.VfVlanUndef = "*";
					else
						pi.VfVlanUndef = ColName[VfVlanUndefCol].ToString();
					if (VfVlanUntagCol == -1)
						pi.VfVlanUntag = "*";
					else
						pi.VfVlanUntag = ColName[VfVlanUntagCol].ToString();
					if (VfVlanTagCol == -1)
						pi.VfVlanTag = "*";
					else
						pi.VfVlanTag = ColName[VfVlanTagCol].ToString();
					if (VfPrmThroughCol == -1)
						pi.VfPrmThrough = "*";
					else
						pi.VfPrmThrough = ColName[VfPrmThroughCol].ToString();
					if (VfPrmRestrictCol == -1)
						pi.VfPrmRestrict = "*";
					else
						pi.VfPrmRestrict = ColName[VfPrmRestrictCol].ToString();
					if (VfMacCol == -1)
						pi.VfMac = "*";
					else
						pi.VfMac = ColName[VfMacCol].ToString();
					if (VfTxRateCol == -1)
						pi.VfTxRate = "*";
					else
						pi.VfTxRate = ColName[VfTxRateCol].ToString();
					if (VfTxRateMaxCol == -1)
						pi.VfTxRateMax = "*";
					else
						pi.VfTxRateMax = ColName[VfTxRateMaxCol].ToString();
					if (VfTxRateMinCol == -1)
						pi.VfTxRateMin = "*";
					else
						pi.VfTxRateMin = ColName[VfTxRateMinCol].ToString();
					if (VfTxRateStepCol == -1)
						pi.VfTxRateStep = "*";
					else
						pi.VfTxRateStep = ColName[VfTxRateStepCol].ToString();
					// PCRE取得追加  end

					config.PhyIoDevice.Add(pi);
				}

				// Advance to the next row; running out of lines returns Lines.Count().
				j++;
				if (j >= Lines.Count())
				{
					return (j);
				}
			}
		}
		//----------------------------------------------------------------------
		// PHYSICAL_IO_ASSIGN_INFORMATION を解析して物理I/Oコンテナデータ領域にセットす
		//----------------------------------------------------------------------
		private int Get_PHYSICAL_IO_ASSIGN_INFORMATION(ref string[] Lines, int StartLine,
                                                       CHvmConfigData config)
		{
			// Reads PCI device to LPAR assignments; rows whose L# is exactly "*" are dropped
			// before LparNo is converted, so StrToInt32 here never receives "*".
			int j;

			int ContCount = -1;
			int ConvContCount = -1;
			int PciCol = -1;
			int PortCol = -1;
			int LparCol = -1;
			int StatusCol = -1;
			// APdl00403取得追加 start
			int RemoveCol = -1;
			int StatusExCol = -1;
			// APdl00403取得追加 end

			// 処理行数のチェック
			if (StartLine >= Lines.Count())
			{
				return (StartLine);
			}

			// 開始行の先頭文字をさがす
			j = StartLine;
			if (!Lines[j].Contains("[PHYSICAL_IO_ASSIGN_INFORMATION]"))
			{
				return (StartLine);
			}

			j++;
			if (j >= Lines.Count())
			{
				return (j);
			}

			string[] ColName = Lines[j].Split('\t');
            if (ColName.Count() < 1)
			{
				return (StartLine);
			}

			// The exact heading width is taken before the lookups and used as the row filter
			// below.
			ConvContCount = ColName.Count();
			AdapterLib.GetColumnIdx(ref ColName, "PCI#", out PciCol, ref ContCount);
			AdapterLib.GetColumnIdx(ref ColName, "PORT#", out PortCol, ref ContCount);
			// L# is required because it is both stored and used to filter rows.
			AdapterLib.GetColumnIdx(ref ColName, "L#", out LparCol, ref ContCount);
			AdapterLib.GetColumnIdx(ref ColName, "STATUS", out StatusCol, ref ContCount);
			// APdl00403取得追加 start
			AdapterLib.GetColumnIdxSafe(ref ColName, "REMOVE", out RemoveCol, ref ContCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "STATUS_EX", out StatusExCol, ref ContCount);
			// APdl00403取得追加 end

			j++;
			if (j >= Lines.Count())
			{
				return (j);
			}

			while (true) {
				Regex regex = new Regex(@"^\[.+\]");
				if (regex.IsMatch(Lines[j])) {
					return (j - 1);
				}
				// The && order matters: the width checks run before ColName[LparCol] is read, so
				// short rows never index out of range.
				ColName = Lines[j].Split('\t');

				// 割り当てのない装置を除外
				if (ColName.Count() == ConvContCount && ColName.Count() >= ContCount && ColName[LparCol] != "*")
				{
					CPhyIoDevAssign pc = new CPhyIoDevAssign();

					pc.PciNo = ColName[PciCol];
					pc.PortNo = ColName[PortCol];
					// Only PCI#, PORT# and STATUS stay as strings; the LPAR number becomes an
					// integer.
					pc.LparNo = AdapterLib.StrToInt32("LparNo", ColName[LparCol]);
					pc.AssignStatus = ColName[StatusCol];
					// APdl00403取得追加 start
					if (RemoveCol == -1) {
						// RemoveStatus always goes through ToRemoveStatus, with "*" passed when
						// the REMOVE column is absent.
						pc.RemoveStatus = AdapterLib.ToRemoveStatus("*");
					} else {
						pc.RemoveStatus = AdapterLib.ToRemoveStatus(ColName[RemoveCol]);
					}
					// STATUS_EX defaults to "*" when absent, matching the other optional fields.
					if (StatusExCol == -1)
						pc.StatusEx = "*";
					else
						pc.StatusEx = ColName[StatusExCol];
					// APdl00403取得追加 end

					config.PhyIoDevAssign.Add(pc);
				}

				j++;
				if (j >= Lines.Count())
				{
					return (j);
				}
			}

		}
		//----------------------------------------------------------------------
		// VFC_ASSIGN_INFORMATION を解析してvfcコンテナデータ領域にセットす
		//----------------------------------------------------------------------
		private int Get_VFC_ASSIGN_INFORMATION(ref string[] Lines, int StartLine,
                                               CHvmConfigData config)
		{
			// Reads vfc assignments; unlike the physical I/O assign section, rows whose L# is "*"
			// are kept.
			int j;

			int ContCount = -1;
			int ConvContCount = -1;
			int PciCol = -1;
			int PortCol = -1;
			int VfcCol = -1;
			int LparCol = -1;
			int LocationCol = -1;
			int SchModCol = -1;
			int WWPNCol = -1;
			int WWNNCol = -1;
			int PortStatusCol = -1;
			// APdl00403取得追加 start
			int RemoveCol   = -1;
			int MgWWPNCol   = -1;
			int MgWWNNCol   = -1;
			int DrvSupportCol = -1;
			int WwnStatusCol = -1;
			int WwnStatusCodeCol = -1;
			// APdl00403取得追加 end

			// 処理行数のチェック
			if (StartLine >= Lines.Count())
			{
				return (StartLine);
			}

			// 開始行の先頭文字をさがす
			j = StartLine;
			if (!Lines[j].Contains("[VFC_ASSIGN_INFORMATION]"))
			{
				return (StartLine);
			}

			j++;
			if (j >= Lines.Count())
			{
				return (j);
			}

			string[] ColName = Lines[j].Split('\t');
			if (ColName.Count() < 1)
			{
				return (StartLine);
			}

			// Heading width is fixed here; every data row must match it exactly.
			ConvContCount = ColName.Count();
			AdapterLib.GetColumnIdx(ref ColName, "PCI#", out PciCol, ref ContCount);
			AdapterLib.GetColumnIdx(ref ColName, "PORT#", out PortCol, ref ContCount);
			AdapterLib.GetColumnIdx(ref ColName, "VFC#", out VfcCol, ref ContCount);
			AdapterLib.GetColumnIdx(ref ColName, "L#", out LparCol, ref ContCount);
			// LOCATION is spelled in upper case here but as Location in the physical I/O heading.
			AdapterLib.GetColumnIdx(ref ColName, "LOCATION", out LocationCol, ref ContCount);
			AdapterLib.GetColumnIdx(ref ColName, "SCH_MOD", out SchModCol, ref ContCount);
			AdapterLib.GetColumnIdx(ref ColName, "WWPN", out WWPNCol, ref ContCount);
			AdapterLib.GetColumnIdx(ref ColName, "WWNN", out WWNNCol, ref ContCount);
			AdapterLib.GetColumnIdx(ref ColName, "PORT_STATUS", out PortStatusCol, ref ContCount);
			// APdl00408対応 start
			AdapterLib.GetColumnIdxSafe(ref ColName, "REMOVE", out RemoveCol, ref ContCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "MG_WWPN", out MgWWPNCol, ref ContCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "MG_WWNN", out MgWWNNCol, ref ContCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "DRV_SUPPORT", out DrvSupportCol, ref ContCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "WWN_STATUS", out WwnStatusCol, ref ContCount);
			AdapterLib.GetColumnIdxSafe(ref ColName, "WWN_STATUS_CODE", out WwnStatusCodeCol, ref ContCount);
			// APdl00408対応 end

			j++;
			if (j >= Lines.Count())
			{
				return (j);
			}

			while (true) {
				Regex regex = new Regex(@"^\[.+\]");
				if (regex.IsMatch(Lines[j])) {
					return (j - 1);
				}
				ColName = Lines[j].Split('\t');

				// Rows pass on width alone; this section has no LPAR or device-name filter.
				if (ColName.Count() == ConvContCount && ColName.Count() >= ContCount)
				{
					CVfcDevAssign pc = new CVfcDevAssign();
					pc.PciNo = ColName[PciCol];
					pc.PortNo = ColName[PortCol];
					pc.VfcID = ColName[VfcCol];
					// This StrToInt32 call passes "*" and 0 as extra arguments, unlike the other
					// LparNo conversion, whose rows with "*" are filtered out first.
					pc.LparNo = AdapterLib.StrToInt32("LparNo", ColName[LparCol], "*", 0);
					pc.Location = ColName[LocationCol];
					pc.SchMod = ColName[SchModCol];
					// WWPN and WWNN are kept as strings exactly as printed in the dump.
					pc.WWPN = ColName[WWPNCol];
					pc.WWNN = ColName[WWNNCol];
					pc.PortStatus = ColName[PortStatusCol];
					// APdl00408対応 start
					if(RemoveCol == -1)
						pc.RemoveStatus = AdapterLib.ToRemoveStatus("*");
					else
						pc.RemoveStatus   = AdapterLib.ToRemoveStatus(ColName[RemoveCol]);
					if(MgWWPNCol == -1)
						pc.MgWWPN = "*";
					else
						pc.MgWWPN = ColName[MgWWPNCol];
					if(MgWWNNCol == -1)
						pc.MgWWNN = "*";
					else
						pc.MgWWNN = ColName[MgWWNNCol];
					if (DrvSupportCol == -1)
						pc.DriverSupportBit = "*";
					else
						pc.DriverSupportBit = ColName[DrvSupportCol];
					if (WwnStatusCol == -1)
						pc.WwnStatus = "*";
					else
						pc.WwnStatus = ColName[WwnStatusCol];
					if (WwnStatusCodeCol == -1)
						pc.WwnStatusCode = "*";
					else
						pc.WwnStatusCode = ColName[WwnStatusCodeCol];
					// APdl00408対応 end

					config.VfcDevAssign.Add(pc);
				}

				// Advance; running out of lines ends the section at Lines.Count().
				j++;
				if (j >= Lines.Count())
				{
					return (j);
				}
			}

		}
	}
}
