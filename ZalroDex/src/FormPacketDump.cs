/*
 * Lets the user pick a host by IP, a physical NIC port or an LPAR/VNIC pair, an output folder and
 * an optional filter. It then starts a remote packet capture through TroubleManage, polls its
 * status, and on stop downloads the capture file into a timestamped subfolder. Choosing a host or
 * LPAR refills the dependent combo boxes, and each settings change ends in CheckParametor, which
 * gates the Start/Stop buttons. Start stores HvmIp and FileNo, which timer1's status poll, the
 * stop request, the download and the removal all reuse. timer2 counts elapsed seconds while the
 * status cell reads "Run".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Trouble;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;

namespace ZalroDex
{
	public partial class FormPacketDump : Form
	{
		/// <summary>
		/// Placeholder shown in richTextBox3 when no filter rows were applied; GetFilter strips it,
		/// so an untouched filter box yields an empty filter string.
		/// </summary>
		private String FilterNonMsg = "No filtering conditions";
		private String DumpErrMsg = "\"Trouble Menu\" has failed.\r\n" + 
				"Check output destination folder and " + 
				"status of computer running Virtage Navigator,\n" + 
				"and then retry the failed operation.";
		private String GetLogsTitle = "Trouble";
		private String[] ProtocolStr = new String[]{"mopdl", "ip", "ip6", "arp", "rarp", "decnet", "lat", "sca", 
                                                "moprc", "icmp", "icmp6", "tcp", "udp"};

		/// <summary>
		/// Set only when Start is confirmed, then reused by timer1_Tick and the stop/download path,
		/// so later changes to the host combo do not affect a running capture.
		/// </summary>
		private String HvmIp = "";
		/// <summary>
		/// Capture identifier taken from the start call's req text; it selects this capture's entry
		/// in every status reply and names it in the stop, download and remove calls.
		/// </summary>
		private String FileNo = "";
		public ZalroDex.Viewer.Function.VirtViewerFunction VViewFnc;	// I/F管理
		/// <summary>
		/// Row indexes returned by AddItemRow in Load; all status updates write to Cells[1] of
		/// these rows, so they are valid only after Load has run.
		/// </summary>
		private Int32 StartTimeRowIdx = 0;
		private Int32 StatusRowIdx = 0;
		private Int32 StopTimeRowIdx = 0;
		private Int32 FileSizeRowIdx = 0;
		private Int32 TimeRowIdx = 0;
		/// <summary>処理時間（秒）</summary>
		private Int32 ExeTime = 0;
		/// <summary>
		/// Set before Stop is checked from code, so rBStop_CheckedChanged clears it and returns at
		/// once instead of sending a stop and downloading for a capture that never started or that
		/// the status poll no longer finds.
		/// </summary>
		private bool StartErrFlg = false;
		
		/// <summary>
		/// Sets only the title; VViewFnc must be assigned before the form loads, since Load and the
		/// selection handlers call it.
		/// </summary>
		public FormPacketDump()
		{
			InitializeComponent();
			Text = "Trouble (Packet) - Virtage Navigator";
		}

		public FormPacketDump(ZalroDex.Viewer.Function.VirtViewerFunction vFnc)
		{
			InitializeComponent();
			Text = "Trouble (Packet) - Virtage Navigator";
			this.VViewFnc = vFnc;
		}

		/// <summary>
		/// Setting cBTargetHvmIp.SelectedIndex raises cBTargetHvmIp_SelectedIndexChanged, which
		/// fills the NIC, LPAR and VNIC combos before the status rows below exist; that handler
		/// touches none of those rows.
		/// </summary>
		private void FormPacketDump_Load(object sender, EventArgs e)
		{
			try 
			{
				List<CHvmData> HvmList;
				VViewFnc.GetHvmList(out HvmList,"");
				foreach (CHvmData chd in HvmList) 
				{
					cBTargetHvmIp.Items.Add(chd.HvmIP);
				}
				
				if (cBTargetHvmIp.Items.Count != 0)
				{
					cBTargetHvmIp.SelectedIndex = 0;
				}
				// cbNic was already filled and selected by the host handler fired above, so this
				// only reselects the first entry.
				if (cbNic.Items.Count != 0)
				{
					cbNic.SelectedIndex = 0;
				}
                // Builds the "Status" group; the cached indexes let SetInfoData, timer2_Tick and
                // FormClosing find each value cell.
                dgvGroupView1.InitColumn();
                dgvGroupView1.AddGroupRow("Status");
                StatusRowIdx = dgvGroupView1.AddItemRow("Status", "Stop");
                TimeRowIdx = dgvGroupView1.AddItemRow("Time", "0");
                StartTimeRowIdx = dgvGroupView1.AddItemRow("Start Time", "-");
                StopTimeRowIdx = dgvGroupView1.AddItemRow("Stop Time", "-");
                FileSizeRowIdx = dgvGroupView1.AddItemRow("Data Size(MB)", "0");
				
				richTextBox3.Text = FilterNonMsg;
				// tBPath is still empty here, so Start and Stop stay disabled until a folder is
				// chosen.
				CheckParametor();
				
				// rbNic starts checked, so the LPAR/VNIC controls start disabled, matching what
				// rbNic_CheckedChanged sets.
				cbLpar.Enabled = false;
				lblLpar.Enabled = false;
				cbVnic.Enabled = false;
				lblVNic.Enabled = false;
			} 
			catch (Exception Ex) 
			{
				VirtLog.ExceptionTrace(Ex, "");
			}
		}

		/// <summary>
		/// 操作パラメータのチェック
		/// HVM/NIC 選択済み AND Dump出力先フォルダ 設定済み
		/// → Start ボタン 使用可
		/// </summary>
		private void CheckParametor()
		{
			// Both buttons are disabled first and every failing check returns early, so they are
			// re-enabled only when all checks pass. Example: rbLpar checked, LPAR "01" selected
			// but the VNIC combo empty, so both stay disabled.
			rBStart.Enabled = false;
			rBStop.Enabled = false;
			
			if (cBTargetHvmIp.SelectedItem == null)
			{
				return;
			}
			if (String.IsNullOrEmpty(cBTargetHvmIp.SelectedItem.ToString()))
			{
				return;
			}
			
			if (rbNic.Checked)
			{
				if (cbNic.SelectedItem == null)
				{
					return;
				}
				if (String.IsNullOrEmpty(cbNic.SelectedItem.ToString()))
				{
					return;
				}
			}
			else
			{
				if (cbLpar.SelectedItem == null)
				{
					return;
				}
				if (cbVnic.SelectedItem == null)
				{
					return;
				}
				if (String.IsNullOrEmpty(cbLpar.SelectedItem.ToString()))
				{
					return;
				}
				if (String.IsNullOrEmpty(cbVnic.SelectedItem.ToString()))
				{
					return;
				}
			}
			
			if (String.IsNullOrEmpty(tBPath.Text))
			{
				return;
			}
			rBStart.Enabled = true;
			rBStop.Enabled = true;
		}
		
		/// <summary>
		/// Runs on both check and uncheck of the Start button; only the transition to checked
		/// starts a capture.
		/// </summary>
		private void rBStart_CheckedChanged(object sender, EventArgs e)
		{
			try 
			{
				if (!rBStart.Checked)
				{
					return;
				}
				SetText("");
				ExeTime = 0;
				String caption = "Confirm";
				String message = "Are you sure ?";
				DialogResult dlgRes1 = MessageBox.Show(message, caption, 
						MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
				if (dlgRes1 != System.Windows.Forms.DialogResult.OK)
				{
					// Flag is set before Stop is checked so the stop handler returns without
					// sending a stop request for a capture that never began.
					StartErrFlg = true;
					rBStart.Checked = false;
					rBStop.Checked = true;
					return;
				}
				HvmIp = cBTargetHvmIp.SelectedItem.ToString();
				TroubleManage tMgr = new TroubleManage();
				String req;
				String res;
				String filter = GetFilter(richTextBox3.Text);
				String NicSub = "";
				String NicPort = "";
				String lparNo = "";
				String vNicNo = "";
				if (rbNic.Checked) 
				{
					// First character of the port entry is sent as NicSub and second as NicPort;
					// e.g. an entry "12" gives "1" and "2". A shorter entry makes Substring throw,
					// which the catch logs.
					NicSub = cbNic.SelectedItem.ToString().Substring(0, 1);
					NicPort = cbNic.SelectedItem.ToString().Substring(1, 1);
				} 
				else 
				{
					lparNo = cbLpar.SelectedItem.ToString();
					vNicNo = cbVnic.SelectedItem.ToString();
				}
				VirtResult res1 = tMgr.SetPacketDumpStart(cBTargetHvmIp.SelectedItem.ToString(), 
						NicSub, NicPort, lparNo, vNicNo, filter, out req, out res);
				if (res1 != VirtResult.SUCCESS)
				{
					StartErrFlg = true;
					rBStart.Checked = false;
					rBStop.Checked = true;
					dgvGroupView1.Rows[StatusRowIdx].Cells[1].Value = "Error";
					dgvGroupView1.Rows[StatusRowIdx].Cells[1].Style.BackColor = Color.Pink;
					SetText(DumpErrMsg);
					VirtLog.SrvTrace(LogLevel.Error, res);
					return;
				}
				// FileNo is parsed from the req text the start call returned.
				this.FileNo = tMgr.GetFileNo(req);
				VirtLog.OpeTrace(LogLevel.Info, "FileNo=" + FileNo);
				// Settings stay frozen during the capture; the stop handler's finally block
				// re-enables them.
				gBSetting.Enabled = false;
				// First status poll comes after 100 ms; timer1_Tick then switches to a 1000 ms
				// interval.
				timer1.Interval = 100;
				timer1.Start();

                // timer2 uses the designer's 1000 ms interval, so ExeTime advances about once per
                // second.
                timer2.Start();
			}
			catch (Exception Ex)
			{
				VirtLog.ExceptionTrace(Ex, "");
			}
		}
		
		/// <summary>
		/// Filter設定データの取得
		/// </summary>
		private String GetFilter(String txt)
		{
			String wkFilter = "";
			if (String.IsNullOrEmpty(txt))
			{
				return wkFilter;
			}
			wkFilter = txt.Replace("Target=All MAC Address=", "ether host ");
			wkFilter = wkFilter.Replace("Target=Src MAC Address=", "ether src ");
			wkFilter = wkFilter.Replace("Target=Dst MAC Address=", "ether dst ");
			wkFilter = wkFilter.Replace("Target=All", "");
			wkFilter = wkFilter.Replace("Target=", "");
			wkFilter = wkFilter.Replace("IP Address=", "host ");
			wkFilter = wkFilter.Replace("Port=", "port ");
			wkFilter = wkFilter.Replace("Network=", "net ");
			wkFilter = wkFilter.Replace("Protocol=", "");
			wkFilter = wkFilter.Replace("Operation=", "");
			wkFilter = wkFilter.Replace("\r\n", "");
			wkFilter = wkFilter.Replace("\n", "");
			wkFilter = wkFilter.Replace("AND", "and");
			wkFilter = wkFilter.Replace("OR", "or");
			wkFilter = wkFilter.Replace("NOT", "not");
			wkFilter = wkFilter.Replace("Src", "src");
			wkFilter = wkFilter.Replace("Dst", "dst");
			wkFilter = wkFilter.Replace(FilterNonMsg, "");
			return wkFilter;
		}

		/// <summary>
		/// Stops both timers and sends the stop request, then waits one second and reads the
		/// status. Next it creates tBPath\Trouble_yyyyMMdd_HHmmss and downloads the capture there.
		/// Finally it re-reads the status, removes the capture on the host and reports success.
		/// Every return, including the StartErrFlg one, passes through the finally block.
		/// </summary>
		private void rBStop_CheckedChanged(object sender, EventArgs e)
		{
			try 
			{
				try  
				{
					if (!rBStop.Checked)
					{
						return;
					}
					
					if (StartErrFlg)
					{
						StartErrFlg = false;
						return;
					}
					
					rBStop.Enabled = false;
					rBStart.Enabled = false;
					
					timer1.Stop();

					timer2.Stop();
					
					TroubleManage tMgr = new TroubleManage();
					String req;
					String res;
					VirtResult res1 = tMgr.SetPacketDumpStop(HvmIp, FileNo, out req, out res);
					if (res1 != VirtResult.SUCCESS)
					{
						VirtLog.SrvTrace(LogLevel.Error, res);
						return;
					}
					
					// Blocks the UI thread for one second before the status query.
					System.Threading.Thread.Sleep(1000);
					res1 = tMgr.GetPacketDumpInfo(HvmIp, out req, out res);
					if (res1 != VirtResult.SUCCESS)
					{
						VirtLog.SrvTrace(LogLevel.Error, res);
						return;
					}
					
					// An empty dictionary means no entry matched FileNo; the handler then returns
					// without creating a folder or downloading.
					Dictionary<String, String> dumpInfo = tMgr.GetFileNoInfoData(FileNo, req);
					if (dumpInfo.Count == 0)
					{
						return;
					}
					
					SetInfoData(dumpInfo);
					
					//	Dir = "Trouble_YYYYMMDD_hhmmss
					String pathName = "Trouble_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
					// A second DateTime.Now read, so the file name's millisecond timestamp can
					// differ slightly from the folder name's.
					DateTime fileDt = DateTime.Now;
					String path = tBPath.Text;
					path = path + "\\" + pathName;
					
					if (!System.IO.Directory.Exists(path)) {
						System.IO.Directory.CreateDirectory(path);
					}
					
					//	Name = HVM IP_yyyyMMddhhmmssfff_PacketDump.cap
					String outFile = path + "\\" + 
							HvmIp + "_" +
							fileDt.ToString("yyyyMMddHHmmssfff") +
							"_PacketDump.cap";
					// Error info for the download-failure message, shared by the three failure
					// branches below.
					VirtErrInfo errInfo_s = new VirtErrInfo(268435509UL, eErrLevel.info, new object[0], new object[0]);
					timer1.Start();

					res1 = tMgr.GetPacketDumpData(HvmIp, FileNo, outFile, out req, out res);
					timer1.Stop();
					if (res1 != VirtResult.SUCCESS)
					{
						VirtLog.OpeTrace(LogLevel.Info, GetLogsTitle + " Error.");
						FormMessage.ShowDialog(null, GetLogsTitle, errInfo_s);
						SetText(DumpErrMsg);
						return;
					}
					
					res1 = tMgr.GetPacketDumpInfo(HvmIp, out req, out res);
					if (res1 != VirtResult.SUCCESS)
					{
						VirtLog.OpeTrace(LogLevel.Info, GetLogsTitle + " Error.");
						FormMessage.ShowDialog(null, GetLogsTitle, errInfo_s);
						SetText(DumpErrMsg);
						return;
					}
					
					dumpInfo = tMgr.GetFileNoInfoData(FileNo, req);
					if (dumpInfo.Count == 0)
					{
						VirtLog.OpeTrace(LogLevel.Info, GetLogsTitle + " Error.");
						FormMessage.ShowDialog(null, GetLogsTitle, errInfo_s);
						SetText(DumpErrMsg);
						
						return;
					}
					SetInfoData(dumpInfo);
					
					// The removal result is not checked; success is reported once the download and
					// the status re-read have worked.
					tMgr.SetPacketDumpRemove(HvmIp, FileNo, out req, out res);
					
					SetText("Success");
					VirtErrInfo errInfo_e = new VirtErrInfo(268435508UL, eErrLevel.info, new object[0], new object[0]);
					VirtLog.OpeTrace(LogLevel.Info, GetLogsTitle + " Success.");
					FormMessage.ShowDialog(null, GetLogsTitle, errInfo_e);

				} 
				catch (Exception Ex) 
				{
					VirtLog.ExceptionTrace(Ex, "");
				}
			} 
			finally
			{
				rBStart.Enabled = true;
				rBStop.Enabled = true;
				gBSetting.Enabled = true;
			}
		}
		
		/// <summary>
		/// The timer is stopped first and restarted only while FILE_STATUS is "ACTIVE", so a slow
		/// query cannot stack ticks. Any other outcome ends polling.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			try 
			{
				timer1.Stop();
				timer1.Interval = 1000;
				TroubleManage tMgr = new TroubleManage();
				String req;
				String res;
				VirtResult res1 = tMgr.GetPacketDumpInfo(HvmIp, out req, out res);
				if (res1 != VirtResult.SUCCESS)
				{
					// No StartErrFlg here, so checking Stop runs the full stop and download path.
					rBStart.Checked = false;
					rBStop.Checked = true;
					dgvGroupView1.Rows[StatusRowIdx].Cells[1].Value = "Error";
					dgvGroupView1.Rows[StatusRowIdx].Cells[1].Style.BackColor = Color.Pink;
					SetText(DumpErrMsg);
					return;
				}
				
				Dictionary<String, String> dumpInfo = tMgr.GetFileNoInfoData(FileNo, req);
				if (dumpInfo.Count == 0)
				{
					// With no entry for FileNo there is nothing to stop or fetch, so the flag
					// makes the stop handler return at once.
					StartErrFlg = true;
					rBStart.Checked = false;
					rBStop.Checked = true;
					dgvGroupView1.Rows[StatusRowIdx].Cells[1].Value = "Error";
					dgvGroupView1.Rows[StatusRowIdx].Cells[1].Style.BackColor = Color.Pink;
					SetText(DumpErrMsg);
					return;
				}
				
				SetInfoData(dumpInfo);
				
				// If the entry lacks FILE_STATUS the indexer throws; the catch logs it, and with
				// timer1 already stopped, polling ends.
				if (dumpInfo["FILE_STATUS"].Equals("ACTIVE"))
				{
					timer1.Start();
				}
				else
				{
					// The capture left ACTIVE (e.g. "STOP" or "READING"), so switching to Stop
					// triggers the stop and download path.
					rBStart.Checked = false;
					rBStop.Checked = true;
					return;
				}
				
			} 
			catch (Exception Ex) 
			{
				VirtLog.ExceptionTrace(Ex, "");
			}
		}
		/// <summary>
		/// Maps each known key to its row; other keys are only logged. The Time row is not set
		/// here; timer2_Tick owns it.
		/// </summary>
		private void SetInfoData(Dictionary<String, String> data)
		{
			foreach (String key in data.Keys) 
			{
				VirtLog.OpeTrace(LogLevel.Info, "key=" + key + " data=" + data[key]);
				if (key.Equals("FILE_SIZE")) 
				{
					dgvGroupView1.Rows[FileSizeRowIdx].Cells[1].Value = data[key];
				} 
				else if (key.Equals("FILE_STATUS")) 
				{
					StatusSetting(data[key]);
				} 
				else if (key.Equals("TIME_ACTIVE")) 
				{
					dgvGroupView1.Rows[StartTimeRowIdx].Cells[1].Value = data[key];
				} 
				else if (key.Equals("TIME_READING")) 
				{
					dgvGroupView1.Rows[StopTimeRowIdx].Cells[1].Value = data[key];
				}
			}
		}
		/// <summary>
		/// "READING" is shown as "Run", like "ACTIVE", so timer2 keeps counting and FormClosing
		/// still asks for confirmation. Unknown values leave the cell unchanged.
		/// </summary>
		private void StatusSetting(String status)
		{
			if (status.Equals("ACTIVE"))
			{
				dgvGroupView1.Rows[StatusRowIdx].Cells[1].Value = "Run";
				dgvGroupView1.Rows[StatusRowIdx].Cells[1].Style.BackColor = Color.FromArgb(128, 255, 128);
			} 
			else if (status.Equals("STOP"))
			{
				dgvGroupView1.Rows[StatusRowIdx].Cells[1].Value = "Stop";
				dgvGroupView1.Rows[StatusRowIdx].Cells[1].Style.BackColor = Color.White;
			} 
			else if (status.Equals("READING"))
			{
				dgvGroupView1.Rows[StatusRowIdx].Cells[1].Value = "Run";
				dgvGroupView1.Rows[StatusRowIdx].Cells[1].Style.BackColor = Color.FromArgb(128, 255, 128);
			}
		}
		
		/// <summary>
		/// The dialog starts at the saved PacketPath when that folder exists, otherwise at the
		/// Desktop. Save failures only warn, and tBPath keeps the new path either way.
		/// </summary>
		private void btSelect_Click(object sender, EventArgs e)
		{
			try 
			{
				FolderBrowserDialog fBDialog = new FolderBrowserDialog();
				fBDialog.Description = "Select Output Log Folder";
				HelpRecordContents wkTrblRecord = new HelpRecordContents();
				VirtResult res = VirtSaveOperation.ReadValue(out wkTrblRecord);
				if (res != VirtResult.SUCCESS) 
				{
					VirtErrInfo errInfo = new VirtErrInfo(268443649UL, eErrLevel.warn, new object[0], new object[0]);
					FormMessage.ShowDialog(this, "Failed to load folder path specified last time.", errInfo);
					fBDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
				} 
				else 
				{
					if (System.IO.Directory.Exists(
							wkTrblRecord.PacketPath)) 
					{
						fBDialog.SelectedPath = wkTrblRecord.PacketPath;
					} 
					else 
					{
						fBDialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
					}
				}
				fBDialog.ShowNewFolderButton = true;
				DialogResult dlgRes1 = fBDialog.ShowDialog(this);
				if (dlgRes1 != DialogResult.OK) 
				{
					return;
				}
				tBPath.Text = fBDialog.SelectedPath;
				wkTrblRecord.PacketPath = fBDialog.SelectedPath;
				// WriteValue updates the stored record and WriteToFile persists it; each failure
				// gets its own warning.
				res = VirtSaveOperation.WriteValue(wkTrblRecord);
				if (res != VirtResult.SUCCESS) 
				{
					VirtErrInfo errInfo = new VirtErrInfo(268443650UL, eErrLevel.warn, new object[0]);
					FormMessage.ShowDialog(this, "Failed to save specified folder path.", errInfo);
				}
				VirtResult res1 = VirtSaveOperation.WriteToFile();
				if (res1 != VirtResult.SUCCESS) 
				{
					VirtErrInfo errInfo = new VirtErrInfo(268443652UL, eErrLevel.warn, new object[0]);
					FormMessage.ShowDialog(this, "Failed to save specified folder path.", errInfo);
				}
				fBDialog.Dispose();
				CheckParametor();
			} 
			catch (Exception Ex) 
			{
				VirtLog.ExceptionTrace(Ex, "");
			}
		}

		/// <summary>
		/// Refetches the host list and clears all three dependent combos, so a host whose IP no
		/// longer matches leaves them empty.
		/// </summary>
		private void cBTargetHvmIp_SelectedIndexChanged(object sender, EventArgs e)
		{
			String hvmIp = cBTargetHvmIp.Text;
			List<CHvmData> GvHvmList;
			VViewFnc.GetHvmList(out GvHvmList,"");
			cbNic.Items.Clear();
			cbLpar.Items.Clear();
			cbVnic.Items.Clear();
			foreach (CHvmData wkHvm in GvHvmList) 
			{
				if (wkHvm.HvmIP.Equals(hvmIp))
				{
					List<CPhyNICData> wkPNicList;
					VViewFnc.GetPhyNicListAll("", wkHvm.ID, out wkPNicList);
					foreach (CPhyNICData wkPNic in wkPNicList)
					{
						foreach (CPhyNicPortData wkPPort in wkPNic.ListPNicPort)
						{
							// Skips ports whose SchMod is not "S", whose SegId ends in "v", or
							// whose SNicNo is "V"; only the remaining SegIds are offered.
							if (wkPPort.SchMod != "S" ||
							    wkPPort.SegId.EndsWith("v") ||
							    Equals(wkPPort.SNicNo, "V"))
							{
								continue;
							}
							
							cbNic.Items.Add(wkPPort.SegId);
						}
					}
					
					// Only defined LPARs are listed, formatted to two digits (LparNo 3 becomes
					// "03"). The VNIC list is built for the first defined LPAR's ID, or for ""
					// when none exist.
					VViewFnc.GetLparList("", wkHvm.ID, out wkHvm.ListLpar);
					String lparId = "";
					foreach (CLparData clp in wkHvm.ListLpar) 
					{
						if (clp.Defined)
						{
							cbLpar.Items.Add(clp.LparNo.ToString("00"));
							if (String.IsNullOrEmpty(lparId))
							{
								lparId = clp.ID;
							}
						}
					}
					List<CLogNicPortData> wkLPortLst;
					VViewFnc.GetLogNicPortList("", wkHvm.ID, lparId, out wkLPortLst);
					foreach (CLogNicPortData wkLPort in wkLPortLst)
					{
						if (wkLPort.isVNic() || wkLPort.Vf == "v")
						{
							continue;
						}
						cbVnic.Items.Add(wkLPort.VNicNum);
					}
				}
			}
			
			// Selecting an LPAR below fires cbLpar_SelectedIndexChanged, which rebuilds cbVnic for
			// that LPAR before this handler's own cbVnic selection.
			if (cbNic.Items.Count != 0)
			{
				cbNic.SelectedIndex = 0;
			}
			if (cbLpar.Items.Count != 0)
			{
				cbLpar.SelectedIndex = 0;
			}
			if (cbVnic.Items.Count != 0)
			{
				cbVnic.SelectedIndex = 0;
			}
			CheckParametor();
		}
		
		private void btFilterClear_Click(object sender, EventArgs e)
		{
			richTextBox3.Text = FilterNonMsg;
			dgvFilterSetting.Rows.Clear();
			CheckParametor();
		}

		private void btParamAdd_Click(object sender, EventArgs e)
		{
			String text = "";
			foreach (DataGridViewRow wkRow in dgvFilterSetting.Rows)
			{
				DataGridViewComboBoxCell cmbCell1 = wkRow.Cells["colCmbDir"]
					as DataGridViewComboBoxCell;
				DataGridViewComboBoxCell cmbCell2 = wkRow.Cells["colCmbTarget"]
					as DataGridViewComboBoxCell;
				DataGridViewTextBoxCell txtCell1 = wkRow.Cells["colTxtTarget"]
					as DataGridViewTextBoxCell;
				DataGridViewComboBoxCell cmbCell3 = wkRow.Cells["colCmbOperation"]
					as DataGridViewComboBoxCell;
				if (cmbCell1.Value == null || 
				    cmbCell2.Value == null ||
				    txtCell1.Value == null)
				{
					continue;
				}
				
				text = text + "Target=" + cmbCell1.Value + " ";
				text = text + cmbCell2.Value + "=" + txtCell1.Value + " ";
				if (cmbCell3.Value != null && 
				    wkRow.Index != dgvFilterSetting.Rows.Count - 2)
				{
					text = text + "Operation=" + cmbCell3.Value + " ";
				}
				text = text + "\r\n";
			}
			// If no row qualifies, the previous text (or placeholder) stays.
			if (!String.IsNullOrEmpty(text))
			{
				richTextBox3.Text = text;
			}
		}

		/// <summary>
		/// For a "Protocol" factor, inline editing of the value cell is cancelled.
		/// FormProtocolSetting is opened with the current value instead, and its result is written
		/// back only on OK.
		/// </summary>
		private void dgvFilterSetting_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			
			if (dgvFilterSetting.Columns[e.ColumnIndex].Name == "colTxtTarget")
			{
				DataGridViewComboBoxCell cmbCell1 = dgvFilterSetting.Rows[e.RowIndex].Cells["colCmbTarget"]
					as DataGridViewComboBoxCell;
				if (cmbCell1.Value == null) 
				{
					return;
				}
				if (cmbCell1.Value.ToString() != "Protocol")
				{
					return;
				}
				e.Cancel = true;
				
				String textStr = "";
				if (dgvFilterSetting.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null) 
				{
					textStr = dgvFilterSetting.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
				}
				FormProtocolSetting frm = new FormProtocolSetting(textStr);
				
				DialogResult dlgRes1 = frm.ShowDialog(this);
				if (dlgRes1 != DialogResult.OK)
				{
					frm.Dispose();
					return;
				}
				dgvFilterSetting.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = frm.GetSelectMode();
				frm.Dispose();
				
			} 
			else if (dgvFilterSetting.Columns[e.ColumnIndex].Name == "colCmbDir")
			{
				DataGridViewComboBoxCell cmbCell1 = dgvFilterSetting.Rows[e.RowIndex].Cells["colCmbDir"]
					as DataGridViewComboBoxCell;
				cmbCell1.Items.Clear();
				cmbCell1.Items.Add("All");
				cmbCell1.Items.Add("Src");
				cmbCell1.Items.Add("Dst");
				
				DataGridViewComboBoxCell cmbCell2 = dgvFilterSetting.Rows[e.RowIndex].Cells["colCmbTarget"]
					as DataGridViewComboBoxCell;
				if (cmbCell2.Value == null) 
				{
					return;
				}
				if (cmbCell2.Value.ToString() != "Protocol")
				{
					return;
				}
				
				cmbCell1.Items.Clear();
				cmbCell1.Items.Add("All");
			}
		}
		
		private delegate void TextCheck(String str);
		/// <summary>
		/// Called off the UI thread, it re-enters itself through Invoke, so the text box is always
		/// written on the thread that owns it.
		/// </summary>
		public void SetText(String str)
		{
			if (this.InvokeRequired)
			{
				TextCheck textCheck = delegate(String s)
				{
					this.SetText(s);
				};
				this.Invoke(textCheck, new object[] { str });
				return;
				
			}
			this.richTextBox1.Text = str;
		}

		/// <summary>
		/// When the status cell reads "Run" (ACTIVE or READING), closing asks for confirmation. OK
		/// switches to Stop, which runs the stop and download path before the close proceeds;
		/// Cancel keeps the form open.
		/// </summary>
		private void FormPacketDump_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (dgvGroupView1.Rows[StatusRowIdx].Cells[1].Value.ToString().Equals("Run"))
			{
				String message = "This operation terminates ongoing process " + 
						"and closes window you are operating.\n" +
						"Are you sure you want to continue this operation?";
				String caption = "Confirm";
				DialogResult dlgRes1 = MessageBox.Show(message, caption, 
						MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
				if (dlgRes1 != DialogResult.OK) 
				{
					e.Cancel = true;
					return;
				} 
				rBStart.Checked = false;
				rBStop.Checked = true;
			}
		}

		/// <summary>
		/// After the factor changes, the direction choices are reset. For "Protocol" the only
		/// choice is "All" and it is set, so btParamAdd_Click never skips that row for a missing
		/// direction.
		/// </summary>
		private void dgvFilterSetting_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (dgvFilterSetting.Columns[e.ColumnIndex].Name == "colCmbTarget")
			{
				DataGridViewComboBoxCell cmbCell1 = dgvFilterSetting.Rows[e.RowIndex].Cells["colCmbDir"]
					as DataGridViewComboBoxCell;
				cmbCell1.Items.Clear();
				cmbCell1.Items.Add("All");
				cmbCell1.Items.Add("Src");
				cmbCell1.Items.Add("Dst");
				
				DataGridViewComboBoxCell cmbCell2 = dgvFilterSetting.Rows[e.RowIndex].Cells["colCmbTarget"]
					as DataGridViewComboBoxCell;
				if (cmbCell2.Value == null) 
				{
					return;
				}
				if (cmbCell2.Value.ToString() != "Protocol")
				{
					return;
				}
				
				cmbCell1.Items.Clear();
				cmbCell1.Items.Add("All");
				cmbCell1.Value = "All";
			}
		}

        /// <summary>
        /// Restarts itself only while the status cell reads "Run", so counting stops after the
        /// status changes; ExeTime is reset to 0 on each Start.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Stop();
            ExeTime++;
            dgvGroupView1.Rows[TimeRowIdx].Cells[1].Value = ExeTime;
            if (dgvGroupView1.Rows[StatusRowIdx].Cells[1].Value.ToString().Equals("Run"))
            {
                timer2.Start();
            }
        }
        
        /// <summary>
        /// NIC mode: enables the NIC selector and disables the LPAR/VNIC selectors, then rechecks
        /// which inputs Start needs.
        /// </summary>
        private void rbNic_CheckedChanged(object sender, EventArgs e)
        {
        	lblNic.Enabled = true;
        	cbNic.Enabled = true;
        	lblLpar.Enabled = false;
			cbLpar.Enabled = false;
			lblVNic.Enabled = false;
			cbVnic.Enabled = false;
			CheckParametor();
        }        
		/// <summary>
		/// LPAR mode is the reverse, and CheckParametor then requires both an LPAR and a VNIC.
		/// </summary>
		private void rbLpar_CheckedChanged(object sender, EventArgs e)
		{
			lblNic.Enabled = false;
			cbNic.Enabled = false;
			lblLpar.Enabled = true;
			cbLpar.Enabled = true;
			lblVNic.Enabled = true;
			cbVnic.Enabled = true;
			CheckParametor();
        }
        /// <summary>
        /// Rebuilds the VNIC list for the LPAR whose two-digit number matches the combo text,
        /// skipping ports for which isVNic() is true or Vf is "v", as the host handler does.
        /// </summary>
        private void cbLpar_SelectedIndexChanged(object sender, EventArgs e)
        {
			String hvmIp = cBTargetHvmIp.Text;
			String lparNo = cbLpar.Text;
			List<CHvmData> GvHvmList;
			VViewFnc.GetHvmList(out GvHvmList,"");
			cbVnic.Items.Clear();
			foreach (CHvmData wkHvm in GvHvmList) 
			{
				if (wkHvm.HvmIP.Equals(hvmIp))
				{
					VViewFnc.GetLparList("", wkHvm.ID, out wkHvm.ListLpar);
					foreach (CLparData clp in wkHvm.ListLpar) 
					{
						if (clp.LparNo.ToString("00").Equals(lparNo))
						{
							List<CLogNicPortData> wkLPortLst;
							VViewFnc.GetLogNicPortList("", wkHvm.ID, clp.ID, out wkLPortLst);
							foreach (CLogNicPortData wkLPort in wkLPortLst)
							{
								if (wkLPort.isVNic() || wkLPort.Vf == "v")
								{
									continue;
								}
								cbVnic.Items.Add(wkLPort.VNicNum);
							}
						}
					}
				}
			}
			
			if (cbVnic.Items.Count != 0)
			{
				cbVnic.SelectedIndex = 0;
			}
			CheckParametor();
        }
    }
}
