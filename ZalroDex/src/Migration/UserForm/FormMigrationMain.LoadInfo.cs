/*
 * Fills the migration form's source and destination panels from HVM, LPAR and chassis data. Each
 * Load method writes values into the Value column of the dgvSrcInfo or dgvDstInfo grid, picking
 * the row by casting an enum member to an index. When passed null, it resets each of those cells
 * to its DefaultNewRowValue instead. For an HVM, it also fills a migration-path combo box and a
 * dictionary that maps each combo label back to its CMigraPathData. Loading the source LPAR,
 * destination HVM or destination LPAR updates SrcLparObjID or DstLparObjID and then refreshes the
 * config window when it is open and visible.
 */
using System;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.UserForm;
using System.Net;
using System.Windows.Forms;
using ZalroDex.Migration.Common;
using ZalroDex.Common;

namespace ZalroDex.Migration.UserForm
{
	/// <summary>
	/// "ManagementServerViewの画面" を生成するクラスです。
	/// </summary>
	public partial class FormMigrationMain : Form
	{
		/// <summary>
		/// ソースのCHvmData情報を表示エリアに反映します。
		/// </summary>
		/// <param name="HvmDat">ソースのCHvmData情報を参照します。</param>
		private void LoadSourceHVMInfo(CHvmData HvmDat)
		{
			// A null HVM takes the else branch, which puts every HVM cell back to its default so
			// no values from a previously selected HVM remain on screen.
			if (HvmDat != null)
            {
                // The row comes from enumHVMInfo and the column from enumDgvView.Value, so the
                // grid's rows must exist in the enum's order for each value to land beside the
                // right label.
                this.dgvSrcInfo.Rows[(int)enumHVMInfo.HvmID].Cells[(int)enumDgvView.Value].Value = HvmDat.HvmID;
                this.dgvSrcInfo.Rows[(int)enumHVMInfo.HvmIP].Cells[(int)enumDgvView.Value].Value = HvmDat.HvmIP;
                this.dgvSrcInfo.Rows[(int)enumHVMInfo.HvmName].Cells[(int)enumDgvView.Value].Value = HvmDat.ProductName;
                this.dgvSrcInfo.Rows[(int)enumHVMInfo.TotalCpu].Cells[(int)enumDgvView.Value].Value = HvmDat.TotalCpu;
                this.dgvSrcInfo.Rows[(int)enumHVMInfo.TotalMem].Cells[(int)enumDgvView.Value].Value = HvmDat.TotalMem;
                this.dgvSrcInfo.Rows[(int)enumHVMInfo.RemainMem].Cells[(int)enumDgvView.Value].Value = HvmDat.RemainMem;
                this.dgvSrcInfo.Rows[(int)enumHVMInfo.OperatingMode].Cells[(int)enumDgvView.Value].Value = HvmDat.OperatingModeNow;
                //--used for migration

                MmsManegedBladeInfo procData = this.m_MMSInfo.SearchBladeInfo(HvmDat.HvmIP);

                // The version is read from the blade record found by this HVM's IP; when no blade
                // matches, the cell is reset so an earlier HVM's version is not left behind.
                if (procData != null)
                {
					this.dgvSrcInfo.Rows[(int)enumHVMInfo.vShield_Version].Cells[(int)enumDgvView.Value].Value = procData.MigraVerInfo.Version;
                }
				else
				{
					this.dgvSrcInfo.Rows[(int)enumHVMInfo.vShield_Version].Cells[(int)enumDgvView.Value].Value
						= this.dgvSrcInfo.Rows[(int)enumHVMInfo.vShield_Version].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
				}

				//SourceのパスIDをコンボボックスに表示する。
				this.dgvMPSrc.Rows.Clear();
				// The combo items and mdicMPCmbSrc are cleared together before refilling, because
				// the dictionary is keyed by the exact label text shown in the combo and the two
				// must describe the same set of paths.
				this.cmbMPSrc.Items.Clear();
				this.mdicMPCmbSrc.Clear();
				// With no path list, the combo and dictionary stay empty after the clearing above.
				if (HvmDat.ListMigraPath != null)
				{
					// Stays empty when no path's PathID equals the HVM's MigraPath, and that empty
					// string is then what SaftySelect receives.
					string sSelcet = "";
					this.cmbMPSrc.Text = "";
					foreach (CMigraPathData MPdata in HvmDat.ListMigraPath)
					{
						// The physical NIC port is looked up by the path's PCI segment, bus,
						// device and function; when none matches, "-" stands in for its SegId in
						// the label.
						CPhyNicPortData PhyNicPort = HvmDat.GetPhyNicPort(MPdata.PCI_Seg, MPdata.PCI_Bus, MPdata.PCI_Dev, MPdata.PCI_Fnc);
						// Example: Name "mp0", no matching port and an empty VLanID give "mp0 : -
						// : " followed by the IPAddress and then " : VLANID -".
						string MP_Data = MPdata.Name + " : " + (PhyNicPort != null ? PhyNicPort.SegId : "-") + " : " + MPdata.IPAddress + " : VLANID " + (!string.IsNullOrEmpty(MPdata.VLanID) ? MPdata.VLanID : "-");

						//--HVMのMigration path IDと一致するのなら選択状態にする。
						if (HvmDat.MigraPath == MPdata.PathID)
						{
							// If several paths share the HVM's MigraPath ID, the last one in the
							// list is the label that gets selected.
							sSelcet = MP_Data;
						}

						//--Cmbo boxにもセットしておく
						ComboBoxExtender.SaftyAdd(this.cmbMPSrc, MP_Data);
						// Two paths that produce the same label map to the first path's data,
						// because later duplicates are not added to the dictionary.
						if (!this.mdicMPCmbSrc.ContainsKey(MP_Data))
						{
							this.mdicMPCmbSrc.Add(MP_Data, MPdata);
						}
					}

					// Selection runs after the loop so that the chosen label is already among the
					// combo items.
					ComboBoxExtender.SaftySelect(this.cmbMPSrc, sSelcet);
				}
            }
            else
            {
                // Each cell receives its own DefaultNewRowValue, so the grid's default formatting
                // decides what an empty row looks like.
                this.dgvSrcInfo.Rows[(int)enumHVMInfo.HvmID].Cells[(int)enumDgvView.Value].Value
					= this.dgvSrcInfo.Rows[(int)enumHVMInfo.HvmID].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
                this.dgvSrcInfo.Rows[(int)enumHVMInfo.HvmIP].Cells[(int)enumDgvView.Value].Value
					= this.dgvSrcInfo.Rows[(int)enumHVMInfo.HvmIP].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
                this.dgvSrcInfo.Rows[(int)enumHVMInfo.HvmName].Cells[(int)enumDgvView.Value].Value
					= this.dgvSrcInfo.Rows[(int)enumHVMInfo.HvmName].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
                this.dgvSrcInfo.Rows[(int)enumHVMInfo.TotalCpu].Cells[(int)enumDgvView.Value].Value
					= this.dgvSrcInfo.Rows[(int)enumHVMInfo.TotalCpu].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
                this.dgvSrcInfo.Rows[(int)enumHVMInfo.TotalMem].Cells[(int)enumDgvView.Value].Value
					= this.dgvSrcInfo.Rows[(int)enumHVMInfo.TotalMem].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
                this.dgvSrcInfo.Rows[(int)enumHVMInfo.RemainMem].Cells[(int)enumDgvView.Value].Value
					= this.dgvSrcInfo.Rows[(int)enumHVMInfo.RemainMem].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
                //--used for migration
                this.dgvSrcInfo.Rows[(int)enumHVMInfo.vShield_Version].Cells[(int)enumDgvView.Value].Value
					= this.dgvSrcInfo.Rows[(int)enumHVMInfo.vShield_Version].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
				this.dgvSrcInfo.Rows[(int)enumHVMInfo.OperatingMode].Cells[(int)enumDgvView.Value].Value
					= this.dgvSrcInfo.Rows[(int)enumHVMInfo.OperatingMode].Cells[(int)enumDgvView.Value].DefaultNewRowValue;

				// Besides the info cells, the source path grid, combo items, combo text and label
				// map are all emptied, leaving no path selectable for a missing source HVM.
				this.dgvMPSrc.Rows.Clear();
				this.cmbMPSrc.Items.Clear();
				this.cmbMPSrc.Text = "";
				this.mdicMPCmbSrc.Clear();
			}
		}

		/// <summary>
		/// ソースのCLparData情報の表示エリアをクリアします。
		/// </summary>
		/// <param name="LparDat">ソースのCLparData情報。</param>
		private void LoadSourceLPARInfo(CLparData LparDat)
		{
			// Delegates to the three-argument overload with null data and Unknown status, which
			// takes its reset branch and clears the source LPAR rows, SrcLparObjID and the
			// selected-LPAR text.
			this.LoadSourceLPARInfo(null, FormMigrationMain.MigrationLPARStatus.Unknown, null);
		}

		/// <summary>
		/// ソースのLPAR論理パーティション識別情報と、
		/// ソースのProcGroup処理グループを表示エリアに反映します。
		/// </summary>
		/// <param name="LparDat">ソースのLPAR論理パーティション識別情報</param>
		/// <param name="Status">ソースのLPARの移行状態</param>
		/// <param name="ProcGrp">ソースのProcGroup処理グループ</param>
		private void LoadSourceLPARInfo(CLparData LparDat, MigrationLPARStatus Status, CProcGroupData ProcGrp)
		{
			// When LparDat is non-null, ProcGrp is dereferenced for its GroupName, so callers pass
			// a processor group together with any LPAR.
			if (LparDat != null)
			{
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.LparNo].Cells[(int)enumDgvView.Value].Value = LparDat.LparNo;
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.Name].Cells[(int)enumDgvView.Value].Value = LparDat.Name;
				// The status text combines the migration-level Status with the LPAR's own Status
				// through GetMigrationLPARStatusDiplayMessage.
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.Status].Cells[(int)enumDgvView.Value].Value = GetMigrationLPARStatusDiplayMessage(Status, LparDat.Status);
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.ProcGroupNo].Cells[(int)enumDgvView.Value].Value = LparDat.ProcGroupNo;
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.ProcGroupName].Cells[(int)enumDgvView.Value].Value = ProcGrp.GroupName;
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.DedCPU].Cells[(int)enumDgvView.Value].Value = LparDat.DedCPU;
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.ShrCPU].Cells[(int)enumDgvView.Value].Value = LparDat.ShrCPU;
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.MemSize].Cells[(int)enumDgvView.Value].Value = LparDat.MemSize;
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.OsType].Cells[(int)enumDgvView.Value].Value = LparDat.OsType.ToString();
				//--used for migration
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.IPAddress].Cells[(int)enumDgvView.Value].Value = LparDat.IPAddress;
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.UserID].Cells[(int)enumDgvView.Value].Value = LparDat.UserID;

				// SrcLparObjID records which LPAR is the source; the reset branch sets it to "" to
				// mean none is selected.
				this.SrcLparObjID = LparDat.ID;
				// Example: LparNo 3 with Name "web" shows "#3 : web", and the tooltip below
				// repeats that text after "Selected Source LPAR is ".
				this.txtSelectedLPARSrc.Text = "#" + LparDat.LparNo.ToString() + " : " + LparDat.Name.ToString();

				this.toolTipCmn.SetToolTip(this.txtSelectedLPARSrc, "Selected Source LPAR is " + this.txtSelectedLPARSrc.Text);
			}
			else
			{
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.LparNo].Cells[(int)enumDgvView.Value].Value
					= this.dgvSrcInfo.Rows[(int)enumLPARInfo.LparNo].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.Name].Cells[(int)enumDgvView.Value].Value
					= this.dgvSrcInfo.Rows[(int)enumLPARInfo.Name].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.Status].Cells[(int)enumDgvView.Value].Value
					= this.dgvSrcInfo.Rows[(int)enumLPARInfo.Status].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.ProcGroupNo].Cells[(int)enumDgvView.Value].Value
					= this.dgvSrcInfo.Rows[(int)enumLPARInfo.ProcGroupNo].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.ProcGroupName].Cells[(int)enumDgvView.Value].Value
					= this.dgvSrcInfo.Rows[(int)enumLPARInfo.ProcGroupName].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.DedCPU].Cells[(int)enumDgvView.Value].Value
					= this.dgvSrcInfo.Rows[(int)enumLPARInfo.DedCPU].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.ShrCPU].Cells[(int)enumDgvView.Value].Value
					= this.dgvSrcInfo.Rows[(int)enumLPARInfo.ShrCPU].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.MemSize].Cells[(int)enumDgvView.Value].Value
					= this.dgvSrcInfo.Rows[(int)enumLPARInfo.MemSize].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.OsType].Cells[(int)enumDgvView.Value].Value
					= this.dgvSrcInfo.Rows[(int)enumLPARInfo.OsType].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
				//--used for migration
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.IPAddress].Cells[(int)enumDgvView.Value].Value
					= this.dgvSrcInfo.Rows[(int)enumLPARInfo.IPAddress].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
				this.dgvSrcInfo.Rows[(int)enumLPARInfo.UserID].Cells[(int)enumDgvView.Value].Value
					= this.dgvSrcInfo.Rows[(int)enumLPARInfo.UserID].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
				// An empty ID, "-" in the text box and a "not selected" tooltip together mark the
				// absence of a source LPAR.
				this.SrcLparObjID = "";
				this.txtSelectedLPARSrc.Text = "-";
				this.toolTipCmn.SetToolTip(this.txtSelectedLPARSrc, "Source LPAR is not selected");
			}

			// The config window is refreshed only when it exists, is not disposed and is visible,
			// so a closed or hidden window is not touched.
			if (this.fmConfig != null && !this.fmConfig.IsDisposed && this.fmConfig.Visible)
			{
				this.fmConfigUpdate();
			}
		}
		/// <summary>
		/// ソースのLPAR論理パーティション識別情報を表示エリアに反映します。
		/// </summary>
		/// <param name="LparDat">ソースのLPAR論理パーティション識別情報を参照します。</param>
		private void LoadGuestOSInfo(CLparData LparDat)
		{
			//--used for migration
			if (LparDat != null)
			{
				// Fills the guest OS connection fields (IP, user, forced-shutdown flag, password,
				// OS type) from the LPAR's stored settings.
				this.txtIP.Text = LparDat.IPAddress.ToString();
				this.txtUserID.Text = LparDat.UserID.ToString();
				this.chkForced.Checked = LparDat.FShutdown;
				// An empty stored password is shown as empty instead of being passed to the
				// TripleDES Decrypt helper.
				if (LparDat.Password.ToString() != "")
				{
					//--Decript
					this.txtPassword.Text = ZalroDex.Common.Sequrity.VirtSecurityTripleDES.Decrypt(LparDat.Password.ToString());
				}
				else
				{
					this.txtPassword.Text = "";
				}
				// Only Windows and Linux have combo text; any other OsType clears the selection
				// with index -1.
				if (LparDat.OsType == OsTypeId.OS_WINDOWS)
				{
					this.cmbOSType.Text = "Windows";
				}
				else if (LparDat.OsType == OsTypeId.OS_LINUX)
				{
					this.cmbOSType.Text = "Linux";
				}
				else
				{
					this.cmbOSType.SelectedIndex = -1;
				}
			}
			else
			{
				// A null LPAR empties every guest OS field and unchecks forced shutdown.
				this.txtIP.Text = "";
				this.txtUserID.Text = "";
				this.chkForced.Checked = false;
				this.txtPassword.Text = "";

				this.cmbOSType.SelectedIndex = -1;
			}
			//--used for migration
		}

		/// <summary>
		/// 選択した移行先の筐体を表示エリアに反映します。
		/// CChassisData に初期値の設定はありません。
		/// </summary>
		/// <param name="ChassisDat">選択した移行先の筐体を参照します。</param>
		private void LoadDestinationChassisInfo(CChassisData ChassisDat)
		{
			// The chassis fills just two rows, its name and its type as text; null puts both back
			// to their defaults.
			if (ChassisDat != null)
			{
				this.dgvDstInfo.Rows[(int)enumChassisInfo.ChassisNo].Cells[(int)enumDgvView.Value].Value = ChassisDat.Name;
				this.dgvDstInfo.Rows[(int)enumChassisInfo.ChassisType].Cells[(int)enumDgvView.Value].Value = ChassisDat.Type.ToString();
			}
			else
			{
				this.dgvDstInfo.Rows[(int)enumChassisInfo.ChassisNo].Cells[(int)enumDgvView.Value].Value
					= this.dgvDstInfo.Rows[(int)enumChassisInfo.ChassisNo].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
				this.dgvDstInfo.Rows[(int)enumChassisInfo.ChassisType].Cells[(int)enumDgvView.Value].Value
					= this.dgvDstInfo.Rows[(int)enumChassisInfo.ChassisType].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
			}
		}

		/// <summary>
		/// 選択した移行先の筐体のCHvmData情報を表示エリアに反映します。
		/// </summary>
		private void LoadDestinationHVMInfo(CHvmData HvmDat)
		{
			if (HvmDat != null)
            {
                // DstLparObjID is set from the HVM's ID here, and LoadDestinationLPARInfo also
                // writes this field, with the LPAR's ID or "".
                this.DstLparObjID = HvmDat.ID;
                this.dgvDstInfo.Rows[(int)enumHVMInfo.HvmID].Cells[(int)enumDgvView.Value].Value = HvmDat.HvmID;
                this.dgvDstInfo.Rows[(int)enumHVMInfo.HvmIP].Cells[(int)enumDgvView.Value].Value = HvmDat.HvmIP;
                this.dgvDstInfo.Rows[(int)enumHVMInfo.HvmName].Cells[(int)enumDgvView.Value].Value = HvmDat.ProductName;
                this.dgvDstInfo.Rows[(int)enumHVMInfo.TotalCpu].Cells[(int)enumDgvView.Value].Value = HvmDat.TotalCpu;
                this.dgvDstInfo.Rows[(int)enumHVMInfo.TotalMem].Cells[(int)enumDgvView.Value].Value = HvmDat.TotalMem;
                this.dgvDstInfo.Rows[(int)enumHVMInfo.RemainMem].Cells[(int)enumDgvView.Value].Value = HvmDat.RemainMem;
                this.dgvDstInfo.Rows[(int)enumHVMInfo.OperatingMode].Cells[(int)enumDgvView.Value].Value = HvmDat.OperatingModeNow;

                //--used for migration
				MmsManegedBladeInfo procData = this.m_MMSInfo.SearchBladeInfo(HvmDat.HvmIP);

                // As on the source side, the version comes from the blade record matched by HVM
                // IP, with a reset when none matches.
                if (procData != null) 
                {
                    this.dgvDstInfo.Rows[(int)enumHVMInfo.vShield_Version].Cells[(int)enumDgvView.Value].Value = procData.MigraVerInfo.Version;
                }
				else
				{
					this.dgvDstInfo.Rows[(int)enumHVMInfo.vShield_Version].Cells[(int)enumDgvView.Value].Value
						= this.dgvDstInfo.Rows[(int)enumHVMInfo.vShield_Version].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
				}

                //Distinationのパスidをコンボボックスに表示する。
				this.cmbMPDst.Items.Clear();
				// Combo items and mdicMPCmbDst are cleared together because the dictionary is
				// keyed by the combo's label text.
				this.mdicMPCmbDst.Clear();
				if (HvmDat.ListMigraPath != null)
				{

					string sSelect = "";
					this.cmbMPDst.Text = "";
					foreach (CMigraPathData MPdata in HvmDat.ListMigraPath)
					{
						CPhyNicPortData PhyNicPort = HvmDat.GetPhyNicPort(MPdata.PCI_Seg, MPdata.PCI_Bus, MPdata.PCI_Dev, MPdata.PCI_Fnc);
						// Labels use the same "Name : SegId : IPAddress : VLANID id" format as the
						// source side, with "-" for a missing port or empty VLAN ID.
						string MP_Data = MPdata.Name + " : " + (PhyNicPort != null ? PhyNicPort.SegId : "-") + " : " + MPdata.IPAddress + " : VLANID " + (!string.IsNullOrEmpty(MPdata.VLanID) ? MPdata.VLanID : "-");

                        //--HVMのMigration path IDと一致するのなら選択状態にする。
						if (HvmDat.MigraPath == MPdata.PathID)
						{
							// The last path whose PathID equals the HVM's MigraPath wins; with no
							// match, an empty string is passed to SaftySelect.
							sSelect = MP_Data;
						}

						ComboBoxExtender.SaftyAdd(this.cmbMPDst, MP_Data);
						// Duplicate labels keep the first path's data in the map.
						if (!this.mdicMPCmbDst.ContainsKey(MP_Data))
						{
							this.mdicMPCmbDst.Add(MP_Data, MPdata);
						}
					}

					// Runs after every label has been added, so the chosen label is already in the
					// combo.
					ComboBoxExtender.SaftySelect(this.cmbMPDst, sSelect);

				}
				//--used for migration



            }
            else
            {
                this.dgvDstInfo.Rows[(int)enumHVMInfo.HvmID].Cells[(int)enumDgvView.Value].Value
					= this.dgvDstInfo.Rows[(int)enumHVMInfo.HvmID].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
                this.dgvDstInfo.Rows[(int)enumHVMInfo.HvmIP].Cells[(int)enumDgvView.Value].Value
					= this.dgvDstInfo.Rows[(int)enumHVMInfo.HvmIP].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
                this.dgvDstInfo.Rows[(int)enumHVMInfo.HvmName].Cells[(int)enumDgvView.Value].Value
					= this.dgvDstInfo.Rows[(int)enumHVMInfo.HvmName].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
                this.dgvDstInfo.Rows[(int)enumHVMInfo.TotalCpu].Cells[(int)enumDgvView.Value].Value
					= this.dgvDstInfo.Rows[(int)enumHVMInfo.TotalCpu].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
                this.dgvDstInfo.Rows[(int)enumHVMInfo.TotalMem].Cells[(int)enumDgvView.Value].Value 
					= this.dgvDstInfo.Rows[(int)enumHVMInfo.TotalMem].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
                this.dgvDstInfo.Rows[(int)enumHVMInfo.RemainMem].Cells[(int)enumDgvView.Value].Value 
					= this.dgvDstInfo.Rows[(int)enumHVMInfo.RemainMem].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
                //--used for migration
                this.dgvDstInfo.Rows[(int)enumHVMInfo.vShield_Version].Cells[(int)enumDgvView.Value].Value 
					= this.dgvDstInfo.Rows[(int)enumHVMInfo.vShield_Version].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
				this.dgvDstInfo.Rows[(int)enumHVMInfo.OperatingMode].Cells[(int)enumDgvView.Value].Value
					= this.dgvDstInfo.Rows[(int)enumHVMInfo.OperatingMode].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
                // Besides the grid cells, a missing destination HVM also empties the
                // processor-group text and its tooltip and hides lblDstProcGrpSelect.
                this.txtDstProcGrp.Text = "";
				this.toolTipCmn.SetToolTip(this.txtDstProcGrp, "");
				this.lblDstProcGrpSelect.Visible = false;

				//Destinationのパス情報をクリアしておく
				this.cmbMPDst.Items.Clear();
				// Text is reset as well as Items, because clearing Items alone need not clear the
				// text shown in the combo's edit area.
				this.cmbMPDst.Text = "";
				this.mdicMPCmbDst.Clear();
            }

            // Same guard as for the source LPAR: refresh the config window only while it is open
            // and visible.
            if (this.fmConfig != null && !this.fmConfig.IsDisposed && this.fmConfig.Visible)
            {
                this.fmConfigUpdate();
            }
        }

		/// <summary>
		/// 選択した移行先のLPAR論理パーティション情報を表示エリアに反映します。
		/// </summary>
		/// <param name="LparDat">選択した移行先のLPAR論理パーティション情報を参照します。</param>
		private void LoadDestinationLPARInfo(CLparData LparDat)
		{
			if (LparDat != null)
			{
				// Overwrites any ID that LoadDestinationHVMInfo stored in DstLparObjID.
				this.DstLparObjID = LparDat.ID;
				this.dgvDstInfo.Rows[(int)enumLPARInfo.LparNo].Cells[(int)enumDgvView.Value].Value = LparDat.LparNo;
				//--used for migration
				this.txtSelectedLPARDst.Text = "#" + LparDat.LparNo.ToString();

				// Unlike the source, only the number is shown; for example, LparNo 5 displays
				// "#5", and the tooltip repeats it.
				this.toolTipCmn.SetToolTip(this.txtSelectedLPARDst, "Selected destination LPAR is " + this.txtSelectedLPARDst.Text);
			}
			else
			{
				//--used for migration
				this.DstLparObjID = "";
				// Only the LparNo row is reset here, since that is the only destination LPAR row
				// this method fills.
				this.dgvDstInfo.Rows[(int)enumLPARInfo.LparNo].Cells[(int)enumDgvView.Value].Value = this.dgvDstInfo.Rows[(int)enumLPARInfo.LparNo].Cells[(int)enumDgvView.Value].DefaultNewRowValue;
				this.txtSelectedLPARDst.Text = "-";
				//--used for migration
				this.toolTipCmn.SetToolTip(this.txtSelectedLPARDst, "Destination LPAR is not selected");
			}

			// After the destination LPAR changes, an open and visible config window is refreshed
			// to show the new choice.
			if (this.fmConfig != null && !this.fmConfig.IsDisposed && this.fmConfig.Visible)
			{
				this.fmConfigUpdate();
			}
		}
	}
}
