/*
 * Builds the initial state of a log-management form for one or more monitored hosts. Each host's
 * settings are read through the supplied function object, and the controls are filled from them.
 * Every constructor sets the same defaults, builds the designer controls once, and then calls
 * initCommon, which runs the per-area init methods in a fixed order. Those init methods share one
 * rule: the first host's value is shown, and any host that differs turns the control
 * indeterminate, "-", or a neutral default. Backup mode must be set before initCommon runs,
 * because most init methods return early when it is on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Common.UserForm;
using ZalroDex.Monitoring.Function;
using ZalroDex.Monitoring.Function.VirtFunction;
namespace ZalroDex.Monitoring.UserForm
{
	public partial class FormMonitorLogManage : Form, IFormPrgBar
	{
		/// <summary>
		/// Takes rows of host name (index 0) and IP (index 1). The row count becomes
		/// TargetHvmCount, and every init method reads these rows by index.
		/// </summary>
		public FormMonitorLogManage(string[][] sHvm, VirtMonitorFunction Fnc)
		{
			this.NameIpDelim = " : ";
			this.TargetPath = "";
			this.LogReadMsg = "The history file is being read.";
			this.StartDate = DateTime.Now.ToString("yyyyMMdd");
			this.LastDate = DateTime.Now.ToString("yyyyMMdd");
			this.SrcLogPath = "";
			this.ComponentNotInitialized = true;
			this.ExcuteMabs = new MonitorAutoBackupSetting();
			this.HvmOperation = new List<FormMonitorLogManage.CHvmOperation>();
			this.InfoChkList = new string[]
			{
				"System CPU",
				"Logical CPU"
			};
			this.InfoCheck = new CheckBox[2];
			// ComponentNotInitialized was set true just above, so this always builds the controls
			// here and clears the flag. That keeps initCommon from building them a second time.
			if (this.ComponentNotInitialized)
			{
				this.InitializeComponent();
				this.ComponentNotInitialized = false;
			}
			this.initCommon(sHvm, Fnc);
		}
		/// <summary>
		/// Single-host form: wraps the name and IP into a one-row array with the same [name, IP]
		/// layout the array constructor takes.
		/// </summary>
		public FormMonitorLogManage(string sHvmIp, string sHvmName, VirtMonitorFunction Fnc)
		{
			this.NameIpDelim = " : ";
			this.TargetPath = "";
			this.LogReadMsg = "The history file is being read.";
			this.StartDate = DateTime.Now.ToString("yyyyMMdd");
			this.LastDate = DateTime.Now.ToString("yyyyMMdd");
			this.SrcLogPath = "";
			this.ComponentNotInitialized = true;
			this.ExcuteMabs = new MonitorAutoBackupSetting();
			this.HvmOperation = new List<FormMonitorLogManage.CHvmOperation>();
			this.InfoChkList = new string[]
			{
				"System CPU",
				"Logical CPU"
			};
			this.InfoCheck = new CheckBox[2];
			if (this.ComponentNotInitialized)
			{
				this.InitializeComponent();
				this.ComponentNotInitialized = false;
			}
			string[][] sHvm = new string[][]
			{
				new string[]
				{
					sHvmName,
					sHvmIp
				}
			};
			this.initCommon(sHvm, Fnc);
		}
		/// <summary>
		/// Opens the form over backup history at sSrcLogPath instead of the live log folder.
		/// </summary>
		public FormMonitorLogManage(string sHvmIp, string sHvmName, string sSrcLogPath, VirtMonitorFunction Fnc)
		{
			this.NameIpDelim = " : ";
			this.TargetPath = "";
			this.LogReadMsg = "The history file is being read.";
			this.StartDate = DateTime.Now.ToString("yyyyMMdd");
			this.LastDate = DateTime.Now.ToString("yyyyMMdd");
			this.SrcLogPath = "";
			this.ComponentNotInitialized = true;
			this.ExcuteMabs = new MonitorAutoBackupSetting();
			this.HvmOperation = new List<FormMonitorLogManage.CHvmOperation>();
			this.InfoChkList = new string[]
			{
				"System CPU",
				"Logical CPU"
			};
			this.InfoCheck = new CheckBox[2];
			if (this.ComponentNotInitialized)
			{
				this.InitializeComponent();
				this.ComponentNotInitialized = false;
			}
			// Must come after InitializeComponent, because it removes tab pages the designer
			// created. It must also come before initCommon, so the init methods see UseBackUpMode
			// as true.
			this.setupUseBackUpMode();
			string[][] sHvm = new string[][]
			{
				new string[]
				{
					sHvmName,
					sHvmIp
				}
			};
			// Set before initCommon. initDateCb uses it both as the folder to scan and as the
			// switch to name log folders after the host name.
			this.SrcLogPath = sSrcLogPath;
			this.initCommon(sHvm, Fnc);
		}
		/// <summary>
		/// Turns the form read-only for backup history. The title gets a suffix and is passed
		/// through the operation-mode title helper. The setting, clear, backup and auto-setting
		/// tabs are removed, so only the viewing tabs stay.
		/// </summary>
		private void setupUseBackUpMode()
		{
			this.UseBackUpMode = true;
			base.Text += " [ For Backup History ]";
			this.Text = VirtGuiLib.GetOpeModeTitle(VirtGlobal.VNaviMode, this.Text);
			this.tabctlOperation.TabPages.Remove(this.tabSetting);
			this.tabctlOperation.TabPages.Remove(this.tabClear);
			this.tabctlOperation.TabPages.Remove(this.tabBackUp);
			this.tabctlOperation.TabPages.Remove(this.tabAutoSetting);
		}
		/// <summary>
		/// Fills every control from the hosts' current settings. Controls that read settings or run
		/// handlers first, then the enable/visibility passes run last, so they see the values
		/// already loaded. InitNowFlg stays true only while these steps run.
		/// </summary>
		private void initCommon(string[][] sHvm, VirtMonitorFunction Fnc)
		{
			if (this.ComponentNotInitialized)
			{
				this.InitializeComponent();
				this.ComponentNotInitialized = false;
			}
			this.InitNowFlg = true;
			this.Hvm = sHvm;
			this.MyFnc = Fnc;
			// GetLength(0) on a jagged array is the number of host rows.
			this.TargetHvmCount = this.Hvm.GetLength(0);
			this.cbExportCSVMode.Text = "CPU";
			for (int index = 0; index < this.TargetHvmCount; index++)
			{
				TreeNode node = new TreeNode(this.GetHvmNameStr(this.Hvm[index][0], this.Hvm[index][1]));
				// The string indexer returns null when no node has that key, so the tree must
				// already hold a node keyed "Target HVM".
				this.treeView1.Nodes["Target HVM"].Nodes.Add(node);
			}
			this.treeView1.Nodes["Target HVM"].Expand();
			this.DateSettingControl();
			// In live mode SrcLogPath is empty, so initDateCb reads each host's current log
			// folder.
			this.initDateCb(this.SrcLogPath);
			this.initLogOutputFolder();
			this.initLogAutoClear();
			this.initLogAutoBackUp();
			this.initLogAutoAverage();
			this.initLogPhyCpu();
			this.initMonitoringMode();
			this.initLogManualBackUp();
			this.initVNaviMode();
			this.ButtonEnableControl();
			this.DateSettingEnableControl();
			this.lblHvmSh.Text = MonitorSystemManage_String.MSG_MONITORINGMODE_HVMSHMODE;
			this.lblGetPerf.Text = MonitorSystemManage_String.MSG_MONITORINGMODE_GETPERFMODE;
			// Passes an empty title and no message. This returns true only when every host reports
			// "Stop", or always in backup mode. The monitoring-mode controls can therefore be
			// edited only while monitoring is stopped on all hosts.
			if (this.CheckHvmMonitorStatus("", "Stop", false))
			{
				this.rbHvmShMode.Enabled = true;
				this.rbGetPerfMode.Enabled = true;
				this.cbEnablePhysicalCpuLog.Enabled = true;
				this.lblHvmShMode.Enabled = true;
				this.lblGetPerfMode.Enabled = true;
				this.lblHvmSh.Enabled = true;
				this.lblGetPerf.Enabled = true;
				this.gbMonitoringMode.Enabled = true;
			}
			else
			{
				this.rbHvmShMode.Enabled = false;
				this.rbGetPerfMode.Enabled = false;
				this.cbEnablePhysicalCpuLog.Enabled = false;
				this.lblHvmShMode.Enabled = false;
				this.lblGetPerfMode.Enabled = false;
				this.lblHvmSh.Enabled = false;
				this.lblGetPerf.Enabled = false;
				this.gbMonitoringMode.Enabled = false;
			}
			// Runs after initLogPhyCpu and overrides the enabled state that method left. The
			// physical-CPU option is usable only when the HvmSh mode radio ended up checked; a
			// mixed-mode host set leaves it unchecked, so the option is disabled.
			if (this.rbHvmShMode.Checked)
			{
				this.cbEnablePhysicalCpuLog.Enabled = true;
			}
			else
			{
				this.cbEnablePhysicalCpuLog.Enabled = false;
			}
			// Applied again here even when setupUseBackUpMode already passed the title through the
			// same helper.
			this.Text = VirtGuiLib.GetOpeModeTitle(VirtGlobal.VNaviMode, this.Text);
			this.InitNowFlg = false;
		}
		private void initMonitoringMode()
		{
			// Indexing monitoringModes[0] assumes at least one host; an empty host list would throw
			// here and in the other init methods.
			string[] monitoringModes = new string[this.TargetHvmCount];
			for (int index = 0; index < this.TargetHvmCount; index++)
			{
				string sHvmIp = this.Hvm[index][1];
				monitoringModes[index] = this.MyFnc.getMonitoringMode(sHvmIp);
			}
			// HvmSh is tested before GetPerf, so a mode string containing both is shown as HvmSh.
			// The later loop compares whole strings exactly, so ["HvmSh","HvmSh"] keeps HvmSh
			// checked, while ["HvmSh","GetPerf"] clears both radios.
			if (monitoringModes[0].Contains("HvmSh"))
			{
				this.rbHvmShMode.Checked = true;
				this.rbGetPerfMode.Checked = false;
			}
			else if (monitoringModes[0].Contains("GetPerf"))
			{
				this.rbGetPerfMode.Checked = true;
				this.rbHvmShMode.Checked = false;
			}
			else
			{
				this.rbGetPerfMode.Checked = false;
				this.rbHvmShMode.Checked = false;
			}
			for (int index = 1; index < this.TargetHvmCount; index++)
			{
				if (monitoringModes[0] != monitoringModes[index])
				{
					this.rbGetPerfMode.Checked = false;
					this.rbHvmShMode.Checked = false;
					return;
				}
			}
		}
		/// <summary>
		/// Builds the sorted union of history dates across all hosts and fills the year combos from
		/// it. Month and day combos always get the fixed lists "01".."12" and "01".."31", whatever
		/// the month. The "to" and single-date fields default to the newest date, and the "from"
		/// fields to the oldest.
		/// </summary>
		private void initDateCb(string LogPath)
		{
			List<string> historyDates = new List<string>();
			for (int index = 0; index < this.TargetHvmCount; index++)
			{
				string sHvmIp = this.Hvm[index][1];
				string hvmName = this.Hvm[index][0];
				string logFolderHvmName = this.MyFnc.GetLogFolderHvmName(sHvmIp);
				// When reading backup history, the folder is named after the host name in the row
				// rather than the configured log folder name for that IP.
				if (!string.IsNullOrEmpty(this.SrcLogPath))
				{
					logFolderHvmName = hvmName;
				}
				string[] hvmHistoryDate = this.MyFnc.GetHvmHistoryDate(sHvmIp, logFolderHvmName, string.IsNullOrEmpty(LogPath) ? this.MyFnc.GetCurrentLogFolder(sHvmIp) : LogPath);
				for (int dateIndex = 0; dateIndex < hvmHistoryDate.Length; dateIndex++)
				{
					string historyDate = hvmHistoryDate[dateIndex];
					// The same date found for several hosts is kept once, so each year appears
					// once in the combos below.
					if (!historyDates.Contains(historyDate))
					{
						historyDates.Add(historyDate);
					}
				}
			}
			// Dates are "yyyyMMdd" digit strings of equal length, so a plain string sort puts them
			// in chronological order. That makes the first item the oldest and the last the
			// newest.
			historyDates.Sort();
			foreach (string historyDate in historyDates)
			{
				// Characters 0–3 are the year, 4–5 the month and 6–7 the day. This slicing expects
				// every date string to be at least eight characters long.
				string year = historyDate.Substring(0, 4);
				if (!this.cbFromYear.Items.Contains(year))
				{
					this.cbFromYear.Items.Add(year);
				}
				if (!this.cbToYear.Items.Contains(year))
				{
					this.cbToYear.Items.Add(year);
				}
				if (!this.cbSpeYear.Items.Contains(year))
				{
					this.cbSpeYear.Items.Add(year);
				}
			}
			for (int month = 1; month <= 12; month++)
			{
				// "{0,0:d2}" pads to two digits, so 7 becomes "07". That matches the month slice
				// taken from the date strings.
				this.cbFromMonth.Items.Add(string.Format("{0,0:d2}", month));
				this.cbToMonth.Items.Add(string.Format("{0,0:d2}", month));
				this.cbSpeMonth.Items.Add(string.Format("{0,0:d2}", month));
			}
			for (int day = 1; day <= 31; day++)
			{
				this.cbFromDay.Items.Add(string.Format("{0,0:d2}", day));
				this.cbToDay.Items.Add(string.Format("{0,0:d2}", day));
				this.cbSpeDay.Items.Add(string.Format("{0,0:d2}", day));
			}
			if (historyDates.Count > 0)
			{
				this.StartDate = historyDates[0];
				this.LastDate = historyDates[historyDates.Count - 1];
			}
			// With no history found, StartDate and LastDate keep the constructor default
			// "yyyyMMdd" of today.
			this.cbToYear.Text = (this.cbSpeYear.Text = this.LastDate.Substring(0, 4));
			this.cbToMonth.Text = (this.cbSpeMonth.Text = this.LastDate.Substring(4, 2));
			this.cbToDay.Text = (this.cbSpeDay.Text = this.LastDate.Substring(6, 2));
			this.cbFromYear.Text = this.StartDate.Substring(0, 4);
			this.cbFromMonth.Text = this.StartDate.Substring(4, 2);
			this.cbFromDay.Text = this.StartDate.Substring(6, 2);
		}
		/// <summary>
		/// Shows the shared log output folder, or "-" as soon as any host's folder differs from the
		/// first. Skipped in backup mode, where the setting tab has been removed.
		/// </summary>
		private void initLogOutputFolder()
		{
			if (this.UseBackUpMode)
			{
				return;
			}
			string[] logFolders = new string[this.TargetHvmCount];
			for (int index = 0; index < this.TargetHvmCount; index++)
			{
				string sHvmIp = this.Hvm[index][1];
				logFolders[index] = this.MyFnc.GetCurrentLogFolder(sHvmIp);
				if (index > 0)
				{
					if (logFolders[0] != logFolders[index])
					{
						this.txtPathSetting.Text = "-";
						return;
					}
				}
				else
				{
					this.txtPathSetting.Text = logFolders[0];
				}
			}
		}
		/// <summary>
		/// Loads auto-clear enable, interval and mode. The first host's values are shown, then
		/// overridden per field when any host disagrees: the checkbox becomes Indeterminate, the
		/// days box shows "-", and both mode radios are cleared.
		/// </summary>
		private void initLogAutoClear()
		{
			if (this.UseBackUpMode)
			{
				return;
			}
			bool[] autoClearEnables = new bool[this.TargetHvmCount];
			int[] autoClearIntervals = new int[this.TargetHvmCount];
			string[] autoClearModes = new string[this.TargetHvmCount];
			for (int index = 0; index < this.TargetHvmCount; index++)
			{
				string sHvmIp = this.Hvm[index][1];
				autoClearEnables[index] = this.MyFnc.getLogAutoClearEnable(sHvmIp);
				autoClearIntervals[index] = this.MyFnc.getLogAutoClearInterval(sHvmIp);
				autoClearModes[index] = this.MyFnc.getLogAutoClearMode(sHvmIp);
			}
			if (autoClearEnables[0])
			{
				this.cbEnableAutoClear.CheckState = CheckState.Checked;
			}
			else
			{
				this.cbEnableAutoClear.CheckState = CheckState.Unchecked;
			}
			this.txtAutoClearDays.Text = autoClearIntervals[0].ToString();
			// Only the exact string "ALL" selects clear-all; any other mode, including null,
			// selects the interval radio.
			if (autoClearModes[0] == "ALL")
			{
				this.rbAutoClearAll.Checked = true;
				this.rbAutoClearInterval.Checked = false;
			}
			else
			{
				this.rbAutoClearAll.Checked = false;
				this.rbAutoClearInterval.Checked = true;
			}
			for (int index = 1; index < this.TargetHvmCount; index++)
			{
				if (autoClearEnables[0] != autoClearEnables[index])
				{
					this.cbEnableAutoClear.CheckState = CheckState.Indeterminate;
					break;
				}
			}
			for (int index = 1; index < this.TargetHvmCount; index++)
			{
				if (autoClearIntervals[0] != autoClearIntervals[index])
				{
					this.txtAutoClearDays.Text = "-";
					break;
				}
			}
			for (int index = 1; index < this.TargetHvmCount; index++)
			{
				if (autoClearModes[0] != autoClearModes[index])
				{
					this.rbAutoClearAll.Checked = false;
					this.rbAutoClearInterval.Checked = false;
				}
			}
		}
		/// <summary>
		/// Fills the hour (00–23) and minute (00–59) combos and sets defaults of 00:00 for start
		/// times and 23:59 for the target time; this runs in backup mode as well. In live mode it
		/// then loads each host's auto-backup settings, shows the first host's values, and marks
		/// every field where another host differs.
		/// </summary>
		private void initLogAutoBackUp()
		{
			this.cmbAutoBackupStartHour.Items.Clear();
			this.cmbAutoBackupStartMin.Items.Clear();
			this.cmbLogStartHour.Items.Clear();
			this.cmbLogStartMin.Items.Clear();
			this.cmbTargetHour.Items.Clear();
			this.cmbTargetMin.Items.Clear();
			for (int hour = 0; hour < 24; hour++)
			{
				this.cmbAutoBackupStartHour.Items.Add(hour.ToString("00"));
				this.cmbLogStartHour.Items.Add(hour.ToString("00"));
				this.cmbTargetHour.Items.Add(hour.ToString("00"));
			}
			this.cmbAutoBackupStartHour.SelectedIndex = 0;
			this.cmbLogStartHour.SelectedIndex = 0;
			// Count - 1 is index 23, the "23" item. The same logic on the minute combo below
			// selects "59", which gives the 23:59 default.
			this.cmbTargetHour.SelectedIndex = this.cmbTargetHour.Items.Count - 1;
			for (int minute = 0; minute < 60; minute++)
			{
				this.cmbAutoBackupStartMin.Items.Add(minute.ToString("00"));
				this.cmbLogStartMin.Items.Add(minute.ToString("00"));
				this.cmbTargetMin.Items.Add(minute.ToString("00"));
			}
			this.cmbAutoBackupStartMin.SelectedIndex = 0;
			this.cmbLogStartMin.SelectedIndex = 0;
			this.cmbTargetMin.SelectedIndex = this.cmbTargetMin.Items.Count - 1;
			if (this.UseBackUpMode)
			{
				return;
			}
			// All dependent controls start disabled. The end of the method enables them again,
			// depending on the enable checkbox.
			this.cbEnableAutoBackUp.Enabled = false;
			this.txtAutoBackUpDays.Enabled = false;
			this.txtBackUpPathSetting.Enabled = false;
			this.cmbAutoBackupStartHour.Enabled = false;
			this.cmbAutoBackupStartMin.Enabled = false;
			this.cmbTargetHour.Enabled = false;
			this.cmbTargetMin.Enabled = false;
			this.cbCpu.Enabled = false;
			this.cbNic.Enabled = false;
			this.cbHba.Enabled = false;
			this.cbInterval.Enabled = false;
			this.cbMin.Enabled = false;
			this.cbHour.Enabled = false;
			this.cbUser.Enabled = false;
			this.rbFormat1.Enabled = false;
			this.rbFormat2.Enabled = false;
			bool[] autoBackUpEnables = new bool[this.TargetHvmCount];
			int[] autoBackUpIntervals = new int[this.TargetHvmCount];
			string[] autoBackUpPaths = new string[this.TargetHvmCount];
			bool[] autoBackUpAndClearEnables = new bool[this.TargetHvmCount];
			MonitorAutoBackupSetting[] autoBackupSettings = new MonitorAutoBackupSetting[this.TargetHvmCount];
			for (int index = 0; index < this.TargetHvmCount; index++)
			{
				string sHvmIp = this.Hvm[index][1];
				autoBackUpEnables[index] = this.MyFnc.getLogAutoBackUpEnable(sHvmIp);
				autoBackUpIntervals[index] = this.MyFnc.getLogAutoBackUpInterval(sHvmIp);
				autoBackUpPaths[index] = this.MyFnc.getLogAutoBackUpPath(sHvmIp);
				autoBackUpAndClearEnables[index] = this.MyFnc.getLogAutoBackUpAndClearEnable(sHvmIp);
				this.MyFnc.getLogAutoBackupSetting(sHvmIp, out autoBackupSettings[index]);
				// A stored interval of 0 is shown and compared as 1 day. Two hosts holding 0 and 1
				// therefore count as matching and show "1".
				if (autoBackUpIntervals[index] == 0)
				{
					autoBackUpIntervals[index] = 1;
				}
			}
			this.txtAutoBackUpDays.Text = autoBackUpIntervals[0].ToString();
			this.txtBackUpPathSetting.Text = autoBackUpPaths[0].ToString();
			// A time must split into exactly two parts at ':'. "06:30" gives hour "06" and minute
			// "30", while a value without a colon or with extra parts falls back to the default.
			string[] backupStartTimeParts = autoBackupSettings[0].BackupStartTime.Split(new char[]
			{
				':'
			});
			string[] logStartTimeParts = autoBackupSettings[0].LogStartTime.Split(new char[]
			{
				':'
			});
			string[] targetTimeParts = autoBackupSettings[0].TargetTime.Split(new char[]
			{
				':'
			});
			if (autoBackUpEnables[0])
			{
				this.cbEnableAutoBackUp.CheckState = CheckState.Checked;
			}
			else
			{
				this.cbEnableAutoBackUp.CheckState = CheckState.Unchecked;
			}
			if (backupStartTimeParts.Count<string>() == 2)
			{
				this.cmbAutoBackupStartHour.Text = backupStartTimeParts[0];
				this.cmbAutoBackupStartMin.Text = backupStartTimeParts[1];
			}
			else
			{
				this.cmbAutoBackupStartHour.Text = "00";
				this.cmbAutoBackupStartMin.Text = "00";
			}
			if (logStartTimeParts.Count<string>() == 2)
			{
				this.cmbLogStartHour.Text = logStartTimeParts[0];
				this.cmbLogStartMin.Text = logStartTimeParts[1];
			}
			else
			{
				this.cmbLogStartHour.Text = "00";
				this.cmbLogStartMin.Text = "00";
			}
			if (targetTimeParts.Count<string>() == 2)
			{
				this.cmbTargetHour.Text = targetTimeParts[0];
				this.cmbTargetMin.Text = targetTimeParts[1];
			}
			else
			{
				this.cmbTargetHour.Text = "23";
				this.cmbTargetMin.Text = "59";
			}
			// Mode is a bit set: 1 is CPU, 2 is NIC and 4 is HBA. A Mode of 5 checks CPU and HBA
			// and leaves NIC unchecked.
			if ((autoBackupSettings[0].Mode & 1) == 1)
			{
				this.cbCpu.CheckState = CheckState.Checked;
			}
			else
			{
				this.cbCpu.CheckState = CheckState.Unchecked;
			}
			if ((autoBackupSettings[0].Mode & 2) == 2)
			{
				this.cbNic.CheckState = CheckState.Checked;
			}
			else
			{
				this.cbNic.CheckState = CheckState.Unchecked;
			}
			if ((autoBackupSettings[0].Mode & 4) == 4)
			{
				this.cbHba.CheckState = CheckState.Checked;
			}
			else
			{
				this.cbHba.CheckState = CheckState.Unchecked;
			}
			// LogTarget bits: 1 is interval, 2 is minutes, 4 is hours and 8 is user-defined.
			if ((autoBackupSettings[0].LogTarget & 1) == 1)
			{
				this.cbInterval.CheckState = CheckState.Checked;
			}
			else
			{
				this.cbInterval.CheckState = CheckState.Unchecked;
			}
			if ((autoBackupSettings[0].LogTarget & 2) == 2)
			{
				this.cbMin.CheckState = CheckState.Checked;
			}
			else
			{
				this.cbMin.CheckState = CheckState.Unchecked;
			}
			if ((autoBackupSettings[0].LogTarget & 4) == 4)
			{
				this.cbHour.CheckState = CheckState.Checked;
			}
			else
			{
				this.cbHour.CheckState = CheckState.Unchecked;
			}
			if ((autoBackupSettings[0].LogTarget & 8) == 8)
			{
				this.cbUser.CheckState = CheckState.Checked;
			}
			else
			{
				this.cbUser.CheckState = CheckState.Unchecked;
			}
			// Only an exact "Format1" selects the first format; any other value selects Format2.
			// FileType below works the same way, with "OneFile".
			if (autoBackupSettings[0].Format == "Format1")
			{
				this.rbFormat1.Checked = true;
				this.rbFormat2.Checked = false;
			}
			else
			{
				this.rbFormat1.Checked = false;
				this.rbFormat2.Checked = true;
			}
			if (autoBackupSettings[0].FileType == "OneFile")
			{
				this.rbFileTypeOne.Checked = true;
				this.rbFileTypeDiff.Checked = false;
			}
			else
			{
				this.rbFileTypeOne.Checked = false;
				this.rbFileTypeDiff.Checked = true;
			}
			this.txtAdditionName.Text = autoBackupSettings[0].Name;
			if (autoBackupSettings[0].Second)
			{
				this.cbSecond.CheckState = CheckState.Checked;
			}
			else
			{
				this.cbSecond.CheckState = CheckState.Unchecked;
			}
			if (autoBackupSettings[0].Column)
			{
				this.cbColumn.CheckState = CheckState.Checked;
			}
			else
			{
				this.cbColumn.CheckState = CheckState.Unchecked;
			}
			for (int index = 1; index < this.TargetHvmCount; index++)
			{
				if (autoBackUpEnables[0] != autoBackUpEnables[index])
				{
					this.cbEnableAutoBackUp.CheckState = CheckState.Indeterminate;
					break;
				}
			}
			for (int index = 1; index < this.TargetHvmCount; index++)
			{
				if (autoBackUpIntervals[0] != autoBackUpIntervals[index])
				{
					this.txtAutoBackUpDays.Text = "-";
					break;
				}
			}
			for (int index = 1; index < this.TargetHvmCount; index++)
			{
				if (autoBackUpPaths[0] != autoBackUpPaths[index])
				{
					this.txtBackUpPathSetting.Text = "-";
					break;
				}
			}
			// Each later host is compared with the first host, not with its neighbour, and the
			// loop doesn't stop early. Any mismatch on a field marks it, whichever host caused it.
			for (int index = 1; index < this.TargetHvmCount; index++)
			{
				// A time that differs between hosts falls back to the default time instead of
				// showing "-".
				if (autoBackupSettings[0].BackupStartTime != autoBackupSettings[index].BackupStartTime)
				{
					this.cmbAutoBackupStartHour.Text = "00";
					this.cmbAutoBackupStartMin.Text = "00";
				}
				if (autoBackupSettings[0].LogStartTime != autoBackupSettings[index].LogStartTime)
				{
					this.cmbLogStartHour.Text = "00";
					this.cmbLogStartMin.Text = "00";
				}
				if (autoBackupSettings[0].TargetTime != autoBackupSettings[index].TargetTime)
				{
					this.cmbTargetHour.Text = "23";
					this.cmbTargetMin.Text = "59";
				}
				// Only the bits that differ are marked. With Mode 3 on the first host and 1 on
				// another, only NIC differs, so NIC becomes Indeterminate and CPU keeps its
				// checked state.
				if (autoBackupSettings[0].Mode != autoBackupSettings[index].Mode)
				{
					if ((autoBackupSettings[0].Mode & 1) != (autoBackupSettings[index].Mode & 1))
					{
						this.cbCpu.CheckState = CheckState.Indeterminate;
					}
					if ((autoBackupSettings[0].Mode & 2) != (autoBackupSettings[index].Mode & 2))
					{
						this.cbNic.CheckState = CheckState.Indeterminate;
					}
					if ((autoBackupSettings[0].Mode & 4) != (autoBackupSettings[index].Mode & 4))
					{
						this.cbHba.CheckState = CheckState.Indeterminate;
					}
				}
				if (autoBackupSettings[0].LogTarget != autoBackupSettings[index].LogTarget)
				{
					if ((autoBackupSettings[0].LogTarget & 1) != (autoBackupSettings[index].LogTarget & 1))
					{
						this.cbInterval.CheckState = CheckState.Indeterminate;
					}
					if ((autoBackupSettings[0].LogTarget & 2) != (autoBackupSettings[index].LogTarget & 2))
					{
						this.cbMin.CheckState = CheckState.Indeterminate;
					}
					if ((autoBackupSettings[0].LogTarget & 4) != (autoBackupSettings[index].LogTarget & 4))
					{
						this.cbHour.CheckState = CheckState.Indeterminate;
					}
					if ((autoBackupSettings[0].LogTarget & 8) != (autoBackupSettings[index].LogTarget & 8))
					{
						this.cbUser.CheckState = CheckState.Indeterminate;
					}
				}
				if (autoBackupSettings[0].Format != autoBackupSettings[index].Format)
				{
					this.rbFormat1.Checked = false;
					this.rbFormat2.Checked = false;
				}
				if (autoBackupSettings[0].FileType != autoBackupSettings[index].FileType)
				{
					this.rbFileTypeOne.Checked = false;
					this.rbFileTypeDiff.Checked = false;
				}
				if (autoBackupSettings[0].Name != autoBackupSettings[index].Name)
				{
					this.txtAdditionName.Text = "-";
				}
				if (autoBackupSettings[0].Second != autoBackupSettings[index].Second)
				{
					this.cbSecond.CheckState = CheckState.Indeterminate;
				}
				if (autoBackupSettings[0].Column != autoBackupSettings[index].Column)
				{
					this.cbColumn.CheckState = CheckState.Indeterminate;
				}
			}
			// A ticked enable checkbox has enabled the dependent controls in its CheckedChanged
			// handler; Indeterminate enables them here.
			this.cbEnableAutoBackUp.Enabled = true;
			if (this.cbEnableAutoBackUp.CheckState == CheckState.Indeterminate)
			{
				this.txtAutoBackUpDays.Enabled = true;
				this.txtBackUpPathSetting.Enabled = true;
				this.cmbAutoBackupStartHour.Enabled = true;
				this.cmbAutoBackupStartMin.Enabled = true;
				this.cbCpu.Enabled = true;
				this.cbNic.Enabled = true;
				this.cbHba.Enabled = true;
				this.cbInterval.Enabled = true;
				this.cbMin.Enabled = true;
				this.cbHour.Enabled = true;
				this.cbUser.Enabled = true;
				this.rbFormat1.Enabled = true;
				this.rbFormat2.Enabled = true;
			}
		}
		/// <summary>
		/// Selects the first item of the manual log-start combos and the last item of the manual
		/// target combos. In live mode it then enables the detailed manual-backup options only when
		/// the first manual format isn't selected. Setting index 0 expects those combos to already
		/// hold items.
		/// </summary>
		private void initLogManualBackUp()
		{
			this.cmbManualLogHour.SelectedIndex = 0;
			this.cmbManualTargetHour.SelectedIndex = this.cmbManualTargetHour.Items.Count - 1;
			this.cmbManualLogMin.SelectedIndex = 0;
			this.cmbManualTargetMin.SelectedIndex = this.cmbManualTargetMin.Items.Count - 1;
			if (this.UseBackUpMode)
			{
				return;
			}
			if (this.rbManualFormat1.Checked)
			{
				this.cmbManualLogHour.Enabled = false;
				this.cmbManualLogMin.Enabled = false;
				this.cmbManualTargetHour.Enabled = false;
				this.cmbManualTargetMin.Enabled = false;
				this.txtManualAddition.Enabled = false;
				this.btManualCheckName.Enabled = false;
				this.cbManualSecond.Enabled = false;
				this.cbManualColumn.Enabled = false;
				this.rbManualFileTypeDiff.Enabled = false;
				this.rbManualFileTypeOne.Enabled = false;
				return;
			}
			this.cmbManualLogHour.Enabled = true;
			this.cmbManualLogMin.Enabled = true;
			this.cmbManualTargetHour.Enabled = true;
			this.cmbManualTargetMin.Enabled = true;
			this.txtManualAddition.Enabled = true;
			this.btManualCheckName.Enabled = true;
			this.cbManualSecond.Enabled = true;
			this.cbManualColumn.Enabled = true;
			this.rbManualFileTypeDiff.Enabled = true;
			this.rbManualFileTypeOne.Enabled = true;
		}
		/// <summary>
		/// Loads the auto-average enable flag and interval. A missing or empty interval counts as
		/// "5s". If hosts differ, the interval shows "5s" rather than "-", and the checkbox becomes
		/// Indeterminate.
		/// </summary>
		private void initLogAutoAverage()
		{
			if (this.UseBackUpMode)
			{
				return;
			}
			this.cbEnableAutoAverageLog.Enabled = false;
			this.cmbBAverageTime.Enabled = false;
			bool[] autoAverageEnables = new bool[this.TargetHvmCount];
			string[] autoAverageTimes = new string[this.TargetHvmCount];
			for (int index = 0; index < this.TargetHvmCount; index++)
			{
				string sHvmIp = this.Hvm[index][1];
				autoAverageEnables[index] = this.MyFnc.getLogAutoAverageEnable(sHvmIp);
				autoAverageTimes[index] = this.MyFnc.getLogAutoAverageTime(sHvmIp);
				if (string.IsNullOrEmpty(autoAverageTimes[index]))
				{
					autoAverageTimes[index] = "5s";
				}
			}
			this.cmbBAverageTime.Text = autoAverageTimes[0];
			if (autoAverageEnables[0])
			{
				this.cbEnableAutoAverageLog.CheckState = CheckState.Checked;
			}
			else
			{
				this.cbEnableAutoAverageLog.CheckState = CheckState.Unchecked;
			}
			for (int index = 1; index < this.TargetHvmCount; index++)
			{
				if (autoAverageEnables[0] != autoAverageEnables[index])
				{
					this.cbEnableAutoAverageLog.CheckState = CheckState.Indeterminate;
					break;
				}
			}
			for (int index = 1; index < this.TargetHvmCount; index++)
			{
				if (autoAverageTimes[0] != autoAverageTimes[index])
				{
					this.cmbBAverageTime.Text = "5s";
					break;
				}
			}
			this.cbEnableAutoAverageLog.Enabled = true;
			// An Indeterminate checkbox gets its dependent combo and label enabled here, so the
			// user can still pick a value for all hosts.
			if (this.cbEnableAutoAverageLog.CheckState == CheckState.Indeterminate)
			{
				this.cmbBAverageTime.Enabled = true;
				this.lblAutoAverageLog.Enabled = true;
			}
		}
		/// <summary>
		/// Sets the physical-CPU logging checkbox from each host: Checked or Unchecked when all
		/// hosts agree, Indeterminate when they differ. initCommon later overrides its enabled
		/// state from the monitoring-mode radio.
		/// </summary>
		private void initLogPhyCpu()
		{
			if (this.UseBackUpMode)
			{
				return;
			}
			this.cbEnablePhysicalCpuLog.Enabled = false;
			bool[] phyCpuEnables = new bool[this.TargetHvmCount];
			for (int index = 0; index < this.TargetHvmCount; index++)
			{
				string sHvmIp = this.Hvm[index][1];
				phyCpuEnables[index] = this.MyFnc.getLogPhyCpuEnable(sHvmIp);
			}
			if (phyCpuEnables[0])
			{
				this.cbEnablePhysicalCpuLog.CheckState = CheckState.Checked;
			}
			else
			{
				this.cbEnablePhysicalCpuLog.CheckState = CheckState.Unchecked;
			}
			for (int index = 1; index < this.TargetHvmCount; index++)
			{
				if (phyCpuEnables[0] != phyCpuEnables[index])
				{
					this.cbEnablePhysicalCpuLog.CheckState = CheckState.Indeterminate;
					break;
				}
			}
			this.cbEnablePhysicalCpuLog.Enabled = true;
		}
		private void initVNaviMode()
		{
			// The save and clear buttons are shown only in the Normal and CantHVMSetting operation
			// modes and hidden in every other mode. The tab-change prompt below checks the same
			// two modes.
			if (VirtGlobal.VNaviMode == VNaviOperationMode.Normal || VirtGlobal.VNaviMode == VNaviOperationMode.CantHVMSetting)
			{
				this.btLogManageSave.Visible = true;
				this.btAutoBackupSave.Visible = true;
				this.btExecuteClear.Visible = true;
				return;
			}
			this.btLogManageSave.Visible = false;
			this.btAutoBackupSave.Visible = false;
			this.btExecuteClear.Visible = false;
		}
		/// <summary>
		/// Builds the tree node text as the name, then NameIpDelim, then the IP.
		/// </summary>
		private string GetHvmNameStr(string HvmName, string HvmIp)
		{
			return HvmName + this.NameIpDelim + HvmIp;
		}
		/// <summary>
		/// Asks before leaving a tab with unsaved settings. On cancel it switches back to the tab
		/// recorded in tabPage. TabChangeMsgFlg is cleared first, so the SelectedIndexChanged
		/// raised by that switch skips the prompt and just records the restored tab. After an OK
		/// the flag stays false, so later tab changes don't prompt until it is set again.
		/// </summary>
		private void tabctlOperation_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.SaveNecessaryFlg && this.TabChangeMsgFlg && (VirtGlobal.VNaviMode == VNaviOperationMode.Normal || VirtGlobal.VNaviMode == VNaviOperationMode.CantHVMSetting))
			{
				this.TabChangeMsgFlg = false;
				if (MessageBox.Show(this, "Log Management setting unsaved.\r\nAre you sure ?", "Tab Change", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
				{
					VirtLog.OpeTrace(LogLevel.Debug, "Cancel");
					this.tabctlOperation.SelectedTab = this.tabPage;
					this.TabChangeMsgFlg = true;
					return;
				}
			}
			this.tabPage = this.tabctlOperation.SelectedTab;
			this.DateSettingEnableControl();
		}
		/// <summary>
		/// Returns true only when every host's monitor status equals MustBe exactly; with no hosts
		/// it returns true. Backup mode always passes, and an empty MustBe always fails. When
		/// messageEnable is set, a dialog lists the hosts that didn't match before false is
		/// returned.
		/// </summary>
		private bool CheckHvmMonitorStatus(string Title, string MustBe, bool messageEnable)
		{
			if (this.UseBackUpMode)
			{
				return true;
			}
			List<string[]> hostsNotInStatus = new List<string[]>();
			if (string.IsNullOrEmpty(MustBe))
			{
				return false;
			}
			for (int index = 0; index < this.TargetHvmCount; index++)
			{
				string sHvmIp = this.Hvm[index][1];
				string hvmName = this.Hvm[index][0];
				string monitorStatus = this.MyFnc.GetMonitorStatus(sHvmIp);
				if (monitorStatus != MustBe)
				{
					hostsNotInStatus.Add(new string[]
					{
						hvmName,
						sHvmIp
					});
				}
			}
			if (hostsNotInStatus.Count != 0)
			{
				if (messageEnable)
				{
					FormOkDialog formOkDialog = new FormOkDialog(hostsNotInStatus, this);
					formOkDialog.FormBorderStyle = FormBorderStyle.FixedDialog;
					formOkDialog.Text = Title;
					formOkDialog.icon = SystemIcons.Error.ToBitmap();
					formOkDialog.label1.Text = "Monitor Status MUST be  \"" + MustBe + "\"";
					formOkDialog.label2.Text = "This operation is cancelled.";
					formOkDialog.ShowDialog();
					formOkDialog.Dispose();
				}
				return false;
			}
			return true;
		}
		/// <summary>
		/// True when any of the date-range radios is checked. The two selection helpers below
		/// follow the same pattern for their own radio groups.
		/// </summary>
		private bool GetDateSelection()
		{
			return this.rdAll.Checked || this.rdSpacific.Checked || this.rdSpan.Checked;
		}
		private bool GetOutputTargetSelection()
		{
			return this.rbSelectionInterval.Checked || this.rbSelectionMinutes.Checked || this.rbSelectionHour.Checked || this.rbSelectionUser.Checked;
		}
		private bool GetClearTargetSelection()
		{
			return this.rbClearAll.Checked || this.rbClearInterval.Checked;
		}
		/// <summary>
		/// Returns an inclusive range of "yyyyMMdd" strings. Both outputs stay empty when no date
		/// radio is checked.
		/// </summary>
		private void GetTargetDates(out string DateFrom, out string DateTo)
		{
			DateFrom = "";
			DateTo = "";
			if (this.rdAll.Checked)
			{
				// "All" covers the earliest and latest dates DateTime can format. Any real log
				// date falls between them under an ordinal comparison.
				DateFrom = DateTime.MinValue.ToString("yyyyMMdd");
				DateTo = DateTime.MaxValue.ToString("yyyyMMdd");
				return;
			}
			if (this.rdSpacific.Checked)
			{
				DateFrom = this.cbSpeYear.Text + this.cbSpeMonth.Text + this.cbSpeDay.Text;
				DateTo = DateFrom;
				return;
			}
			if (this.rdSpan.Checked)
			{
				string spanFrom = this.cbFromYear.Text + this.cbFromMonth.Text + this.cbFromDay.Text;
				string spanTo = this.cbToYear.Text + this.cbToMonth.Text + this.cbToDay.Text;
				// Ordinal comparison of the joined combo texts puts the earlier date first,
				// because the year has four digits and the month and day two. When the "from" date
				// is later, the two are swapped. Equal dates take the swap branch, which gives the
				// same value for both.
				if (string.CompareOrdinal(spanFrom, spanTo) < 0)
				{
					DateFrom = spanFrom;
					DateTo = spanTo;
					return;
				}
				DateFrom = spanTo;
				DateTo = spanFrom;
			}
		}
		/// <summary>
		/// In a radio group, CheckedChanged fires on both the radio being cleared and the one being
		/// checked, so DateSettingControl runs twice per switch. The same holds for the two
		/// handlers below.
		/// </summary>
		private void rdAll_CheckedChanged(object sender, EventArgs e)
		{
			this.DateSettingControl();
		}
		private void rdSpacific_CheckedChanged(object sender, EventArgs e)
		{
			this.DateSettingControl();
		}
		private void rdSpan_CheckedChanged(object sender, EventArgs e)
		{
			this.DateSettingControl();
		}
	}
}
