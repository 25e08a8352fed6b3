/*
 * Drives the detail panels of the EFI boot settings screen and builds the data to commit. When a
 * cell in the iSCSI grid is selected, a one-row CHAP or DHCP detail grid is shown. Its columns are
 * hidden according to that row's CHAP type or DHCP mode, and it is filled from the current and
 * back records at the same row index. Two helpers copy back records into the BackGrid of the FC
 * and iSCSI detail grids. MakeCommitData reads the iSCSI, FC, boot order and excluded grids into
 * the shared records and attaches the built boot list to the selected LPAR, reporting any
 * exception as INVALID_DATA.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Common.Controls;
using ZalroDex.Configuration;
using ZalroDex.Viewer;
using ZalroDex.Viewer.Common;

namespace ZalroDex.LparConf.HVM_Screen
{
	public partial class EfiBootSetting : ConfigCommonUC
	{
		/// <summary>
		/// Viewer Detail iSCSIの表示切替
		/// </summary>
		private void detailSettingiSCSIViewChange()
		{
			// The three guards leave the detail grids as they are in three cases: there is no
			// iSCSI data, radioButton2 (the same mode in which MakeCommitData reads the iSCSI
			// grid) is not selected, or no cell is selected.
			if((dctiSCSIData.Count == 0))
			{
				return;
			}

			if(radioButton2.Checked == false)
			{
				return;
			}

			//選んでるセルをゲット
			DataGridViewCell CurrentCell = dgvdiSCSIEnable.CurrentCell;
			if((CurrentCell == null))
			{
				return;
			}

			// The FC detail grids are hidden first, so only one of the iSCSI detail grids below is
			// left visible.
			dgvdDetailFunc.Visible = false;
			dgvdDetailDevice.Visible = false;

			int optCol = CurrentCell.ColumnIndex;
			int optRow = CurrentCell.RowIndex;

			// Both dictionaries are keyed by grid row index, so row N of dgvdiSCSIEnable reads
			// entry N of each; a missing key throws KeyNotFoundException.
			CiSCSIData curiSCSIData = dctiSCSIData[optRow];
			CiSCSIData backiSCSIData = dctiSCSIBackData[optRow];
			// Only a selection in the CHAP type column shows the CHAP grid; a selection in any
			// other column of the row shows the DHCP detail grid.
			if(optCol == ClmId_CHAPType)
			{
				dgvdDHCPDetail.Visible = false;
				dgvdCHAPDetail.Visible = true;

				toolStripLabel3.Text = "CHAP Detail Setting";
				// The type is read from the grid cell of the same row, not from
				// curiSCSIData.CHAPType, so a change made in the grid but not yet committed
				// already decides which columns show.
				string chaptype = dgvdiSCSIEnable[ClmId_CHAPType,optRow].Value.ToString();
				// Anything other than the exact strings "None" and "Oneway" falls to the last
				// branch and shows all four columns, including the reverse name and secret.
				if(chaptype == "None")
				{
					dgvdCHAPDetail.Columns[ClmId_CHAPName].Visible = false;
					dgvdCHAPDetail.Columns[ClmId_CHAPSecret].Visible = false;
					dgvdCHAPDetail.Columns[ClmId_CHAPReverseName].Visible = false;
					dgvdCHAPDetail.Columns[ClmId_CHAPReverseSecret].Visible = false;
				}
				else if(chaptype == "Oneway")
				{
					dgvdCHAPDetail.Columns[ClmId_CHAPName].Visible = true;
					dgvdCHAPDetail.Columns[ClmId_CHAPSecret].Visible = true;
					dgvdCHAPDetail.Columns[ClmId_CHAPReverseName].Visible = false;
					dgvdCHAPDetail.Columns[ClmId_CHAPReverseSecret].Visible = false;
				}
				else
				{
					dgvdCHAPDetail.Columns[ClmId_CHAPName].Visible = true;
					dgvdCHAPDetail.Columns[ClmId_CHAPSecret].Visible = true;
					dgvdCHAPDetail.Columns[ClmId_CHAPReverseName].Visible = true;
					dgvdCHAPDetail.Columns[ClmId_CHAPReverseSecret].Visible = true;
				}

				// The single detail row is created on first use, and the colours and diff service
				// are set up only then; this branch fills the visible row but writes no BackGrid
				// values. Later selections overwrite row 0 and its BackGrid row, so the compared
				// values follow the newly selected iSCSI row.
				if(dgvdCHAPDetail.Rows.Count == 0)
				{
					int mem = dgvdCHAPDetail.Rows.Add();
					dgvdCHAPDetail[ClmId_CHAPName,mem].Value = curiSCSIData.CHAPName;
					dgvdCHAPDetail[ClmId_CHAPSecret,mem].Value = curiSCSIData.CHAPSecret;
					dgvdCHAPDetail[ClmId_CHAPReverseName,mem].Value = curiSCSIData.ReverseName;
					dgvdCHAPDetail[ClmId_CHAPReverseSecret,mem].Value = curiSCSIData.ReverseSecret;

					dgvdCHAPDetail.RowBorderColor = myColor;
					dgvdCHAPDetail.CellDiffColor = this.ChangeColor;
					dgvdCHAPDetail.DiffServiceStart();
				}
				else
				{
					dgvdCHAPDetail[ClmId_CHAPName,0].Value = curiSCSIData.CHAPName;
					dgvdCHAPDetail[ClmId_CHAPSecret,0].Value = curiSCSIData.CHAPSecret;
					dgvdCHAPDetail[ClmId_CHAPReverseName,0].Value = curiSCSIData.ReverseName;
					dgvdCHAPDetail[ClmId_CHAPReverseSecret,0].Value = curiSCSIData.ReverseSecret;

					dgvdCHAPDetail.BackGrid[ClmId_CHAPName,0].Value = backiSCSIData.CHAPName;
					dgvdCHAPDetail.BackGrid[ClmId_CHAPSecret,0].Value = backiSCSIData.CHAPSecret;
					dgvdCHAPDetail.BackGrid[ClmId_CHAPReverseName,0].Value = backiSCSIData.ReverseName;
					dgvdCHAPDetail.BackGrid[ClmId_CHAPReverseSecret,0].Value = backiSCSIData.ReverseSecret;
				}

				// Row 0 is made editable and every cell is reset to white after filling, whichever
				// of the two branches above ran.
				dgvdCHAPDetail.Rows[0].ReadOnly = false;

				for(int i=0;i<dgvdCHAPDetail.Columns.Count;i++)
				{
					dgvdCHAPDetail[i,0].Style.BackColor = Color.White;
				}
			}
			else
			{
				dgvdDHCPDetail.Visible = true;
				dgvdCHAPDetail.Visible = false;

				toolStripLabel3.Text = "iSCSI Detail Setting";
				// Both mode values come from the displayed grid cells of the selected row, so the
				// hidden columns follow edits in the grid straight away.
				string dhcp = dgvdiSCSIEnable[ClmId_EnableDHCP, optRow].Value.ToString();
				string via = dgvdiSCSIEnable[ClmId_TargetInfoviaDHCP, optRow].Value.ToString();

				// There are three cases. DHCP "Disable" shows all seven columns. DHCP "Enable"
				// with target info via DHCP "Disable" hides only the initiator IP, mask and
				// gateway. Any other pair, e.g. Enable/Enable, hides all seven.
				if (dhcp == "Disable")
				{
					dgvdDHCPDetail.Columns[ClmId_DHCPIPAddress].Visible = true;
					dgvdDHCPDetail.Columns[ClmId_DHCPSubnetMask].Visible = true;
					dgvdDHCPDetail.Columns[ClmId_DHCPGateway].Visible = true;
					dgvdDHCPDetail.Columns[ClmId_DHCPTargetName].Visible = true;
					dgvdDHCPDetail.Columns[ClmId_DHCPTargetIPAddress].Visible = true;
					dgvdDHCPDetail.Columns[ClmId_DHCPTargetPort].Visible = true;
					dgvdDHCPDetail.Columns[ClmId_DHCPBootLUN].Visible = true;
				}
				else if(dhcp == "Enable" && via == "Disable"){
					dgvdDHCPDetail.Columns[ClmId_DHCPIPAddress].Visible = false;
					dgvdDHCPDetail.Columns[ClmId_DHCPSubnetMask].Visible = false;
					dgvdDHCPDetail.Columns[ClmId_DHCPGateway].Visible = false;
					dgvdDHCPDetail.Columns[ClmId_DHCPTargetName].Visible = true;
					dgvdDHCPDetail.Columns[ClmId_DHCPTargetIPAddress].Visible = true;
					dgvdDHCPDetail.Columns[ClmId_DHCPTargetPort].Visible = true;
					dgvdDHCPDetail.Columns[ClmId_DHCPBootLUN].Visible = true;
				}
				else
				{
					dgvdDHCPDetail.Columns[ClmId_DHCPIPAddress].Visible = false;
					dgvdDHCPDetail.Columns[ClmId_DHCPSubnetMask].Visible = false;
					dgvdDHCPDetail.Columns[ClmId_DHCPGateway].Visible = false;
					dgvdDHCPDetail.Columns[ClmId_DHCPTargetName].Visible = false;
					dgvdDHCPDetail.Columns[ClmId_DHCPTargetIPAddress].Visible = false;
					dgvdDHCPDetail.Columns[ClmId_DHCPTargetPort].Visible = false;
					dgvdDHCPDetail.Columns[ClmId_DHCPBootLUN].Visible = false;
				}

				// Same first-use pattern as the CHAP grid: the row, colours and diff service are
				// set up once, and later calls overwrite row 0 and its BackGrid row.
				if(dgvdDHCPDetail.Rows.Count == 0)
				{
					int mem = dgvdDHCPDetail.Rows.Add();
					dgvdDHCPDetail[ClmId_DHCPIPAddress,mem].Value = curiSCSIData.InitiatorIPAddress;
					dgvdDHCPDetail[ClmId_DHCPSubnetMask,mem].Value = curiSCSIData.InitiatorSubnetMask;
					dgvdDHCPDetail[ClmId_DHCPGateway,mem].Value = curiSCSIData.Gateway;
					dgvdDHCPDetail[ClmId_DHCPTargetName,mem].Value = curiSCSIData.TargetName;
					dgvdDHCPDetail[ClmId_DHCPTargetIPAddress,mem].Value = curiSCSIData.TargetIPAddress;
					dgvdDHCPDetail[ClmId_DHCPTargetPort,mem].Value = curiSCSIData.TargetPort;
					dgvdDHCPDetail[ClmId_DHCPBootLUN,mem].Value = curiSCSIData.BootLUN;

					dgvdDHCPDetail.RowBorderColor = myColor;
					dgvdDHCPDetail.CellDiffColor = this.ChangeColor;
					dgvdDHCPDetail.DiffServiceStart();
				}
				else
				{
					
					dgvdDHCPDetail[ClmId_DHCPIPAddress,0].Value = curiSCSIData.InitiatorIPAddress;
					dgvdDHCPDetail[ClmId_DHCPSubnetMask,0].Value = curiSCSIData.InitiatorSubnetMask;
					dgvdDHCPDetail[ClmId_DHCPGateway,0].Value = curiSCSIData.Gateway;
					dgvdDHCPDetail[ClmId_DHCPTargetName,0].Value = curiSCSIData.TargetName;
					dgvdDHCPDetail[ClmId_DHCPTargetIPAddress,0].Value = curiSCSIData.TargetIPAddress;
					dgvdDHCPDetail[ClmId_DHCPTargetPort,0].Value = curiSCSIData.TargetPort;
					dgvdDHCPDetail[ClmId_DHCPBootLUN,0].Value = curiSCSIData.BootLUN;
					
					dgvdDHCPDetail.BackGrid[ClmId_DHCPIPAddress,0].Value = backiSCSIData.InitiatorIPAddress;
					dgvdDHCPDetail.BackGrid[ClmId_DHCPSubnetMask,0].Value = backiSCSIData.InitiatorSubnetMask;
					dgvdDHCPDetail.BackGrid[ClmId_DHCPGateway,0].Value = backiSCSIData.Gateway;
					dgvdDHCPDetail.BackGrid[ClmId_DHCPTargetName,0].Value = backiSCSIData.TargetName;
					dgvdDHCPDetail.BackGrid[ClmId_DHCPTargetIPAddress,0].Value = backiSCSIData.TargetIPAddress;
					dgvdDHCPDetail.BackGrid[ClmId_DHCPTargetPort,0].Value = backiSCSIData.TargetPort;
					dgvdDHCPDetail.BackGrid[ClmId_DHCPBootLUN,0].Value = backiSCSIData.BootLUN;
				}

				dgvdDHCPDetail.Rows[0].ReadOnly = false;

				for(int i=0;i<dgvdDHCPDetail.Columns.Count;i++)
				{
					dgvdDHCPDetail[i,0].Style.BackColor = Color.White;
				}
			}
		}


		/// <summary>
		/// BackDataを使ってBackGridに表示を行う(FC)
		/// </summary>
		/// <param name="dctBackWWN">Loadで作ったBackData</param>
		private void detailSettingBackGridViewChange(Dictionary<string, CFcBootFuncData> dctBackWWN)
		{
			// Uses the selected row of dgvdEfiEnable, so a cell must be selected there and that
			// row's WWN must be a key in dctBackWWN.
			int row = dgvdEfiEnable.CurrentCell.RowIndex;
			string wwn = dgvdEfiEnable[ClmId_WWN, row].Value.ToString();

			CFcBootFuncData detailBackData = dctBackWWN[wwn];

			// Each field is written only when non-null, so a null field leaves whatever the
			// BackGrid cell already held.
			if(detailBackData.ConType != null)
			{
				dgvdDetailFunc.BackGrid[ClmId_ConnectType, 0].Value = detailBackData.ConType;
			}
			if(detailBackData.DataRate != null)
			{
				dgvdDetailFunc.BackGrid[ClmId_DataRate, 0].Value = detailBackData.DataRate;
			}
			if(detailBackData.SpinDelay != null)
			{
				dgvdDetailFunc.BackGrid[ClmId_SpinupDelay, 0].Value = detailBackData.SpinDelay;
			}
			if(detailBackData.LoginDelay != null)
			{
				// The "sec" suffix is removed before storing, e.g. "10sec" becomes "10".
				dgvdDetailFunc.BackGrid[ClmId_LoginDelay, 0].Value = detailBackData.LoginDelay.Replace("sec","");
			}
			if(detailBackData.PersBind != null)
			{
				dgvdDetailFunc.BackGrid[ClmId_Persistent, 0].Value = detailBackData.PersBind;
			}
			if(detailBackData.ForcePara != null)
			{
				dgvdDetailFunc.BackGrid[ClmId_ForceDefault, 0].Value = detailBackData.ForcePara;
			}
			// BootDev1 to BootDev8 go to BackGrid rows 0 to 7. Each non-empty value is split on
			// ':', with the first piece going to SettingParam and the second to SettingLuNo; e.g.
			// "A:2" gives "A" and "2", and any later pieces are ignored. Null or empty values
			// leave that row unchanged.
			string[] wwn2luno = new string[2];
			if(!string.IsNullOrEmpty(detailBackData.BootDev1))
			{
				wwn2luno = detailBackData.BootDev1.Split(':');
				dgvdDetailDevice.BackGrid["SettingParam", 0].Value = wwn2luno[0];
				dgvdDetailDevice.BackGrid["SettingLuNo", 0].Value = wwn2luno[1];
			}
			if(!string.IsNullOrEmpty(detailBackData.BootDev2))
			{
				wwn2luno = detailBackData.BootDev2.Split(':');
				dgvdDetailDevice.BackGrid["SettingParam", 1].Value = wwn2luno[0];
				dgvdDetailDevice.BackGrid["SettingLuNo", 1].Value = wwn2luno[1];
			}
			if(!string.IsNullOrEmpty(detailBackData.BootDev3))
			{
				wwn2luno = detailBackData.BootDev3.Split(':');
				dgvdDetailDevice.BackGrid["SettingParam", 2].Value = wwn2luno[0];
				dgvdDetailDevice.BackGrid["SettingLuNo", 2].Value = wwn2luno[1];
			}
			if(!string.IsNullOrEmpty(detailBackData.BootDev4))
			{
				wwn2luno = detailBackData.BootDev4.Split(':');
				dgvdDetailDevice.BackGrid["SettingParam", 3].Value = wwn2luno[0];
				dgvdDetailDevice.BackGrid["SettingLuNo", 3].Value = wwn2luno[1];
			}
			if(!string.IsNullOrEmpty(detailBackData.BootDev5))
			{
				wwn2luno = detailBackData.BootDev5.Split(':');
				dgvdDetailDevice.BackGrid["SettingParam", 4].Value = wwn2luno[0];
				dgvdDetailDevice.BackGrid["SettingLuNo", 4].Value = wwn2luno[1];
			}
			if(!string.IsNullOrEmpty(detailBackData.BootDev6))
			{
				wwn2luno = detailBackData.BootDev6.Split(':');
				dgvdDetailDevice.BackGrid["SettingParam", 5].Value = wwn2luno[0];
				dgvdDetailDevice.BackGrid["SettingLuNo", 5].Value = wwn2luno[1];
			}
			if(!string.IsNullOrEmpty(detailBackData.BootDev7))
			{
				wwn2luno = detailBackData.BootDev7.Split(':');
				dgvdDetailDevice.BackGrid["SettingParam", 6].Value = wwn2luno[0];
				dgvdDetailDevice.BackGrid["SettingLuNo", 6].Value = wwn2luno[1];
			}
			if(!string.IsNullOrEmpty(detailBackData.BootDev8))
			{
				wwn2luno = detailBackData.BootDev8.Split(':');
				dgvdDetailDevice.BackGrid["SettingParam", 7].Value = wwn2luno[0];
				dgvdDetailDevice.BackGrid["SettingLuNo", 7].Value = wwn2luno[1];
			}
		}

		/// <summary>
		/// BackDataを使ってBackGridに表示を行う(iSCSI)
		/// </summary>

		private void detailSettingBackGridiSCSIViewChange(CiSCSIData iscsi)
		{
			// Writes into row 0 of both the DHCP and CHAP BackGrids, so both grids must already
			// have their row; a null field leaves the existing BackGrid cell as it was.
			if(iscsi.InitiatorIPAddress!=null)
			{
				dgvdDHCPDetail.BackGrid[ClmId_DHCPIPAddress, 0].Value = iscsi.InitiatorIPAddress;
			}

			if(iscsi.InitiatorSubnetMask!=null)
			{
				dgvdDHCPDetail.BackGrid[ClmId_DHCPSubnetMask, 0].Value = iscsi.InitiatorSubnetMask;
			}

			if(iscsi.Gateway!=null)
			{
				dgvdDHCPDetail.BackGrid[ClmId_DHCPGateway, 0].Value = iscsi.Gateway;
			}

			if(iscsi.TargetName!=null)
			{
				dgvdDHCPDetail.BackGrid[ClmId_DHCPTargetName, 0].Value = iscsi.TargetName;
			}

			if(iscsi.TargetIPAddress!=null)
			{
				dgvdDHCPDetail.BackGrid[ClmId_DHCPTargetIPAddress, 0].Value = iscsi.TargetIPAddress;
			}

			if(iscsi.TargetPort!=null)
			{
				dgvdDHCPDetail.BackGrid[ClmId_DHCPTargetPort, 0].Value = iscsi.TargetPort;
			}

			if(iscsi.BootLUN!=null)
			{
				dgvdDHCPDetail.BackGrid[ClmId_DHCPBootLUN, 0].Value = iscsi.BootLUN;
			}

			if(iscsi.CHAPName!=null)
			{
				dgvdCHAPDetail.BackGrid[ClmId_CHAPName, 0].Value = iscsi.CHAPName;
			}

			if(iscsi.CHAPSecret!=null)
			{
				dgvdCHAPDetail.BackGrid[ClmId_CHAPSecret, 0].Value = iscsi.CHAPSecret;
			}

			if(iscsi.ReverseName!=null)
			{
				dgvdCHAPDetail.BackGrid[ClmId_CHAPReverseName,0].Value = iscsi.ReverseName;
			}

			if(iscsi.ReverseSecret!=null)
			{
				dgvdCHAPDetail.BackGrid[ClmId_CHAPReverseSecret,0].Value = iscsi.ReverseSecret;
			}
		}


		/// <summary>
		/// Commit用データの作成
		/// </summary>
		/// <returns></returns>
		private VirtResult MakeCommitData()
		{
			try
			{
				//リストボックスが空の場合はCommit出来ない
				if(cbLparSelect.Text == "") { return VirtResult.INVALID_DATA; }

				// In this mode the initiator name in textBox1 is required, and every iSCSI grid
				// row needs an entry at its row index in both dictionaries.
				if(radioButton2.Checked == true)
				{
					//必須チェック
					if(textBox1.Text == "") { return VirtResult.INVALID_DATA; }

					foreach(DataGridViewRow dr in dgvdiSCSIEnable.Rows)
					{
						//チェック情報取得
						CiSCSIData curiSCSIData = dctiSCSIData[dr.Index];
						CiSCSIData backiSCSIData = dctiSCSIBackData[dr.Index];

						// The single initiator name on the screen is copied into every row's
						// record.
						curiSCSIData.InitiatorName = textBox1.Text; //画面共通のやつ

						// These values are taken as text from the grid cells; a null cell makes
						// ToString throw, and the catch below returns INVALID_DATA.
						curiSCSIData.iSCSIStatus = dr.Cells[ClmId_iSCSIStatusStr].Value.ToString();
						curiSCSIData.EnableiSCSI = dr.Cells[ClmId_EnableiSCSI].Value.ToString();
						curiSCSIData.EnableDHCP = dr.Cells[ClmId_EnableDHCP].Value.ToString();
						curiSCSIData.CHAPType = dr.Cells[ClmId_CHAPType].Value.ToString();
						curiSCSIData.ViaDHCP = dr.Cells[ClmId_TargetInfoviaDHCP].Value.ToString();

						// Fields whose columns the detail grid hides in this mode are taken from
						// the back record, so values left in hidden columns are not committed. For
						// example, DHCP Enable with via Enable restores all seven address and
						// target fields, while Enable with via Disable restores only the IP, mask
						// and gateway.
						if(curiSCSIData.EnableDHCP == "Enable")
						{
							curiSCSIData.InitiatorIPAddress = backiSCSIData.InitiatorIPAddress;
							curiSCSIData.InitiatorSubnetMask = backiSCSIData.InitiatorSubnetMask;
							curiSCSIData.Gateway = backiSCSIData.Gateway;

							if(curiSCSIData.ViaDHCP == "Enable")
							{
								curiSCSIData.TargetName = backiSCSIData.TargetName;
								curiSCSIData.TargetIPAddress = backiSCSIData.TargetIPAddress;
								curiSCSIData.TargetPort = backiSCSIData.TargetPort;
								curiSCSIData.BootLUN = backiSCSIData.BootLUN;
							}
						}

						// Follows the CHAP column hiding: "None" restores all four values from the
						// back record, "Oneway" restores only the reverse name and secret, and any
						// other type keeps all four as edited.
						if(curiSCSIData.CHAPType == "None")
						{
							curiSCSIData.CHAPName = backiSCSIData.CHAPName;
							curiSCSIData.CHAPSecret = backiSCSIData.CHAPSecret;
							curiSCSIData.ReverseName = backiSCSIData.ReverseName;
							curiSCSIData.ReverseSecret = backiSCSIData.ReverseSecret;
						}
						else if(curiSCSIData.CHAPType == "Oneway")
						{
							curiSCSIData.ReverseName = backiSCSIData.ReverseName;
							curiSCSIData.ReverseSecret = backiSCSIData.ReverseSecret;
						}
					}
				}

				//EFI去デフォルト値の作成 FCのところ
				foreach(DataGridViewRow dr in dgvdEfiEnable.Rows)
				{
					// Rows whose WWN is not a key in dctDitailData are skipped. Matching records
					// take BootFunc and SelBootDev from the grid by a direct string cast, which
					// throws if a cell holds another type.
					string wwn = dr.Cells[ClmId_WWN].Value.ToString();

					if(dctDitailData.ContainsKey(wwn) == true)
					{
						CFcBootFuncData curWWN = dctDitailData[wwn];
						curWWN.BootFunc = (string)dr.Cells[ClmId_BootFunc].Value;
						curWWN.SelBootDev = (string)dr.Cells[ClmId_SelectDevEnable].Value;
					}
				}

				//Bootoptionへのデフォルト値の作成
				int exccount = 0;
				//default値：除外
				List<CEfiBootOrderData> boots = new List<CEfiBootOrderData>();
				// Rows whose status equals ExcNoBootStatusStr are left out of the list and counted
				// in exccount. The count only covers rows above the current one in grid order.
				foreach(DataGridViewRow dr in dgvdBootOrder.Rows)
				{
					string str = dr.Cells[ClmId_BootDev].Value.ToString();

					if(dr.Cells[ClmId_BootStatusStr].Value.ToString() == ExcNoBootStatusStr)
					{
						exccount += 1;
					}
					else
					{
						CEfiBootOrderData boot = new CEfiBootOrderData();
						// BootNo keeps the number shown in the grid, while BootIndex is renumbered
						// below; int.Parse throws on a non-numeric cell, and the catch turns that
						// into INVALID_DATA.
						string num = dr.Cells[ClmId_BootNo].Value.ToString(); //インデックス保管
						int intnum = 0;
						intnum = int.Parse(num);
						boot.BootNo = intnum;
	
						string numrank = dr.Cells[ClmId_BootIndex].Value.ToString();
						int numrankint = int.Parse(numrank);

						// Closes the gaps left by skipped rows: with shown indices 1, 2 and 3 and
						// row 2 excluded, the kept rows get 1 and 3-1=2.
						boot.BootIndex = numrankint - exccount;
						boot.DevType = dr.Cells[ClmId_BootDev].Value.ToString();

						// FC以外も
						{
							boot.SlotNo = dr.Cells[ClmId_BootSlot].Value.ToString();
							boot.PortNo = dr.Cells[ClmId_BootPort].Value.ToString();
							boot.WWNorMAC = dr.Cells[ClmId_BootWwn].Value.ToString();
							boot.LuNo = dr.Cells[ClmId_BootLuNo].Value.ToString();
						}

						boot.DevPath = dr.Cells[ClmId_BootPath].Value.ToString();
						boot.Segment = dr.Cells[ClmId_BootSegNo].Value.ToString();
						boot.BusNo = dr.Cells[ClmId_BootBusNo].Value.ToString();
						boot.DevNo = dr.Cells[ClmId_BootDevNo].Value.ToString();
						boot.FuncNo = dr.Cells[ClmId_BootFuncNo].Value.ToString();
						boot.BootName = dr.Cells[ClmId_BootName].Value.ToString();

						boots.Add(boot);
					}
				}
				//BootOptionへの除外項目のデフォルト値の作成
				foreach(DataGridViewRow dr in dgvdExcludedBootOrder.Rows)
				{
					// Entries from the excluded grid are appended after all kept entries, so the
					// list holds ordered entries first and then excluded ones.
					CEfiBootOrderData excboot = new CEfiBootOrderData();
					//対象性のないカラムには-1を入れる
					excboot.BootNo = -1;
					excboot.BootIndex = -1;

					excboot.DevType = dr.Cells[ClmId_ExcBootDev].Value.ToString();

					// FC以外も
					{
						excboot.SlotNo = dr.Cells[ClmId_ExcBootSlot].Value.ToString();
						excboot.PortNo = dr.Cells[ClmId_ExcBootPort].Value.ToString();
						excboot.WWNorMAC = dr.Cells[ClmId_ExcBootWwn].Value.ToString();
						excboot.LuNo = dr.Cells[ClmId_ExcBootLuNo].Value.ToString();
					}

					excboot.DevPath = dr.Cells[ClmId_ExcBootPath].Value.ToString();
					excboot.Segment = dr.Cells[ClmId_ExcBootSegNo].Value.ToString();
					excboot.BusNo = dr.Cells[ClmId_ExcBootBusNo].Value.ToString();
					excboot.DevNo = dr.Cells[ClmId_ExcBootDevNo].Value.ToString();
					excboot.FuncNo = dr.Cells[ClmId_ExcBootFuncNo].Value.ToString();
					excboot.BootName = dr.Cells[ClmId_ExcBootName].Value.ToString();

					//自分のリストに格納
					boots.Add(excboot);
				}

				//Commit文言から、LparNoを取得し、リストに格納
				string[] lpar = cbLparSelect.Text.Replace(" ", "").Split(':');
				// The LPAR number is taken from the combo text by removing spaces, splitting on
				// ':' and parsing the first piece; e.g. "3 : LPAR3" becomes "3:LPAR3" and gives 3.
				// Non-numeric text throws and is reported through the catch.
				int lparnum = int.Parse(lpar[0]);
				// Every defined LPAR with that number gets the same boots list instance and is
				// flagged Edit; the ordering does not change which LPARs match. If none matches,
				// nothing is assigned and SUCCESS is still returned.
				foreach(CLparData LPAR in hvm.ListLpar.OrderBy(LPAR => LPAR.LparNo))
				{
					if(LPAR.Defined == true && LPAR.LparNo == lparnum)
					{
						LPAR.ListEfiBootOrder = boots;
						LPAR.ChangeFlg = LparMake.Edit;
					}
				}
			}
			catch(Exception ex)
			{
				// Any failure while reading the grids is logged and reported once, and INVALID_DATA is
				// returned so the caller does not commit partly built data.
				VirtLog.ExceptionTrace(ex, "MakeCommitDataSchd");
				VirtErrInfo vl = VirtErrInfo.InternalError;
				FormMessage.ShowDialog(this, MsgTitle, vl);
				return VirtResult.INVALID_DATA;
			}

			return VirtResult.SUCCESS;
		}
	}
}
