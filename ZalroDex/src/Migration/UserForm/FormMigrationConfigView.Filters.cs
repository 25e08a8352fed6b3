/*
 * Fills the configuration comparison grid for one HVM side of a migration, and drives the result
 * filters and pane layout of the same form. DstSrvUpdate2 reads a chassis, HVM, LPAR and optional
 * migration path record. It derives display strings with placeholder fallbacks and writes them
 * into column 4 of fixed rows of the given grid. The five result checkboxes show or hide tagged
 * rows in dgvConfig2, dgvHBA2 and dgvNIC2, then RedrawGridTitle moves each group title to its
 * first visible row and SetCheckAll brings the master checkbox in line. The picture-box handler
 * changes splitter distances to enlarge one grid and restores the saved layout on a second click.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ZalroDex.Migration.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Common;

namespace ZalroDex.Migration.UserForm
{
	public partial class FormMigrationConfigView : Form
	{
		static Color DefColor = Color.FromArgb(255, 224, 192);
        static Color SrcColor = Color.FromArgb(255, 224, 192);
        static Color DstColor = Color.FromArgb(192, 255, 192);

        #region ローカル変数
        /// <summary>
        /// Holds two sets of chassis, HVM and LPAR references as plain public fields.
        /// </summary>
        private class SrcDstCHL
		{
			public CChassisData		sc;
			public CHvmData			sh;
			public CLparData		sl;
            public CChassisData		dc;
			public CHvmData			dh;
			public CLparData		dl;
		}
		#endregion


		// 
		// Source / Destination / Default に適切な値を設定する。
		// 
		void DstSrvUpdate2(string LparID, DataGridView dgv, CChassisData c, CHvmData h, CLparData l, CMigraPathData p, string ProcGrpNo)
		{
			// Each value goes to cell 4 of a row picked by a RowIdx_ field, so the grid must
			// already have those rows. Rows whose data is missing or disabled below are not
			// written and keep their earlier content.
			int CntAct = 0;//LPARカウント:Active
			int CntPCPU_Src = 0;//Source物理CPUコアカウント
			int CntPCPU_Dst = 0;//Destination物理CPUコアカウント
			int CntLpar_Undef = 0;//未定義LPARカウント
			bool IsLparSameName_Exist = false;
			int i;
			string CntLpar_SameName = "-";
			string CntDstRemainPCPU = "";
			string FwVersion = "-";
			
            {
                string tmpStr;

                // Processor group
                CProcGroupData procGrp = new CProcGroupData();
                // If no group in h.ListProcGrp has the requested number, the number and name rows
                // both show the placeholder. On duplicate numbers the first match wins.
                procGrp.ProcGroupNo = MSG_CELL_NOTAVAIL;
                procGrp.GroupName = MSG_CELL_NOTAVAIL;
                foreach (CProcGroupData grp in h.ListProcGrp)
				{
					if (grp.ProcGroupNo == ProcGrpNo)
					{
						procGrp = grp;
						break;
					}
				}

				// PCPU
				foreach (CPhyCpuData pCpu in h.ListPCpu)
				{
					// A core belongs to the group when its group is "*" or equals ProcGrpNo, so
					// "*" cores count for every group.
					if (pCpu.Group == "*" || ProcGrpNo == pCpu.Group)
					{
						// Only running cores with schedule "S" count toward the source total. Each
						// one also appends "number;", so cores 2 and 5 give a count of 2 and the
						// list "2;5;".
						if (pCpu.Schedule == "S" && pCpu.Status == "RUN")
						{
							CntPCPU_Src++;
							CntDstRemainPCPU += string.Format("{0};", pCpu.PCpuNo);
						}
						if (pCpu.Schedule == "D" && pCpu.Status == "RUN")
						{
							CntPCPU_Dst++;
						}
					}
				}
				// With no matching core the list stays empty, so the row shows MSG_CELL_NONE
				// instead.
				if (string.IsNullOrEmpty(CntDstRemainPCPU))
				{
					CntDstRemainPCPU = MSG_CELL_NONE;
				}

                // LPAR
                foreach (CLparData lpar in h.ListLpar)
				{
					// These counts cover every LPAR of the HVM, not only the one being shown.
					if (!lpar.Defined)
					{
						CntLpar_Undef++;
					}
					// The name check is skipped when SrcLparName is null or empty, so the row then
					// reads "None".
					if (!string.IsNullOrEmpty(SrcLparName) && lpar.Name == SrcLparName)
					{
						//同一のLPAR名称が存在する。
						IsLparSameName_Exist = true;
					}
					if (lpar.Status == "ACT")
					{
						CntAct++;
					}
				}
				if (IsLparSameName_Exist)
				{
					CntLpar_SameName = "Exist";
				}
				else
				{
					CntLpar_SameName = "None";
				}
				// tmpStr feeds the LPAR status row: the reported status for a defined LPAR,
				// otherwise the text "Undefined".
				if (l.Defined)
				{
					tmpStr = l.Status;
				}
				else
				{
					tmpStr = "Undefined";
				}

				// HVM Yellow備考欄項目取得
				MmsManegedBladeInfo blade = this.MmsManInfo.SearchBladeInfo(h.HvmIP);

				// HVM Yellow備考欄項目取得(EFIバージョン)
				CHvmFwVerData hfw = h.ListFwVer.Find(delegate(CHvmFwVerData chfvd)
				{
					// Takes the first firmware entry named "BIOS". Without one, or with a null
					// version, the row keeps "-".
					return chfvd.FwName == "BIOS";
				});
				if (hfw != null && hfw.Version != null)
				{
					FwVersion = hfw.Version;
				}

				// 論理CPUID
				uint[] eaxs = { 0x0, 0x1, 0x80000000, 0x80000001 };
				// Slot i holds the result for eaxs[i], and the four slots go to the four logical
				// CPUID rows in the same order. A missing entry shows the placeholder; otherwise
				// the row shows the four registers joined by single spaces.
				string[] CPUIDs = new string[4];
				for (i = 0; i < 4; i++)
				{
					CLogCpuIDData cpuid = h.GetLogCpuIDFromNoFromEAX(l.LparNo, eaxs[i]);
					CPUIDs[i] = cpuid == null ? MSG_CELL_NOTAVAIL : cpuid.EAX + " " + cpuid.EBX + " " + cpuid.ECX + " " + cpuid.EDX;
				}

				// SMT
				string SMT = h.GetCpuSmtConfig();
				// Maps "ON" to "Enable", "OFF" to "Disable", and any other value, null included,
				// to the placeholder.
				SMT = SMT == "ON" ? "Enable" : (SMT == "OFF" ? "Disable" : MSG_CELL_NOTAVAIL);

				#region Source/Destination LPAR MIgration Status (LPAR_ACT)
				String act = "";
				// When GetMaxVal returns -1, no suffix is added. For example, 3 active LPARs and a
				// maximum of 16 show "3 / 16(MAX)"; without a maximum the row shows just "3".
				if (h.GetMaxVal("LPAR_ACT") != -1)
					act = " / " + h.GetMaxVal("LPAR_ACT").ToString() + "(MAX)";
				#endregion

				#region Source/Destination LPAR MIgration Status (LPAR_MIGRA_STATUS)

				// Only the cmaintenance method asks the status helper to evaluate the destination
				// side.
				bool confirmDestination = this.MethodType == MigrationMethod.cmaintenance;
				FormMigrationMain.MigrationLPARStatus migraLparStatus = VirtGuiLib.GetMigrationLPARStatus("", h, l, MmsManInfo, confirmDestination);
				String migraStatus = VirtGuiLib.GetMigrationLPARStatusDiplayMessage(migraLparStatus, l.Status);
				#endregion

				#region Source/Destination LPAR MIgration Status (LPAR_HBALOGINTIMEOUT, LPAR_HBALOGINDELAYTIME, LPAR_HBALOGOUTDELAYTIME,LPAR_HBACMDRETRYCOUNT, LPAR_HBACMDRETRYINTERVAL, LPAR_VRAMTRANSFERENABLE)

				string losinTimeOut = "-";
				// Each HBA value stays "-" unless migration status details are enabled. A negative
				// number also leaves "-".
				if (l.MigraStatusDetail.isEnabled)
				{
					if (l.MigraStatusDetail.LparMigSta.HbaLoginTimeOut >= 0)
						losinTimeOut = l.MigraStatusDetail.LparMigSta.HbaLoginTimeOut.ToString();
				}
				string loginDelayTime = "-";
				string logoutDelayTime = "-";
				string retryCount = "-";
				string retryInterval = "-";
				string vramTransferEnable = "-";
				if (l.MigraStatusDetail.isEnabled)
				{
					if (l.MigraStatusDetail.LparMigSta.HbaLoginDelayTime >= 0)
						loginDelayTime = l.MigraStatusDetail.LparMigSta.HbaLoginDelayTime.ToString();

					if (l.MigraStatusDetail.LparMigSta.HbaLogoutDelayTime >= 0)
						logoutDelayTime = l.MigraStatusDetail.LparMigSta.HbaLogoutDelayTime.ToString();

					if (l.MigraStatusDetail.LparMigSta.HbaCmdRetryCount >= 0)
						retryCount = l.MigraStatusDetail.LparMigSta.HbaCmdRetryCount.ToString();

					if (l.MigraStatusDetail.LparMigSta.HbaCmdRetryInterval >= 0)
						retryInterval = l.MigraStatusDetail.LparMigSta.HbaCmdRetryInterval.ToString();

					// vramTransferEnable becomes "Yes" or "No" only when details are enabled;
					// otherwise it stays "-".
					if (l.MigraStatusDetail.LparMigSta.VramTransferEnable)
						vramTransferEnable = "Yes";
					else
						vramTransferEnable = "No";
				}
				#endregion

				CSecureModeData sm = h.GetSecMode("Migration");
				// Takes the security mode level for "Migration", or "-" when the HVM reports none.
				string secModeLevel = sm != null ? sm.Level : "-";

				dgv.Rows[RowIdx_Loc_ChaID].Cells[4].Value = c.ChassisID;
				dgv.Rows[RowIdx_Loc_ChaSN].Cells[4].Value = c.SerialNo;
				dgv.Rows[RowIdx_Loc_PNo].Cells[4].Value = h.Location;
				dgv.Rows[RowIdx_Loc_BladeCnt].Cells[4].Value = h.BladeCnt;
				dgv.Rows[RowIdx_Loc_BladeType].Cells[4].Value = h.BladeType;
				dgv.Rows[RowIdx_HVM_ID].Cells[4].Value = h.HvmID;
				dgv.Rows[RowIdx_HVM_IP].Cells[4].Value = h.HvmIP;
				dgv.Rows[RowIdx_HVM_Prod].Cells[4].Value = h.ProductName;
				if (blade != null)
					dgv.Rows[RowIdx_HVM_MigraVer].Cells[4].Value = blade.MigraVerInfo.Version;
				dgv.Rows[RowIdx_HVM_EFIVer].Cells[4].Value = FwVersion;
				dgv.Rows[RowIdx_HVM_LICTYPE].Cells[4].Value = h.LicenseType;
				// CntAct is an int joined to a string, so + concatenates the optional "(MAX)"
				// suffix rather than adding numbers.
				dgv.Rows[RowIdx_HVM_ACTLPCNT].Cells[4].Value = CntAct + act;
				dgv.Rows[RowIdx_HVM_MAXLPCNT].Cells[4].Value = h.GetMaxVal("LPAR_DEF");
				dgv.Rows[RowIdx_HVM_Update].Cells[4].Value = h.UpdateTime;
				dgv.Rows[RowIdx_CPU_ProcGrpNo].Cells[4].Value = procGrp.ProcGroupNo;
				dgv.Rows[RowIdx_CPU_ProcGrpName].Cells[4].Value = procGrp.GroupName;
				dgv.Rows[RowIdx_CPU_DstSCnt].Cells[4].Value = CntPCPU_Src;
				dgv.Rows[RowIdx_CPU_DstDCnt].Cells[4].Value = "-";
				dgv.Rows[RowIdx_CPU_DstRem].Cells[4].Value = CntDstRemainPCPU;

				dgv.Rows[RowIdx_MEM_Size].Cells[4].Value = h.RemainMem;

				dgv.Rows[RowIdx_LPAR_No].Cells[4].Value = l.LparNo;
				dgv.Rows[RowIdx_LPAR_DstSameName].Cells[4].Value = CntLpar_SameName;
				dgv.Rows[RowIdx_LPAR_Stat].Cells[4].Value = tmpStr;
				dgv.Rows[RowIdx_LPAR_MigraStat].Cells[4].Value = migraStatus;
				dgv.Rows[RowIdx_Loc_ChaType].Cells[4].Value = c.Type.ToString();
				dgv.Rows[RowIdx_HVM_OpeMode].Cells[4].Value = h.OperatingModeNow;
				// Shows the current and maximum numbers side by side, for example "4 / 8(Max)".
				dgv.Rows[RowIdx_HVM_VnicSysNo].Cells[4].Value = h.VNicSystemNo + " / " + h.GetMaxVal("VNIC_SYSTEM_NO") + "(Max)";
				dgv.Rows[RowIdx_HVM_HbaLoginTO].Cells[4].Value = losinTimeOut;
				dgv.Rows[RowIdx_HVM_HbaLoginDT].Cells[4].Value = loginDelayTime; 
				dgv.Rows[RowIdx_HVM_HbaLogoutDT].Cells[4].Value = logoutDelayTime;
				dgv.Rows[RowIdx_HVM_HbaCmdRetryCnt].Cells[4].Value = retryCount;
				dgv.Rows[RowIdx_HVM_HbaCmdRetryInterval].Cells[4].Value = retryInterval;
				dgv.Rows[RowIdx_HVM_VramTransfer].Cells[4].Value = vramTransferEnable;
				dgv.Rows[RowIdx_HVM_SafeMode].Cells[4].Value = h.SafeMode;
				dgv.Rows[RowIdx_CPU_PhyCpuCnt].Cells[4].Value = h.GetPhyCpuCount();
				dgv.Rows[RowIdx_CPU_Frequency].Cells[4].Value = h.GetCpuFreq().ToString();
				dgv.Rows[RowIdx_CPU_SMT].Cells[4].Value = SMT;
				dgv.Rows[RowIdx_LPAR_LogCPUID_00000000].Cells[4].Value = CPUIDs[0];
				dgv.Rows[RowIdx_LPAR_LogCPUID_00000001].Cells[4].Value = CPUIDs[1];
				dgv.Rows[RowIdx_LPAR_LogCPUID_80000000].Cells[4].Value = CPUIDs[2];
				dgv.Rows[RowIdx_LPAR_LogCPUID_80000001].Cells[4].Value = CPUIDs[3];
				dgv.Rows[RowIdx_DEV_VNicType].Cells[4].Value = "-";

				string vc = "";
				if (h.ListVComAss != null)
				{
					foreach (CVComAssignData va in h.ListVComAss)
					{
						// Only assignments with LparNo -1 are listed, so numbers 0 and 2 give
						// "0;2;". A null list or no match shows MSG_CELL_NONE.
						if (va.LparNo == -1)
							vc = vc + va.VComNo + ";";
					}
				}
				if (string.IsNullOrEmpty(vc))
					vc = MSG_CELL_NONE;

				dgv.Rows[RowIdx_DEV_VCom].Cells[4].Value = vc;

				string ua = "";
				if (h.ListPUsb != null)
				{
					foreach (CPhyUSBData pu in h.ListPUsb)
					{
						// Every physical USB device is listed by PCI number, with the same ";"
						// format and fallback as the VCom row.
						ua = ua + pu.PciNo + ";";
					}
				}
				if (string.IsNullOrEmpty(ua))
					ua = MSG_CELL_NONE;
				dgv.Rows[RowIdx_DEV_UsbAttach].Cells[4].Value = ua;
				dgv.Rows[RowIdx_DEV_UsbSchMod].Cells[4].Value = "-";

				// With details disabled, these five status rows are not written and keep whatever
				// they showed before.
				if (l.MigraStatusDetail.isEnabled)
				{
					dgv.Rows[RowIdx_MGSTS_MainStat].Cells[4].Value = l.MigraStatusDetail.LparMigSta.MigMainStatus;
					dgv.Rows[RowIdx_MGSTS_SubStat].Cells[4].Value = l.MigraStatusDetail.LparMigSta.MigSubStatus;
					dgv.Rows[RowIdx_MGSTS_Method].Cells[4].Value = l.MigraStatusDetail.LparMigSta.MigExecMethod;
					dgv.Rows[RowIdx_MGSTS_SrcDst].Cells[4].Value = l.MigraStatusDetail.LparMigSta.MigSrcDst;
					dgv.Rows[RowIdx_MGSTS_Stage].Cells[4].Value = l.MigraStatusDetail.LparMigSta.MigExecStage;
				}

                // Path rows are written only when IsCMainteSupported is set. A null path leaves
                // all five path values at the placeholder.
                if ( IsCMainteSupported)
                {
                    String path_segid, path_name, path_ipaddress, path_submask, path_vlanid;
                    path_segid = path_name = path_ipaddress = path_submask = path_vlanid = MSG_CELL_NOTAVAIL;

                    if (p != null)
                    {
                        path_name = p.Name == null ? MSG_CELL_NOTAVAIL : p.Name;
                        path_ipaddress = p.IPAddress == null ? MSG_CELL_NOTAVAIL : p.IPAddress;
                        path_submask = p.SubMask == null ? MSG_CELL_NOTAVAIL : p.SubMask;
                        // A null VLAN ID shows the placeholder, while an empty one shows
                        // MSG_CELL_NONE.
                        path_vlanid = p.VLanID == null ? MSG_CELL_NOTAVAIL : (p.VLanID == "" ? MSG_CELL_NONE : p.VLanID);

                        // A management path needs no NIC lookup. Other paths show the segment ID
                        // of the physical NIC port at the path's PCI segment, bus, device and
                        // function, or the placeholder if no port matches.
                        if (p.isManagePath)
                        {
                            path_segid = "Manage Path";
                        }
                        else
                        {
                            CPhyNicPortData nic = h.GetPhyNicPort(p.PCI_Seg, p.PCI_Bus, p.PCI_Dev, p.PCI_Fnc);
                            path_segid = nic == null ? MSG_CELL_NOTAVAIL : nic.SegId;
                        }
                    }



                    dgv.Rows[RowIdx_PATH_Name].Cells[4].Value = path_name;
                    dgv.Rows[RowIdx_PATH_Interface].Cells[4].Value = path_segid;
                    dgv.Rows[RowIdx_PATH_IPAddress].Cells[4].Value = path_ipaddress;
                    dgv.Rows[RowIdx_PATH_SubMask].Cells[4].Value = path_submask;
                    dgv.Rows[RowIdx_PATH_VLANID].Cells[4].Value = path_vlanid;


                    // The security mode level row is written under the same IsCMainteSupported
                    // condition as the path rows.
                    dgv.Rows[RowIdx_PATH_SecModeLevel].Cells[4].Value = secModeLevel;
                }

			}
		}


		#region Event Handlers

        #region GUI Check Event Handlers
        private void chkError_CheckedChanged(object sender, EventArgs e)
        {
            // Each row's result is tagged in column 1. Rows with this result's tag are shown or
            // hidden in all three grids, then titles and the master checkbox are refreshed. Titles
            // are redrawn after the visibility change so they land on rows that are now visible.
            // The four handlers that follow repeat these steps for their own result key.
            dgvConfig2.VisibleRowDataGridViewTag<string>(1, KEY_IMAGESINDEX_RESULT_ERR, chkError.Checked);
            dgvHBA2.VisibleRowDataGridViewTag<string>(1, KEY_IMAGESINDEX_RESULT_ERR, chkError.Checked);
            dgvNIC2.VisibleRowDataGridViewTag<string>(1, KEY_IMAGESINDEX_RESULT_ERR, chkError.Checked);
            RedrawGridTitle();
            SetCheckAll();
        }
		private void chkWarning_CheckedChanged(object sender, EventArgs e)
        {
            dgvConfig2.VisibleRowDataGridViewTag<string>(1, KEY_IMAGESINDEX_RESULT_WRN, chkWarning.Checked);
            dgvHBA2.VisibleRowDataGridViewTag<string>(1, KEY_IMAGESINDEX_RESULT_WRN, chkWarning.Checked);
            dgvNIC2.VisibleRowDataGridViewTag<string>(1, KEY_IMAGESINDEX_RESULT_WRN, chkWarning.Checked);
            RedrawGridTitle();
            SetCheckAll();
        }
		private void chkOK_CheckedChanged(object sender, EventArgs e)
        {
            dgvConfig2.VisibleRowDataGridViewTag<string>(1, KEY_IMAGESINDEX_RESULT_OK, chkOK.Checked);
            dgvHBA2.VisibleRowDataGridViewTag<string>(1, KEY_IMAGESINDEX_RESULT_OK, chkOK.Checked);
            dgvNIC2.VisibleRowDataGridViewTag<string>(1, KEY_IMAGESINDEX_RESULT_OK, chkOK.Checked);
            RedrawGridTitle();
            SetCheckAll();
		}
		private void chkNone_CheckedChanged(object sender, EventArgs e)
        {
            dgvConfig2.VisibleRowDataGridViewTag<string>(1, KEY_IMAGESINDEX_RESULT_NONE, chkNone.Checked);
            dgvHBA2.VisibleRowDataGridViewTag<string>(1, KEY_IMAGESINDEX_RESULT_NONE, chkNone.Checked);
            dgvNIC2.VisibleRowDataGridViewTag<string>(1, KEY_IMAGESINDEX_RESULT_NONE, chkNone.Checked);
            RedrawGridTitle();
            SetCheckAll();
        }
		private void chkUnknown_CheckedChanged(object sender, EventArgs e)
        {
            dgvConfig2.VisibleRowDataGridViewTag<string>(1, KEY_IMAGESINDEX_RESULT_UNKNOWN, chkUnknown.Checked);
            dgvHBA2.VisibleRowDataGridViewTag<string>(1, KEY_IMAGESINDEX_RESULT_UNKNOWN, chkUnknown.Checked);
            dgvNIC2.VisibleRowDataGridViewTag<string>(1, KEY_IMAGESINDEX_RESULT_UNKNOWN, chkUnknown.Checked);
            RedrawGridTitle();
            SetCheckAll();
        }
		private void chkAll_CheckedChanged(object sender, EventArgs e)
		{
			// Indeterminate reflects a mixed filter state, so it is ignored here rather than
			// overwriting the five filters.
			if (chkAll.CheckState == CheckState.Indeterminate)
				return;

			bool bl;
			if (chkAll.CheckState == CheckState.Checked)
				bl = true;
			else
				bl = false;

			// Setting a child raises its own handler, which applies that filter and calls
			// SetCheckAll. A child already at the value raises nothing.
			chkError.Checked = bl;
			chkWarning.Checked = bl;
			chkOK.Checked = bl;
			chkNone.Checked = bl;
			chkUnknown.Checked = bl;
		}

		void SetCheckAll()
		{
			// IsInSetCheckAll blocks re-entry, because assigning chkAll.CheckState raises
			// chkAll_CheckedChanged, which writes the children and can lead back here.
			if (IsInSetCheckAll)
				return;

			IsInSetCheckAll = true;

			CheckState newState;
            bool bl = chkError.Checked;
			if (bl)
				newState = CheckState.Checked;
			else
				newState = CheckState.Unchecked;

            // All five filters must match chkError for a plain Checked or Unchecked state. For
            // example, Error and OK checked with Warning unchecked gives Indeterminate.
            if (bl != chkNone.Checked)
                newState = CheckState.Indeterminate;
            else if ( bl != chkOK.Checked)
                newState = CheckState.Indeterminate;
            else if (bl != chkUnknown.Checked)
                newState = CheckState.Indeterminate;
            else if (bl != chkWarning.Checked)
                newState = CheckState.Indeterminate;


			if (newState == CheckState.Indeterminate)
			{
				// ３状態設定　（この状態でStateを変更しイベントを発生させると、Checkedイベントが発生できなくなるので注意）
				chkAll.ThreeState = true;
				chkAll.CheckState = newState;
			}
			else
			{
				chkAll.CheckState = newState;
				// ThreeState is switched off once the state has two values again, so later user
				// clicks only toggle between checked and unchecked.
				chkAll.ThreeState = false;
			}

			IsInSetCheckAll = false;
		}

		void RedrawGridTitle()
		{
			int i, s, e;
			string title;

			// Each entry is taken as a section's first row. The section runs to the row before the
			// next entry, or to the last row of dgvConfig2.
			if (this.lstSepRowIdx != null)
			{
				for (i = 0; i < this.lstSepRowIdx.Count; i++)
				{
					s = this.lstSepRowIdx[i];
					if (s >= dgvConfig2.RowCount)
						continue;

					if (i + 1 < this.lstSepRowIdx.Count)
						e = this.lstSepRowIdx[i + 1] - 1;
					else
						e = dgvConfig2.RowCount - 1;

					if (e >= dgvConfig2.RowCount)
						continue;

					// The title is reread from the section's first row each time. That row either
					// gets the title or is hidden and left alone, so it keeps the title across
					// redraws.
					title = dgvConfig2.Rows[s].Cells[0].Value.ToString();

					for (int j = s; j <= e && j < dgvConfig2.RowCount; j++)
					{
						// The first visible row of the section receives the title and each later
						// visible row gets an empty cell. Hidden rows are not changed.
						if (dgvConfig2.Rows[j].Visible)
						{
							dgvConfig2.Rows[j].Cells[0].Value = title;

							title = "";
						}
					}
				}
			}

			// HBA rows form blocks of RowIdx_Hba_MAX rows after row 0. For example, 25 rows with a
			// block size of 8 give 3 blocks: rows 1-8, 9-16 and 17-24. Leftover rows past the last
			// full block are not retitled.
			int cnt = (dgvHBA2.RowCount - 1) / this.RowIdx_Hba_MAX;
			for (int c = 0; c < cnt; c++)
			{
				s = this.RowIdx_Hba_MAX * c + 1;
				if (s >= dgvHBA2.RowCount)
					continue;

				e = s + this.RowIdx_Hba_MAX - 1;
				if (e >= dgvHBA2.RowCount)
					continue;

				title = dgvHBA2.Rows[s].Cells[0].Value.ToString();

				for (int j = s; j <= e && j < dgvHBA2.RowCount; j++)
				{
					if (dgvHBA2.Rows[j].Visible)
					{
						dgvHBA2.Rows[j].Cells[0].Value = title;

						title = "";
					}
				}
			}

			 // The NIC grid is retitled the same way, using RowIdx_Nic_MAX as the block size.
			 cnt = (dgvNIC2.RowCount - 1) / this.RowIdx_Nic_MAX;
			for (int c = 0; c < cnt; c++)
			{
				s = this.RowIdx_Nic_MAX * c + 1;
				if (s >= dgvNIC2.RowCount)
					continue;

				e = s + this.RowIdx_Nic_MAX - 1;
				if (e >= dgvNIC2.RowCount)
					continue;

				title = dgvNIC2.Rows[s].Cells[0].Value.ToString();

				for (int j = s; j <= e && j < dgvNIC2.RowCount; j++)
				{
					if (dgvNIC2.Rows[j].Visible)
					{
						dgvNIC2.Rows[j].Cells[0].Value = title;

						title = "";
					}
				}
			}
		}
		#endregion

		#region GUI Expand Event Handlers

		private void picBoxForExpand_Click(object sender, EventArgs e)
		{
			// Only PictureBox senders are handled.
			PictureBox pb = sender as PictureBox;
			if (pb == null)
				return;

			// A second click on the icon of the pane already enlarged restores the saved distances
			// and clears the expanded state.
			if (this.ExpandSplitterName == pb.Name)
			{
				this.Splitter.SplitterDistance = mSplitterDistance1;
				this.Splitter2.SplitterDistance = mSplitterDistance2;
				this.ExpandSplitterName = "";
				return;
			}

			// Distances are saved only from the normal layout. Moving straight from one enlarged
			// pane to another therefore still restores the original layout later.
			if (this.ExpandSplitterName == "")
			{
				mSplitterDistance1 = this.Splitter.SplitterDistance;
				mSplitterDistance2 = this.Splitter2.SplitterDistance;
			}

			if (pb.Name == picBoxConfig.Name)
			{
				// The config pane takes most of the height. The lower splitter is set just past
				// the HBA grid's Top offset, so the HBA pane shrinks to the area above its grid.
				this.Splitter.SplitterDistance = this.Splitter.Height - (this.dgvConfig.Top + this.dgvHBA2.Top + this.dgvNIC2.Top + this.Splitter.SplitterWidth);
				this.Splitter2.SplitterDistance = this.dgvHBA2.Top + this.Splitter2.SplitterWidth + 3;
			}
			else if (pb.Name == picBoxHba.Name)
			{
				// The top splitter shrinks the config pane to the area above its grid. The HBA
				// pane fills the lower splitter, leaving only the NIC pane's area above its grid.
				this.Splitter.SplitterDistance = this.dgvConfig.Top + this.Splitter.SplitterWidth;
				this.Splitter2.SplitterDistance = this.Splitter2.Height - (this.dgvNIC2.Top + this.Splitter2.SplitterWidth + 3);
			}
			else if (pb.Name == picBoxNic.Name)
			{
				// Both splitters shrink to the area above the config and HBA grids, leaving the
				// rest to the NIC pane.
				this.Splitter.SplitterDistance = this.dgvConfig.Top + this.Splitter.SplitterWidth;
				this.Splitter2.SplitterDistance = this.dgvHBA2.Top + this.Splitter2.SplitterWidth;
			}

			// Records which pane is enlarged; the next click compares against this name.
			this.ExpandSplitterName = pb.Name;
		}
		#endregion

		#endregion

    }
}
