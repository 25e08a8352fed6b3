/*
 * Runs one migration request from this form from start to finish. Recovery, policy-add and
 * connectivity-test requests are handed to their own routines. Any other request goes through
 * these stages: check the combo-box selections, lock the form, build parameters, ask the user to
 * confirm, then walk a generated list of progress steps, calling one process method per step ID.
 * The walk stops at the first failing step and runs cleanup for it. The outcome, read from fields
 * such as m_MigraStatus and m_uiErrorCode, is written to migration history, and the finally block
 * always unlocks the form again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZalroDex.Common;
using ZalroDex.Common.UserForm;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer;
using ZalroDex.Migration.Common;
using ZalroDex.Migration.UserForm;
using ZalroDex.Adapter.OS;

namespace ZalroDex.Migration.UserForm
{
	public partial class FormMigrationMain : Form
	{
		/// <summary>
		/// Migration execution flow
		/// </summary>
		/// <param name="ExeType">Migration execution type</param>
		private void MajorProcessMigration(MigrationExecuteType ExeType)
		{
			// Every path out of this try, including the early returns for the three delegated
			// types and for invalid selections, passes through the finally block below. That block
			// restarts nothing, but it re-enables the controls and restores the title label's
			// context menu.
			try
			{
				VirtLog.OpeTrace(LogLevel.Debug, "{0}    call " + "MajorProcessMigration" + "({1})"
					, VirtLog._FncLine(), ExeType.ToString());

				// The menu is detached only for the duration of the run; the finally block
				// reattaches contextMenuStripGTI, so an early return never leaves the label
				// without it.
				lblMigraTitle.ContextMenuStrip = null;	// GTI Menu
				// Recovery, PolicyAdd and ConnectivityTest each return straight after their
				// delegate call. Their OK/NG result is only traced, and none of the selection
				// checks, confirmation or history code below runs for them.
				if (ExeType == MigrationExecuteType.Recovery)
				{
					VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "    call MajorProcessRecovery()");
					bool bRecoveryResult = MajorProcessRecovery();
					VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "    result " + (bRecoveryResult ? "OK" : "NG"));

					VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return");
					return;
				}

				if (ExeType == MigrationExecuteType.PolicyAdd)
				{
					VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "    call MajorProcessAddMigration()");
					bool bAddResult = MajorProcessAddMigration();
					VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "    result " + (bAddResult ? "OK" : "NG"));

					VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return");
					return;
				}

				if (ExeType == MigrationExecuteType.ConnectivityTest)
				{
					VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "    call MajorProcessConnTestMigration()");
					bool bConnTestResult = MajorProcessConnTestMigration();
					VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "    result " + (bConnTestResult ? "OK" : "NG"));

					VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return");
					return;
				}

				// Only Rehearsal gets the rehearsal animation; every other remaining type,
				// including real migrations, shows the single-migration animation.
				if (ExeType == MigrationExecuteType.Rehearsal)
					m_AnimeType = AnimationType.Rehearsal;
				else
					m_AnimeType = AnimationType.SingleMigration;

				// A SelectedIndex of -1 means nothing is chosen. The checks below turn that into a
				// silent return for every combo except the destination LPAR.
				int iIndexSrcChassis = this.cmbSrcChassis.SelectedIndex;
				int iIndexSrcHVM = this.cmbSrcHVM.SelectedIndex;
				int iIndexSrcLPAR = this.cmbSrcLPAR.SelectedIndex; ;
				int iIndexDstChassis = this.cmbDstChassis.SelectedIndex;
				int iIndexDstHVM = this.cmbDstHVM.SelectedIndex;
				int iIndexDstLPAR = this.cmbDstLPAR.SelectedIndex;

				ErrorInfomarionMigration EI = new ErrorInfomarionMigration();

				// Filled gradually: the source LPAR status is stored right after confirmation, and
				// the rest is copied in just before the history entry is written.
				CMigrationHistoryEntryParam VParam = new CMigrationHistoryEntryParam();

				CPhyNicPortData tmpMigPathSrc = null;
				CPhyNicPortData tmpMigPathDst = null;

				// These returns happen before any control is disabled, so the user sees no change.
				// A stale index larger than the backing list also returns instead of throwing.
				if (iIndexSrcChassis < 0 || iIndexSrcChassis >= m_ListInChassisData.Count)
					return;
				if (iIndexSrcHVM < 0 || iIndexSrcHVM >= m_HVMlistSrc.Count)
					return;
				if (iIndexSrcLPAR < 0 || iIndexSrcLPAR >= m_LPARlistSrc.Count)
					return;
				if (iIndexDstChassis < 0 || iIndexDstChassis >= m_ListInChassisData.Count)
					return;
				if (iIndexDstHVM < 0 || iIndexDstHVM >= m_HVMlistDst.Count)
					return;
				CLparData cldDestination;
				// When no destination LPAR is selected (index -1), the first entry of
				// m_LPARlistDst is chosen automatically, and the confirmation dialog labels it
				// "(Auto selected)". An empty destination list still aborts the run.
				if (iIndexDstLPAR >= 0)
				{
					if (iIndexDstLPAR >= m_LPARlistDst.Count)
						return;
					cldDestination = m_LPARlistDst[iIndexDstLPAR];
				}
				else
				{
					if (m_LPARlistDst.Count < 1)
						return;
					cldDestination = m_LPARlistDst[0];
				}

				// These two values are read before the form is locked.
				bool bEnableRetHVMShutDown = chkHVMShutdown.Enabled;
				bool bEnableRetHVMReboot = chkHVMReboot.Enabled;

				// The form is locked before parameters are read. From here on, an early return
				// relies on the finally block to unlock it; the finally block also restores
				// grpBoxReheaOpt and runs ExecuteBtnEnable.
				this.btnDoMigra.Enabled = false;
				this.grpBoxHistory.Enabled = false;
				this.grpBoxTargetSelection.Enabled = false;
				this.grpBoxSetting.Enabled = false;
				this.grpBoxReheaOpt.Enabled = false;
				this.btnCancel.Enabled = false;
				this.chkShowConfig.Enabled = false;
				this.btnWinChg.Enabled = false;
				this.btnShowRollback.Enabled = false;
				this.btnShowSysLog.Enabled = false;

				// The indexes were range-checked above, so these lookups cannot go out of range.
				CChassisData SrcChassis = m_ListInChassisData[iIndexSrcChassis];
				CHvmData SrcHVM = m_HVMlistSrc[iIndexSrcHVM];
				CLparData SrcLPAR = m_LPARlistSrc[iIndexSrcLPAR];
				CChassisData DstChassis = m_ListInChassisData[iIndexDstChassis];
				CHvmData DstHVM = m_HVMlistDst[iIndexDstHVM];

				var parameter = new MigraListPara();
				// When SetMigraParamFromWindow rejects the window's settings, the run ends here
				// with the controls still disabled until the finally block restores them.
				if (!SetMigraParamFromWindow(ExeType, out parameter))
					return;
				//   get dest proc grp string.
				string ProcGrpDstStr = (cmbDstProcGrp.Text != null) ? cmbDstProcGrp.Text : "";

				// Resolves the chosen migration path ports from their PCI segment, bus, device and
				// function. The results are only copied into the history entry at the end. Without
				// a chosen path they stay null.
				if (parameter.MPSrc != null)
					tmpMigPathSrc = SrcHVM.GetPhyNicPort(parameter.MPSrc.PCI_Seg, parameter.MPSrc.PCI_Bus, parameter.MPSrc.PCI_Dev, parameter.MPSrc.PCI_Fnc);
				if (parameter.MPDst != null)
					tmpMigPathDst = DstHVM.GetPhyNicPort(parameter.MPDst.PCI_Seg, parameter.MPDst.PCI_Bus, parameter.MPDst.PCI_Dev, parameter.MPDst.PCI_Fnc);

				string strTargetChkErrMsg = "";
				// The returned warning level decides how the confirmation dialog presents
				// strTargetChkErrMsg. This code does not return on an Error level; acting on it is
				// left to the dialog's result.
				var enumErrorLvl = CheckParameterForSingleMigration(parameter, ref strTargetChkErrMsg);

				var confItem = new FormConfirm.MigraConfDispItem();
				confItem.strWarningMsg = strTargetChkErrMsg;
				confItem.WarningMsgLevel = enumErrorLvl;
				// The "save configurations first" note is shown only when the check did not end at
				// Error level.
				if (confItem.WarningMsgLevel != FormConfirm.WarningLevel.Error)
					confItem.strPreMsg = "Saving configurations of target HVMs is necessary before execution.";
				confItem.SrcChassis = this.cmbSrcChassis.Text;
				confItem.SrcHVM = this.cmbSrcHVM.Text;
				confItem.SrcLPAR = this.cmbSrcLPAR.Text;
				confItem.DstChassis = this.cmbDstChassis.Text;
				confItem.DstHVM = this.cmbDstHVM.Text;
				if (iIndexDstLPAR >= 0)
					confItem.DstLPAR = this.cmbDstLPAR.Text;
				else
					confItem.DstLPAR = this.cmbDstLPAR.Items[0].ToString() + " - (Auto selected)";
				confItem.MigraType = parameter.MigraType.ToString();
				confItem.ActionType = parameter.ActionType.ToString();
				confItem.DstProcGrp = ProcGrpDstStr;

				// For standby-resume, active and connectivity-test methods, the dialog always
				// shows guest shutdown and destination activation as off with remote shutdown,
				// whatever the checkboxes say. Only the remaining methods reflect chkAutoShutdown,
				// chkActDstLPAR and the parameter's shutdown type.
				if (confItem.MigraType == TYPE_MIGRAMETHOD_STANDBYRESUME)
				{
					confItem.bGuestOSAutoShutdown = false;
					confItem.bDestActive = false;
					confItem.ShutdownMethod = TYPE_SHUTDOWNTYPE_REMOTE;
				}
				else if (confItem.MigraType == TYPE_MIGRAMETHOD_ACTIVE)
				{
					confItem.bGuestOSAutoShutdown = false;
					confItem.bDestActive = false;
					confItem.ShutdownMethod = TYPE_SHUTDOWNTYPE_REMOTE;
				}
				else if (confItem.MigraType == TYPE_MIGRAMETHOD_CONNTEST)
				{
					confItem.bGuestOSAutoShutdown = false;
					confItem.bDestActive = false;
					confItem.ShutdownMethod = TYPE_SHUTDOWNTYPE_REMOTE;
				}
				else
				{
					confItem.bGuestOSAutoShutdown = chkAutoShutdown.Checked;
					confItem.bDestActive = chkActDstLPAR.Checked;
					confItem.ShutdownMethod = parameter.ShutdownType;
				}
				confItem.bRehearsal = chkRehearsal.Checked;
				confItem.bMigration = chkMigration.Checked;
				confItem.bIgnoreCPUID = chkIgonreCPUID.Checked;
				confItem.strSrcGBCaption = "Source";
				confItem.strDstGBCaption = "Destination";
				confItem.strOptGBCaption = "Migration Option";

				// Turns the single after-migration HVM action into the two source flags the dialog
				// shows. Any value other than Reboot or Shutdown clears both.
				switch (parameter.AfterHvmAction)
				{
					case AfterHVMAction.Reboot:
						confItem.bSrcReboot = true;
						confItem.bSrcShutdown = false;
						break;
					case AfterHVMAction.Shutdown:
						confItem.bSrcReboot = false;
						confItem.bSrcShutdown = true;
						break;
					default:
						confItem.bSrcReboot = false;
						confItem.bSrcShutdown = false;
						break;
				}

				// Migration paths are shown only in the m_bActive mode, with "-" where no path was
				// chosen. Outside that mode SrcMP and DstMP are left unset, and the trace below
				// logs them as they are.
				if (m_bActive)
				{
					if (parameter.MPSrc != null)
						confItem.SrcMP = cmbMPSrc.Text;
					else
						confItem.SrcMP = "-";
					if (parameter.MPDst != null)
						confItem.DstMP = cmbMPDst.Text;
					else
						confItem.DstMP = "-";
				}

				FormConfirm fmConfirm = new FormConfirm(confItem);
				// Centres the dialog over this form. For example, with Left 100, Width 800 and a
				// dialog 400 wide, the dialog's Left is 100 + (800 - 400) / 2 = 300.
				fmConfirm.Left = this.Left + (this.Width - fmConfirm.Width) / 2;
				fmConfirm.Top = this.Top + (this.Height - fmConfirm.Height) / 2;
				fmConfirm.ShowDialog(this);
				// On any result other than OK, the controls are re-enabled and the dialog is
				// disposed before returning. The finally block re-enables the remaining controls
				// as well.
				if (fmConfirm.Result != DialogResult.OK)
				{
					this.btnDoMigra.Enabled = true;
					this.grpBoxHistory.Enabled = true;
					this.grpBoxTargetSelection.Enabled = true;
					this.grpBoxSetting.Enabled = true;
					this.btnCancel.Enabled = true;
					this.chkShowConfig.Enabled = true;

					if (!fmConfirm.IsDisposed)
						fmConfirm.Dispose();
					fmConfirm = null;

					VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return Cancel");
					return;
				}
				if (!fmConfirm.IsDisposed)
					fmConfirm.Dispose();
				fmConfirm = null;

				// Captured after confirmation and before any step runs, so the history records the
				// source LPAR status from before the migration.
				VParam.SrcLparStatus = SrcLPAR.Status;

				// Trace
				VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()
					+ "<------- execute Migration : "
					+ "[Source] Chassis=" + SrcChassis.Name
					+ ", HVM=" + SrcHVM.Name
					+ ", LPAR=#" + SrcLPAR.LparNo.ToString() + " " + SrcLPAR.Name
					+ ", Group=" + (!string.IsNullOrEmpty(SrcLPAR.ProcGroupNo) ? "#" + SrcLPAR.ProcGroupNo : "none")
					+ ", Migration Path=" + confItem.SrcMP
					+ " : [Destination] Chassis=" + DstChassis.Name
					+ ", HVM=" + DstHVM.Name
					+ ", LPAR=#" + cldDestination.LparNo.ToString() + " " + cldDestination.Name
					+ ", Group=#" + parameter.ProcGroupNo.ToString() + " " + ProcGrpDstStr.ToString()
					+ ", Migration Path=" + confItem.DstMP
					+ " : [Setting] Migration Type=" + confItem.MigraType
					+ ", Action Type=" + confItem.ActionType
					+ ", After Migration HVM Action=" + parameter.AfterHvmAction
					+ ", Shutdown Guest OS=" + chkAutoShutdown.Checked
					+ "(" + (rdbtnVirtPOn.Checked ? rdbtnVirtPOn.Text.ToString() : rdbtnRemote.Text.ToString())
						+ "), Act Dest LPAR=" + chkActDstLPAR.Checked);

				// MakeProcessList decides from the parameters which steps run and in what order.
				// The loop below only interprets each step's iMigraProcID.
				var listProgress = new List<MigraProgressList>();
				MakeProcessList(parameter, ref listProgress);
				var fmProgressDisplay = new FormProgressDisplay(
					SrcChassis, SrcHVM, SrcLPAR,
					DstChassis, DstHVM, cldDestination,
					listProgress);
				// Centred horizontally over this form, and placed vertically at the middle of the
				// target-selection group plus INT_PROGRESSDISP_TOPOFFSET.
				fmProgressDisplay.Left = this.Left + (this.Width - fmProgressDisplay.Width) / 2;
				fmProgressDisplay.Top = this.Top + this.grpBoxTargetSelection.Top + this.grpBoxTargetSelection.Height / 2
					+ INT_PROGRESSDISP_TOPOFFSET;
				fmProgressDisplay.Owner = this;
				// Shown modelessly, so the step loop below runs on this thread while the progress
				// window stays open. Each process method receives it by reference to update it.
				fmProgressDisplay.Show();
				// The animation index is reset before the timer starts, so each run's animation
				// begins from the same position.
				m_iProgressAnimeIndex = -1;
				timerProgressAnime.Start();

				// Holds the result of the most recent step. If listProgress is empty the loop
				// never runs, bResult stays false, and the run is recorded as a failure.
				bool bResult = false;

				int i;

				var LparStatusBf = ELparStatus.UnKnown;
				// Set once a real migration step succeeds. After that, the guest-shutdown,
				// shutdown-confirm, real-migration and auto-shutdown-check steps are skipped
				// instead of being run a second time.
				var bDoneMigraReal = false;
				bool bActivityMigration = false;
				bool bAutoShutdown = false;
				MigrationMethod method25 = MigrationMethod.shutdown;
				MigrationMethod method_restore = MigrationMethod.shutdown;
				// This starting value is what the history records when no migration step runs; the
				// migration steps below overwrite it from the migration type.
				if (m_bActive) method_restore = MigrationMethod.cmaintenance;
				else method_restore = MigrationMethod.shutdown;
				bool bMigraForceShutdown = false;
				// A false initial value turns every before/after export step into a skip. It also
				// disables the extra exports made on error.
				bool bExportHVMInfo = VirtInitialValue.GetBoolInitialValue("Exec ExportHVMInfo", true);
				var strWarnMsg = "";
				string strBfWarnMsg;
				string strErrMsg;
				VirtErrInfo VEI;

				// Retry limits for the export taken before migration. The defaults are 16/3000 for
				// the HVM-busy case, 60/3000 when another dump is running, and 0/1000 for other
				// failures.
				var SetMigraTimeoutRetrySetting = new MigraRetrySetting();
				SetMigraTimeoutRetrySetting.DumpRetryCount_HvmBusy = VirtInitialValue.GetIntInitialValue("Dump Retry Count Bfr", 16);
				SetMigraTimeoutRetrySetting.DumpRetryInterval_HvmBusy = VirtInitialValue.GetIntInitialValue("Dump Retry Interval Bfr", 3000);
				SetMigraTimeoutRetrySetting.DumpRetryCount_OtherDump = VirtInitialValue.GetIntInitialValue("Dump Retry Count2 Bfr", 60);
				SetMigraTimeoutRetrySetting.DumpRetryInterval_OtherDump = VirtInitialValue.GetIntInitialValue("Dump Retry Interval2 Bfr", 3000);
				SetMigraTimeoutRetrySetting.DumpRetryCount_Else = VirtInitialValue.GetIntInitialValue("Dump Retry Count3 Bfr", 0);
				SetMigraTimeoutRetrySetting.DumpRetryInterval_Else = VirtInitialValue.GetIntInitialValue("Dump Retry Interval3 Bfr", 1000);

				// Same keys with an "Aft" suffix for the export after migration. Only the default
				// for the last case differs: 5 retries instead of 0.
				var AfterMigraTimeoutRetrySetting = new MigraRetrySetting();
				AfterMigraTimeoutRetrySetting.DumpRetryCount_HvmBusy = VirtInitialValue.GetIntInitialValue("Dump Retry Count Aft", 16);
				AfterMigraTimeoutRetrySetting.DumpRetryInterval_HvmBusy = VirtInitialValue.GetIntInitialValue("Dump Retry Interval Aft", 3000);
				AfterMigraTimeoutRetrySetting.DumpRetryCount_OtherDump = VirtInitialValue.GetIntInitialValue("Dump Retry Count2 Aft", 60);
				AfterMigraTimeoutRetrySetting.DumpRetryInterval_OtherDump = VirtInitialValue.GetIntInitialValue("Dump Retry Interval2 Aft", 3000);
				AfterMigraTimeoutRetrySetting.DumpRetryCount_Else = VirtInitialValue.GetIntInitialValue("Dump Retry Count3 Aft", 5);
				AfterMigraTimeoutRetrySetting.DumpRetryInterval_Else = VirtInitialValue.GetIntInitialValue("Dump Retry Interval3 Aft", 1000);


				// Each step writes its result into bResult. A false result triggers the error
				// block below and breaks out of the loop, so the remaining steps never run on
				// their own.
				for (i = 0; i < listProgress.Count; i++)
				{
					switch (listProgress[i].iMigraProcID)
					{
					// Stores the source LPAR's status into LparStatusBf by reference.
					case 8:
						bResult = ProcessGetLPARStatus(ref fmProgressDisplay, ref listProgress, i, SrcHVM.HvmIP, SrcLPAR.LparNo, SrcHVM.SrcIP, ref LparStatusBf);
						break;
					case 7:
						bResult = ProcessDeactConf(ref fmProgressDisplay, ref listProgress, i, SrcHVM.HvmIP, SrcLPAR.LparNo, SrcHVM.SrcIP);
						break;
					// Shuts the guest OS down with the guest credentials from the parameters,
					// passing ELparStatus.Activated and the shared error-information object.
					case 0:
						if (!bDoneMigraReal)
						{
							var targetInfo = new OSAdapter.TargetInfo()
							{
								OsId = parameter.GuestType,
								TargetIPAddress = parameter.GuestIP,
								TargetUserName = parameter.GuestID,
								TargetPassword = parameter.GuestPass,
								VariableFlg = parameter.bForced,
								ConnectType = OsConnectType.OS_SHUTDOWN,
							};
							bResult = ProcessShutdown(ref fmProgressDisplay, ref listProgress, i, targetInfo, ELparStatus.Activated, ref EI);
						}
						else
						{
							bResult = ProcessSkip(ref fmProgressDisplay, ref listProgress, i);
						}
						break;
					case 1:
						if (!bDoneMigraReal)
						{
							bResult = ProcessShutdownConfirm(ref fmProgressDisplay, ref listProgress, i
								, SrcHVM.HvmIP, SrcLPAR.LparNo, SrcHVM.SrcIP, parameter);
						}
						else
						{
							bResult = ProcessSkip(ref fmProgressDisplay, ref listProgress, i);
						}
						break;
					// Checks the source LPAR and the destination LPAR (the auto-selected one when
					// none was picked) as separate steps.
					case 2:
						bResult = ProcessCheckLPARSrc(ref fmProgressDisplay, ref listProgress, i, SrcHVM.HvmIP, SrcLPAR.LparNo);
						break;
					case 3:
						bResult = ProcessCheckLPARDst(ref fmProgressDisplay, ref listProgress, i, DstHVM.HvmIP, cldDestination.LparNo);
						break;
					// The rehearsal chooses its method from the migration type. It never sets
					// bDoneMigraReal, so steps after it are not skipped.
					case 4:
						switch (confItem.MigraType)
						{
						case TYPE_MIGRAMETHOD_STANDBYRESUME:
							method_restore = MigrationMethod.standby;
							break;
						case TYPE_MIGRAMETHOD_SHUTDOWNREBOOT:
							method_restore = MigrationMethod.shutdown;
							break;
						case TYPE_MIGRAMETHOD_INACTIVE:
							method_restore = MigrationMethod.inactive;
							break;
						case TYPE_MIGRAMETHOD_ACTIVE:
							method_restore = MigrationMethod.cmaintenance;
							break;
						default:
							method_restore = MigrationMethod.shutdown;
							break;
						}
						bMigraForceShutdown = false;
						bResult = ProcessMigraRehearsal(ref fmProgressDisplay, ref listProgress, i
							, SrcHVM.HvmIP, SrcLPAR.LparNo, DstHVM.HvmIP, cldDestination.LparNo
							, method_restore, parameter.ProcGroupNo, parameter);
						break;
					case 5:
						if (!bDoneMigraReal)
						{
							// Force shutdown is requested only for the non-active methods, and
							// only when guest auto-shutdown is on with the VPON shutdown type. The
							// active method instead sets bActivityMigration, which turns on the
							// extra export in the error block.
							bMigraForceShutdown = false;
							switch (confItem.MigraType)
							{
							case TYPE_MIGRAMETHOD_STANDBYRESUME:
								method_restore = MigrationMethod.standby;
								break;
							case TYPE_MIGRAMETHOD_SHUTDOWNREBOOT:
								method_restore = MigrationMethod.shutdown;
								if (parameter.bAutoShutdown && parameter.ShutdownType == TYPE_SHUTDOWNTYPE_VPON)
									bMigraForceShutdown = true;
								break;
							case TYPE_MIGRAMETHOD_INACTIVE:
								method_restore = MigrationMethod.inactive;
								if (parameter.bAutoShutdown && parameter.ShutdownType == TYPE_SHUTDOWNTYPE_VPON)
									bMigraForceShutdown = true;
								break;
							case TYPE_MIGRAMETHOD_ACTIVE:
								method_restore = MigrationMethod.cmaintenance;
								bActivityMigration = true;
								break;
							default:
								method_restore = MigrationMethod.shutdown;
								if (parameter.bAutoShutdown && parameter.ShutdownType == TYPE_SHUTDOWNTYPE_VPON)
									bMigraForceShutdown = true;
								break;
							}
							m_CurMigraPara = parameter;	// 進捗画面のキャンセルはこの移行を取り消す
							bResult = ProcessMigraReal(ref fmProgressDisplay, ref listProgress, i
								, SrcHVM.HvmIP, SrcLPAR.LparNo, DstHVM.HvmIP, cldDestination.LparNo
								, method_restore, bMigraForceShutdown, parameter.ProcGroupNo, parameter);
							// Only a successful real migration sets the flag that makes later
							// shutdown and migration steps skip.
							if (bResult)
								bDoneMigraReal = true;
						}
						else
						{
							bResult = ProcessSkip(ref fmProgressDisplay, ref listProgress, i);
						}
						break;

					// Unlike step 5, this step runs even after a migration has finished. It sets
					// bDoneMigraReal itself through the ref argument, and it never requests a
					// force shutdown.
					case PROCID_MIGRATION_MIGRATIONREAL_NEW:
						switch (confItem.MigraType)
						{
							case TYPE_MIGRAMETHOD_STANDBYRESUME:
								method_restore = MigrationMethod.standby;
								break;
							case TYPE_MIGRAMETHOD_SHUTDOWNREBOOT:
								method_restore = MigrationMethod.shutdown;
								break;
							case TYPE_MIGRAMETHOD_INACTIVE:
								method_restore = MigrationMethod.inactive;
								break;
							case TYPE_MIGRAMETHOD_ACTIVE:
								method_restore = MigrationMethod.cmaintenance;
								break;
							default:
								method_restore = MigrationMethod.shutdown;
								break;
						}
						bMigraForceShutdown = false;

						bResult = ProcessMigraRealNew(ref fmProgressDisplay, ref listProgress, i,
							SrcHVM.HvmIP, SrcLPAR.LparNo, DstHVM.HvmIP, cldDestination.LparNo,
							method_restore, parameter.ProcGroupNo, parameter, ref bDoneMigraReal);

						break;
					case PROCID_MIGRATION_CONNECTTEST:
						bResult = ProcessConnectivityTest(ref fmProgressDisplay, ref listProgress, i
							, SrcHVM.HvmIP, DstHVM.HvmIP, parameter);
						break;
					case 6:
						bResult = ProcessRefresh(ref fmProgressDisplay, ref listProgress, i, SrcHVM.ID, DstHVM.ID);
						break;
					// Through the ref argument, this step can set bAutoShutdown; the reverse step
					// and the error block then use that flag to undo the change.
					case PROCID_MIGRATION_AUTOSHUTDOWN_CHECK:
						if (!bDoneMigraReal)
						{
							bResult = ProcessCheckAutoShutdown(ref fmProgressDisplay, ref listProgress, i
								, SrcHVM.HvmIP, SrcLPAR.LparNo, SrcHVM.SrcIP, ref bAutoShutdown);
						}
						else
						{
							bResult = ProcessSkip(ref fmProgressDisplay, ref listProgress, i);
						}
						break;
					// Undoes the auto-shutdown setting only when the check step turned it on. It
					// clears the flag on success, so the error block does not try to undo it a
					// second time.
					case PROCID_MIGRATION_AUTOSHUTDOWN_REVERSE:
						if (bAutoShutdown)
						{
							bResult = ProcessReverseAutoShutdown(ref fmProgressDisplay, ref listProgress, i
								, SrcHVM.HvmIP, SrcHVM.SrcIP);
							if (bResult)
								bAutoShutdown = false;
						}
						else
						{
							bResult = ProcessSkip(ref fmProgressDisplay, ref listProgress, i);
						}
						break;
					case PROCID_MIGRATION_HVMSHUTDOWN:
						bResult = ProcessHVMShutdown(ref fmProgressDisplay, ref listProgress, i, SrcHVM.HvmIP);
						break;
					case PROCID_MIGRATION_HVMREBOOT:
						bResult = ProcessHVMReboot(ref fmProgressDisplay, ref listProgress, i, SrcHVM.HvmIP);
						break;

					// The four per-side export steps share one routine and differ only in side,
					// file-name prefixes and retry settings. A failed "before" export fails the
					// run.
					case PROCID_MIGRATION_EXPORTHVMINFOBF_SRC:
						if (bExportHVMInfo == true)
							bResult = ProcessExportHVMInfo(ref fmProgressDisplay, ref listProgress, i, parameter, "src", STR_FILEHEAD_BF_CNF_SRC, STR_FILEHEAD_BF_DMP_SRC, SetMigraTimeoutRetrySetting);
						else
							bResult = ProcessSkip(ref fmProgressDisplay, ref listProgress, i);
						break;
					case PROCID_MIGRATION_EXPORTHVMINFOBF_DST:
						if (bExportHVMInfo == true)
							bResult = ProcessExportHVMInfo(ref fmProgressDisplay, ref listProgress, i, parameter, "dst", STR_FILEHEAD_BF_CNF_DST, STR_FILEHEAD_BF_DMP_DST, SetMigraTimeoutRetrySetting);
						else
							bResult = ProcessSkip(ref fmProgressDisplay, ref listProgress, i);
						break;
					case PROCID_MIGRATION_EXPORTHVMINFOAT_SRC:
						if (bExportHVMInfo == true)
							bResult = ProcessExportHVMInfo(ref fmProgressDisplay, ref listProgress, i, parameter, "src", STR_FILEHEAD_AT_CNF_SRC, STR_FILEHEAD_AT_DMP_SRC, AfterMigraTimeoutRetrySetting);
						else
							bResult = ProcessSkip(ref fmProgressDisplay, ref listProgress, i);
						break;
					case PROCID_MIGRATION_EXPORTHVMINFOAT_DST:
						if (bExportHVMInfo == true)
							bResult = ProcessExportHVMInfo(ref fmProgressDisplay, ref listProgress, i, parameter, "dst", STR_FILEHEAD_AT_CNF_DST, STR_FILEHEAD_AT_DMP_DST, AfterMigraTimeoutRetrySetting);
						else
							bResult = ProcessSkip(ref fmProgressDisplay, ref listProgress, i);
						break;
					// The combined "before" export reports problems at Error level. Its warning
					// text is kept in strBfWarnMsg but not recorded in history.
					case PROCID_MIGRATION_EXPORTHVMINFOBF:
						if (bExportHVMInfo == true)
							bResult = ProcessExportHVMInfo2(fmProgressDisplay, listProgress, i, parameter, STR_FILEHEAD_BF_CNF_SRC, STR_FILEHEAD_BF_DMP_SRC, STR_FILEHEAD_BF_CNF_DST, STR_FILEHEAD_BF_DMP_DST, SetMigraTimeoutRetrySetting, MigraProcessState.Error, out strBfWarnMsg);
						else
							bResult = ProcessSkip(ref fmProgressDisplay, ref listProgress, i);
						break;
					case PROCID_MIGRATION_EXPORTHVMINFOAT:
						if (bExportHVMInfo == true)
						{
							bResult = ProcessExportHVMInfo2(fmProgressDisplay, listProgress, i, parameter, STR_FILEHEAD_AT_CNF_SRC, STR_FILEHEAD_AT_DMP_SRC, STR_FILEHEAD_AT_CNF_DST, STR_FILEHEAD_AT_DMP_DST, AfterMigraTimeoutRetrySetting, MigraProcessState.Warning, out strWarnMsg);
							// Whatever the combined "after" export returns, the step counts as
							// successful, so a failed export never stops the run. Its message in
							// strWarnMsg becomes the history warning.
							bResult = true;
						}
						else
							bResult = ProcessSkip(ref fmProgressDisplay, ref listProgress, i);
						break;

					case PROCID_MIGRATION_DISABLEHBASPTCHK:
						bResult = ProcessDisableHbaSupportCheck(ref fmProgressDisplay, ref listProgress, i, ref parameter);
						break;
					case PROCID_MIGRATION_SETHBALOGINTIMEOUT:
						bResult = ProcessSetHbaLoginTimeout(ref fmProgressDisplay, ref listProgress, i, ref parameter);
						break;

					case PROCID_MIGRATION_SETMIGRATIONTIMEOUT:
						bResult = ProcessSetMigrationTimeout(ref fmProgressDisplay, ref listProgress, i, ref parameter);
						break;
					case PROCID_MIGRATION_SETOPTIONS:
						bResult = ProcessSetMigrationOptions(ref fmProgressDisplay, ref listProgress, i, ref parameter);
						break;
					case PROCID_MIGRATION_SETVRAMTRANSFERENABLE:
						bResult = ProcessSetVramSetting(ref fmProgressDisplay, ref listProgress, i, ref parameter);
						break;

					// The guest OS type is fixed to Windows here, and unlike step 0 no forced flag
					// is set.
					case PROCID_MIGRATION_SHUTDOWN25:
						var targetInfo25 = new OSAdapter.TargetInfo()
						{
							OsId = OsTypeId.OS_WINDOWS,
							TargetIPAddress = parameter.GuestIP,
							TargetUserName = parameter.GuestID,
							TargetPassword = parameter.GuestPass,
							ConnectType = OsConnectType.OS_SHUTDOWN,
						};
						bResult = ProcessShutdown25(ref fmProgressDisplay, ref listProgress, i,
							targetInfo25);
						break;
					// Sets method25 for both of these steps. If
					// PROCID_MIGRATION_MIGRATIONREAL_FM25 runs without this step before it, it
					// uses the initial shutdown method. The second call's first numeric argument,
					// 37, equals the first call's second argument.
					case 9:
						switch (confItem.MigraType)
						{
							case TYPE_MIGRAMETHOD_SHUTDOWNREBOOT:
								method25 = MigrationMethod.shutdown;
								break;
							case TYPE_MIGRAMETHOD_INACTIVE:
								method25 = MigrationMethod.inactive;
								break;
							default:
								method25 = MigrationMethod.shutdown;
								break;
						}
						bResult = ProcessMigraReal25(ref fmProgressDisplay, ref listProgress, i
							, SrcHVM.HvmIP, SrcLPAR.LparNo, DstHVM.HvmIP, cldDestination.LparNo
							, 0, 37
							, method25);
						break;
					case PROCID_MIGRATION_MIGRATIONREAL_FM25:
						bResult = ProcessMigraReal25(ref fmProgressDisplay, ref listProgress, i
							, SrcHVM.HvmIP, SrcLPAR.LparNo, DstHVM.HvmIP, cldDestination.LparNo
							, 37, 128
							, method25);
						break;
					}

					// Error handling runs for the failing step i, in this order: undo
					// auto-shutdown, optionally export state, refresh and duplicate check,
					// post-processing for the later steps, then marking step i as failed.
					if (!bResult)	// Errors Process
					{
						// if Auto Shutdown was Changed, Reverse Revert.
						if (bAutoShutdown)
							ProcessReverseAutoShutdownForError(ref fmProgressDisplay, ref listProgress, i
								, SrcHVM.HvmIP, SrcHVM.SrcIP);

						bool bHistoryAppend = false;
						// The extra "after" exports run only for an active-type migration that has
						// not completed and did not end in TIMEOUT. They are run only for export
						// steps that appear later in the list than the failed step.
						if (bActivityMigration && !bDoneMigraReal
							&& m_MigraStatus.Status != VirtResult.TIMEOUT)
						{
							if (bExportHVMInfo == true)
							{
								// The failed step is marked as an error before the slow exports
								// start.
								listProgress[i].iStateID = -1;
								listProgress[i].strState = MigraProcessState.Error.ToString();
								bool bRetSrc = false;
								bool bRetDst = false;

								int exportIndex = listProgress.FindIndex(x => x.iMigraProcID == PROCID_MIGRATION_EXPORTHVMINFOAT_SRC);
								if (exportIndex > i)
									bRetSrc = ProcessExportHVMInfoForError(ref fmProgressDisplay, ref listProgress, exportIndex, parameter, "src",
										STR_FILEHEAD_AT_CNF_SRC, STR_FILEHEAD_AT_DMP_SRC, AfterMigraTimeoutRetrySetting);

								exportIndex = listProgress.FindIndex(x => x.iMigraProcID == PROCID_MIGRATION_EXPORTHVMINFOAT_DST);
								if (exportIndex > i)
									bRetDst = ProcessExportHVMInfoForError(ref fmProgressDisplay, ref listProgress, exportIndex, parameter, "dst",
										STR_FILEHEAD_AT_CNF_DST, STR_FILEHEAD_AT_DMP_DST, AfterMigraTimeoutRetrySetting);

								// History is appended when both per-side exports succeed. A
								// combined export step later in the list replaces that outcome
								// with its own result.
								if (bRetSrc)
								{
									if (bRetDst)
									{
										bHistoryAppend = true;
									}
								}

								exportIndex = listProgress.FindIndex(x => x.iMigraProcID == PROCID_MIGRATION_EXPORTHVMINFOAT);
								if (exportIndex > i)
									bHistoryAppend = ProcessExportHVMInfo2(fmProgressDisplay, listProgress, exportIndex, parameter,
										STR_FILEHEAD_AT_CNF_SRC, STR_FILEHEAD_AT_DMP_SRC, STR_FILEHEAD_AT_CNF_DST, STR_FILEHEAD_AT_DMP_DST,
										AfterMigraTimeoutRetrySetting, MigraProcessState.Warning, out strErrMsg);
							}
						}

						if (m_MigraStatus.Status != VirtResult.TIMEOUT)
						{
							// Runs only when a real migration step (5 or the new variant) has a
							// state ID other than 0. It skips the HVM refresh when the error
							// exports already succeeded.
							if (listProgress.Find(x => (x.iMigraProcID == 5 && x.iStateID != 0)
								|| (x.iMigraProcID == PROCID_MIGRATION_MIGRATIONREAL_NEW && x.iStateID != 0)) != null
								)
							{
								if (bHistoryAppend == false)
								{
									ProcessHVMRefreshForError(parameter);
								}

								List<CVNicMacAllData> MacList = null;
								List<CVNicMacAllData> tmpList = null;

								List<CLogHbaInfoData> WWNList = null;
								List<CLogHbaInfoData> tmpWWNList = null;
								// Checks for duplicate MAC addresses on both LPARs and duplicate
								// HBA WWNs on the destination LPAR and the whole source HVM. The
								// MAC checks share one list and the WWN checks share another.
								VirtResult RetDstMac = VHvmCnfFnc.CheckRepeatedMacAddress(parameter.chdDst.HvmIP, parameter.cldDst.LparNo, ref tmpList, out VEI);
								VirtResult RetSrcMac = VHvmCnfFnc.CheckRepeatedMacAddress(parameter.chdSrc.HvmIP, parameter.cldSrc.LparNo, ref tmpList, out VEI);
								VirtResult RetDstWWn = VHvmCnfFnc.CheckRepeatedHbaWWN(parameter.chdDst.HvmIP, parameter.cldDst.LparNo, ref tmpWWNList, out VEI);
								VirtResult RetSrcWWn = VHvmCnfFnc.CheckRepeatedHbaWWNAll(parameter.chdSrc.HvmIP, ref tmpWWNList, out VEI);

								if ((RetDstWWn.isSuccess() && tmpWWNList.Count > 0)
									 || (RetSrcWWn.isSuccess() && tmpWWNList.Count > 0)
									 || (RetDstMac.isSuccess() && tmpList.Count > 0)
									 || (RetSrcMac.isSuccess() && tmpList.Count > 0)
									)
								{
									MacList = tmpList;
									WWNList = tmpWWNList;
									// Opened modelessly with this form as owner, so the duplicates
									// stay visible while the error handling and history writing
									// continue.
									var wnd1 = new FormConfigCheck(MacList, WWNList, this);
									wnd1.ErrorMessage = "Any of WWNs or MAC addresses assigned to a destination LPAR are duplicated." + "\r\n" +
										"Reset the duplicated WWNs or MAC addresses and retry." + "\r\n\r\n" +
										"Duplicated items are shown below.";
									wnd1.Show(this);
								}
							}
						}

						// After a TIMEOUT, post-processing for the steps after i is skipped, along
						// with the exports and duplicate checks above.
						if (m_MigraStatus.Status != VirtResult.TIMEOUT)
						{
							ProcessPostProcessingForError(ref fmProgressDisplay, ref listProgress, i + 1);
						}

						// Step i is marked as failed last, after the other error handling.
						listProgress[i].iStateID = -1;
						listProgress[i].strState = MigraProcessState.Error.ToString();
						fmProgressDisplay.SetMigrationList(listProgress);
						break;
					} // Errors Process
				}

				// After a full successful sequence, the same duplicate MAC/WWN check runs and its
				// window opens only when duplicates are found.
				if (bResult)
				{
					List<CVNicMacAllData> MacList = null;
					List<CVNicMacAllData> tmpList = null;

					List<CLogHbaInfoData> WWNList = null;
					List<CLogHbaInfoData> tmpWWNList = null;
					VirtResult RetDstMac = VHvmCnfFnc.CheckRepeatedMacAddress(parameter.chdDst.HvmIP, parameter.cldDst.LparNo, ref tmpList, out VEI);
					VirtResult RetSrcMac = VHvmCnfFnc.CheckRepeatedMacAddress(parameter.chdSrc.HvmIP, parameter.cldSrc.LparNo, ref tmpList, out VEI);
					VirtResult RetDstWWn = VHvmCnfFnc.CheckRepeatedHbaWWN(parameter.chdDst.HvmIP, parameter.cldDst.LparNo, ref tmpWWNList, out VEI);
					VirtResult RetSrcWWn = VHvmCnfFnc.CheckRepeatedHbaWWNAll(parameter.chdSrc.HvmIP, ref tmpWWNList, out VEI);

					if ((RetDstWWn.isSuccess() && tmpWWNList.Count > 0)
						 || (RetSrcWWn.isSuccess() && tmpWWNList.Count > 0)
						 || (RetDstMac.isSuccess() && tmpList.Count > 0)
						 || (RetSrcMac.isSuccess() && tmpList.Count > 0)
						)
					{
						MacList = tmpList;
						WWNList = tmpWWNList;
						var wnd1 = new FormConfigCheck(MacList, WWNList, this);
						wnd1.ErrorMessage = "Any of WWNs or MAC addresses assigned to a destination LPAR are duplicated." + "\r\n" +
							"Reset the duplicated WWNs or MAC addresses and retry." + "\r\n\r\n" +
							"Duplicated items are shown below.";
						wnd1.Show(this);
					}
				}

				// Depends on bDoneMigraReal rather than bResult, so the guest OS accounts of the
				// two LPARs are swapped even when a later step failed. A non-zero return code is
				// only logged as a warning.
				if (bDoneMigraReal)
				{
					// Trace
					VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()
						+ "    call Exchange LPAR Account (Guest OS) : Source LPAR ID=" + SrcLPAR.ID + ", Destination LPAR ID=" + cldDestination.ID);

					var _resultSLA = VViewFnc.SwapLparAccount(SrcLPAR.ID, cldDestination.ID);

					// Trace
					if (_resultSLA == 0)
						VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine()
							+ "    return success : Exchange LPAR Account (Guest OS)");
					else
						VirtLog.Trace(LogType.MigChk, LogLevel.Warning, VirtLog._FncLine()
							+ "    return Error! : Exchange LPAR Account (Guest OS) : Code=" + _resultSLA);
				}

				// Both branches build the same history parameters. Success records level
				// Information, error code 0 and the warning from the "after" export. Failure
				// records level Error, or Warning for a user cancel, together with m_uiErrorCode.
				if (bResult)
				{
					// When appending migration was successful, write history for successful Migration.
					CMigrationHistoryEntry VEntry = new CMigrationHistoryEntry();
					VEntry.SetCommonData(DateTime.Now, FunctionType.Migration, HistoryLevel.Information);
					VParam.Action = parameter.ActionType == TYPE_MIGRAACTION_MIGRATIONONLY ? MigrationAction.migration : MigrationAction.migration;	// Migration Action
					VParam.AfterHvmAction = parameter.AfterHvmAction;
					VParam.DstHvmId = parameter.chdDst.HvmID;
					VParam.DstHvmIp = parameter.chdDst.HvmIP;
					VParam.DstLparNo = parameter.cldDst.LparNo;
					VParam.ErrorCode = (uint)0;
					VParam.ErrorMsg = m_MigraStatus.Message;
					VParam.WarningMsg = strWarnMsg;
					VParam.ForceShutdown = bMigraForceShutdown;
					VParam.LparName = parameter.cldSrc.Name;
					VParam.Method = method_restore;
					VParam.OpeType = parameter.ActionType == TYPE_MIGRAACTION_MIGRATIONONLY ? MigOpeType.Migration : MigOpeType.Migration;
					VParam.ProcGroupNo = parameter.ProcGroupNo;
					VParam.ProcGroupNoSrc = parameter.cldSrc.ProcGroupNo;
					VParam.SrcHvmId = parameter.chdSrc.HvmID;
					VParam.SrcHvmIp = parameter.chdSrc.HvmIP;
					VParam.SrcLparNo = parameter.cldSrc.LparNo;
					VParam.StageInfo = m_MigraStatus.Stage;
					VParam.Status = m_MigraStatus.Status;

					VParam.GuestOSShutdown = parameter.bAutoShutdown;
					VParam.SrcMigraPath = parameter.MPSrc;
					VParam.DstMigraPath = parameter.MPDst;
					// Port data is copied into the history entry when it is recorded.
					VParam.SrcMigraPathPortDat = CMigraPathPhyNicPortData.CopyPhyNicPortData(tmpMigPathSrc);
					VParam.DstMigraPathPortDat = CMigraPathPhyNicPortData.CopyPhyNicPortData(tmpMigPathDst);

					VParam.PolicyName = "";
					VEntry.SetMigrationData(VParam);
					VirtResult uiRes = VirtEventHistory.AddEntry(VEntry);
					// A failed history write only shows a warning, and the history list is
					// reloaded either way.
					if (uiRes.isError())	// Errors while writing history
					{
						VirtLog.OpeTrace(LogLevel.Error, "Err save Migration History : VirtEventHistory::AddEntry() : code=" + (int)(uiRes) + "(" + uiRes + ")");
						MessageBox.Show("save migration history failed!\r\n" +
							"Check your computer filesystem.", "Migration",
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					m_fmMain.LoadMigrationHistory();
					// Only a migration-only action reloads the selection lists. A title containing
					// "Reverse" picks the reverse loader; otherwise m_bActive chooses between the
					// normal loader and the one for this mode.
					if (parameter.ActionType == TYPE_MIGRAACTION_MIGRATIONONLY) //  move only
					{
						if (!this.Text.Contains("Reverse"))
						{
							if (!m_bActive) //Normal
								LoadMigrationSelection();
							else
								LoadMigrationSelectionForCMainte();
						}
						else
							LoadMigrationSelectionForReverse();
					}
				}
				else
				{
					CMigrationHistoryEntry VEntry = new CMigrationHistoryEntry();
					// A cancel by the user is recorded at Warning level instead of Error; every
					// other failure status is recorded as Error.
					if (m_MigraStatus.Status != VirtResult.USER_CANCEL)
						VEntry.SetCommonData(DateTime.Now, FunctionType.Migration, HistoryLevel.Error);
					else
						VEntry.SetCommonData(DateTime.Now, FunctionType.Migration, HistoryLevel.Warning);
					VParam.Action = parameter.ActionType == TYPE_MIGRAACTION_MIGRATIONONLY ? MigrationAction.migration : MigrationAction.migration;	// Migration Action
					VParam.AfterHvmAction = parameter.AfterHvmAction;
					VParam.DstHvmId = parameter.chdDst.HvmID;
					VParam.DstHvmIp = parameter.chdDst.HvmIP;
					VParam.DstLparNo = parameter.cldDst.LparNo;
					VParam.ErrorCode = m_uiErrorCode;
					VParam.ErrorMsg = m_MigraStatus.Message;
					VParam.ForceShutdown = bMigraForceShutdown;
					VParam.LparName = parameter.cldSrc.Name;
					VParam.Method = method_restore;
					VParam.OpeType = parameter.ActionType == TYPE_MIGRAACTION_MIGRATIONONLY ? MigOpeType.Migration : MigOpeType.Migration;
					VParam.ProcGroupNo = parameter.ProcGroupNo;
					VParam.ProcGroupNoSrc = parameter.cldSrc.ProcGroupNo;
					VParam.SrcHvmId = parameter.chdSrc.HvmID;
					VParam.SrcHvmIp = parameter.chdSrc.HvmIP;
					VParam.SrcLparNo = parameter.cldSrc.LparNo;
					VParam.StageInfo = m_MigraStatus.Stage;
					VParam.Status = m_MigraStatus.Status;

					VParam.GuestOSShutdown = parameter.bAutoShutdown;
					VParam.SrcMigraPath = parameter.MPSrc;
					VParam.DstMigraPath = parameter.MPDst;
					VParam.SrcMigraPathPortDat = CMigraPathPhyNicPortData.CopyPhyNicPortData(tmpMigPathSrc);
					VParam.DstMigraPathPortDat = CMigraPathPhyNicPortData.CopyPhyNicPortData(tmpMigPathDst);

					VParam.PolicyName = "";
					VEntry.SetMigrationData(VParam);
					VirtResult uiRes = VirtEventHistory.AddEntry(VEntry);
					if (uiRes.isError())	// Errors while writing history
					{
						VirtLog.OpeTrace(LogLevel.Error, "Err save Migration History : VirtEventHistory::AddEntry() : code=" + (int)(uiRes) + "(" + uiRes + ")");
						MessageBox.Show("save migration history failed!\r\n" +
							"Check your computer filesystem.", "Migration",
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					m_fmMain.LoadMigrationHistory();
				}


				VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "    result " + (bResult ? "OK" : "NG"));
			}
			catch (Exception ex)
			{
				// An exception from any stage is logged and shown in a message box titled with the
				// execution type. No history entry is written for it.
				VirtLog.ExceptionTrace(ex, "FormMigrationMain::btnDoMigra_Click()");
				VirtLog.Trace(LogType.MigChk, LogLevel.Error, VirtLog._FncLine()
					+ "return Err=(Exception)" + ex.Message
					+ ", Source=" + ex.Source
					+ ", StackTrace=" + ex.StackTrace);
				MessageBox.Show("The exception error occurred\r\n" + ex.Message, ExeType.ToString(),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Always runs, even after the delegated types and early returns. It stops the
				// animation and unlocks the form.
				timerProgressAnime.Stop();
				pictureBoxProgressAnime.Visible = false;
				this.grpBoxHistory.Enabled = true;
				this.grpBoxTargetSelection.Enabled = true;
				this.grpBoxSetting.Enabled = true;
				// Rehearsal options stay disabled while m_bEdit is set.
				this.grpBoxReheaOpt.Enabled = !m_bEdit;
				this.btnCancel.Enabled = true;
				this.chkShowConfig.Enabled = true;
				this.btnWinChg.Enabled = true;
				// The execute button is not simply re-enabled here; ExecuteBtnEnable decides its
				// state.
				ExecuteBtnEnable();
				lblMigraTitle.ContextMenuStrip = contextMenuStripGTI;
			}

			VirtLog.Trace(LogType.MigChk, LogLevel.Debug, VirtLog._FncLine() + "return");
		} // End of "MajorProcessMigration"
	}
}
