/*
 * Implements the migration window's button, menu and checkbox handlers, which turn clicks into
 * calls on the partial form's shared state. The four execution buttons all funnel into
 * MajorProcessMigration with an execution type. The other handlers work from the same cached lists
 * (m_ListInChassisData, m_HVMlistSrc/Dst, m_LPARlistSrc/Dst) indexed by the combo-box
 * SelectedIndex, so every lookup assumes each combo's items line up with its list. The m_bActive
 * flag holds the online/offline mode, and btnWinChg_Click flips it and then rebuilds the
 * selections. Each handler that changes state disables its own control and re-enables it in a
 * finally block, so a failure never leaves the control greyed out.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Common.UserForm;
using ZalroDex.LparConf;
using ZalroDex.Viewer.Common;
using VLog = ZalroDex.Common.VirtLog;
using VLogLvl = ZalroDex.Common.LogLevel;
using VLogType = ZalroDex.Common.LogType;

namespace ZalroDex.Migration.UserForm
{
    public partial class FormMigrationMain : Form
	{
		#region Buttons click
		/// <summary>
		/// Runs the main execute button; the work done depends on the caption the button currently
		/// shows.
		/// </summary>
		private void btnDoMigra_Click( object sender, EventArgs e )
		{
			VLog.OpeTrace( VLogLvl.Info, "{0} Click {1} Button", VLog._FncLine(), ((Button)sender).Text );

			MigrationExecuteType	exeType	= MigrationExecuteType.Migration;
			// The caption picks the mode: if it equals the recovery caption the type becomes
			// Recovery, if it equals the policy-edit caption it becomes PolicyAdd, and any other
			// text keeps the default Migration.
			if ( btnDoMigra.Text == STR_CAPTION_DOMIGRABUTTON_RECOV ) {
				exeType	= MigrationExecuteType.Recovery;
			} else if ( btnDoMigra.Text == STR_CAPTION_DOMIGRABUTTON_POLICYEDIT ) {
				exeType	= MigrationExecuteType.PolicyAdd;
			}

			// =======================================================
			MajorProcessMigration( exeType );
			// =======================================================

			VLog.OpeTrace( VLogLvl.Info, "{0} return", VLog._FncLine());
		}


		/// <summary>
		/// Starts a rehearsal run through the same path as a real migration, only with a different
		/// execution type.
		/// </summary>
		private void btnRehearsal_Click( object sender, EventArgs e )
		{
			VLog.OpeTrace( VLogLvl.Info, "{0} Click {1} Button", VLog._FncLine(), ((Button)sender).Text );

			// ===================================================

			MajorProcessMigration( MigrationExecuteType.Rehearsal );

			// ===================================================

			VLog.OpeTrace( VLogLvl.Info, "{0} return", VLog._FncLine());
		}

		/// <summary>
		/// Starts a connectivity test through the shared MajorProcessMigration path.
		/// </summary>
		private void btnConnTest_Click( object sender, EventArgs e )
		{
			VLog.OpeTrace( VLogLvl.Info, "{0} Click {1} Button", VLog._FncLine(), ((Button)sender).Text );

			// ===================================================

			MajorProcessMigration( MigrationExecuteType.ConnectivityTest );

			// ===================================================

			VLog.OpeTrace( VLogLvl.Info, "{0} return", VLog._FncLine());
		}

		/// <summary>
		/// Writes the guest OS account (type, IP, user, password, forced-shutdown flag) for the
		/// selected source LPAR, after the user confirms it.
		/// </summary>
		private void btnApplyGuestOS_Click( object sender, EventArgs e )
		{
			try {
				#region Parameter check ~ GUI update

				VLog.Trace( VLogType.MigChk, VLogLvl.Info, VLog._FncLine() + "Click " + ((Button)sender).Text + " Button" );

				int selectedOfCombo_Chassis								= cmbSrcChassis.SelectedIndex;
				int selectedOfCombo_HVM									= cmbSrcHVM.SelectedIndex;
				int selectedOfCombo_LPAR								= cmbSrcLPAR.SelectedIndex;

				// A chassis, an HVM and an LPAR must all be selected, and each index must fit its
				// cached list; an empty selection gives SelectedIndex -1 and fails the check. The
				// early return still passes through the finally, which re-enables the button.
				if( (selectedOfCombo_LPAR < 0) || (selectedOfCombo_LPAR >= m_LPARlistSrc.Count) ||
					(selectedOfCombo_HVM  < 0) || (selectedOfCombo_HVM  >= m_HVMlistSrc.Count ) ||
					(selectedOfCombo_Chassis  < 0) || (selectedOfCombo_Chassis  >= m_ListInChassisData.Count) ){
					VLog.Trace( VLogType.MigChk, VLogLvl.Info, VLog._FncLine() + "return Err=Don't select !" );
					MessageBox.Show( "Don't select !", ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Warning );
					return;
				}

				// Stops a second click while the confirmation dialog and the remote call are in
				// progress.
				btnApplyGuestOS.Enabled								= false;

				CLparData			s_LPAR							= m_LPARlistSrc[selectedOfCombo_LPAR];
				MigraListPara		mlPara							= new MigraListPara();

				// Only the exact texts "Windows" and "Linux" map to a type; any other text,
				// including empty, becomes OS_UNSETTED.
				mlPara.GuestType									= cmbOSType.Text == "Windows"	? OsTypeId.OS_WINDOWS :
																	    cmbOSType.Text == "Linux"	? OsTypeId.OS_LINUX :
																												  OsTypeId.OS_UNSETTED;
				mlPara.GuestIP										= txtIP.Text;
				mlPara.GuestID										= txtUserID.Text;
				mlPara.GuestPass									= txtPassword.Text;
				// Forced shutdown is kept only for Windows guests; for Linux or an unset type it
				// is always sent as false, whatever the checkbox shows.
				if(mlPara.GuestType == OsTypeId.OS_WINDOWS){
					mlPara.bForced									= chkForced.Checked;
				}else{
					mlPara.bForced									= false;
				}

				// The confirmation pairs the cached old values with the new ones; the password is
				// deliberately left out of the text.
				string				changePara						= "Are you sure ?\r\n" +
																	  "\r\n" +
																	  " [OS Type] (old) " + s_LPAR.OsType.ToString() + " => (new) " + mlPara.GuestType.ToString() + "\r\n" +
																	  " [IP Addr] (old) " + s_LPAR.IPAddress         + " => (new) " + mlPara.GuestIP              + "\r\n" +
																	  " [User ID] (old) " + s_LPAR.UserID            + " => (new) " + mlPara.GuestID              + "\r\n" +
																	  " [Forced] (old) " + s_LPAR.FShutdown.ToString() + " => (new) " + mlPara.bForced.ToString();
				// Button2 (Cancel) is the default, so pressing Enter does not apply the change.
				DialogResult		ans								= MessageBox.Show( changePara, ((Button)sender).Text,
																		MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 );
				if( ans != DialogResult.OK ){
					btnApplyGuestOS.Enabled						= true;
					VLog.Trace( VLogType.MigChk, VLogLvl.Info, VLog._FncLine() + "return Cancel" );
					return;
				}

				// Encryption runs only after the user confirms, and from here GuestPass holds the
				// triple-DES ciphertext that SetLparAccount receives.
				mlPara.GuestPass									= ZalroDex.Common.Sequrity.VirtSecurityTripleDES.Encrypt(mlPara.GuestPass);

				#endregion
				// ===================================================

				VLog.Trace( VLogType.MigChk, VLogLvl.Info, VLog._FncLine() + "    Set LPAR Account : LPAR ID=" + s_LPAR.ID + ", LPAR Name=" + s_LPAR.Name );
				CLparData			m_LPARinfo;
				// On success the out parameter carries the LPAR data that the call reports back,
				// and that data, not the entered text, refreshes the cache.
				VirtResult			vResult								= VViewFnc.SetLparAccount( s_LPAR.ID, mlPara.GuestIP, mlPara.GuestID, mlPara.GuestPass, mlPara.bForced, mlPara.GuestType, out m_LPARinfo );
				if( vResult == VirtResult.SUCCESS ){

					// Only the five account fields of the cached entry are overwritten; the rest
					// of the cached LPAR data is kept as it was.
					m_LPARlistSrc[selectedOfCombo_LPAR].OsType	    = m_LPARinfo.OsType;
					m_LPARlistSrc[selectedOfCombo_LPAR].IPAddress   = m_LPARinfo.IPAddress;
					m_LPARlistSrc[selectedOfCombo_LPAR].UserID	    = m_LPARinfo.UserID;
					m_LPARlistSrc[selectedOfCombo_LPAR].Password    = m_LPARinfo.Password;
					m_LPARlistSrc[selectedOfCombo_LPAR].FShutdown   = m_LPARinfo.FShutdown;

					// Status and processor group are worked out again from the refreshed cache
					// entry, so the source panel reflects the new account settings.
					MigrationLPARStatus	MigStatus					= GetMigrationLPARStatus( m_HVMlistSrc[selectedOfCombo_HVM], m_LPARlistSrc[selectedOfCombo_LPAR], m_MMSInfo, m_bActive );
					CProcGroupData		vPrGrpSrc					= GetProcessorGroupInfo( m_HVMlistSrc[selectedOfCombo_HVM].ID, m_LPARlistSrc[selectedOfCombo_LPAR].ProcGroupNo );
					LoadSourceLPARInfo( m_LPARinfo, MigStatus, vPrGrpSrc );

					VLog.Trace( VLogType.MigChk, VLogLvl.Info, VLog._FncLine() + "return OK" );
				}else{
					VLog.Trace( VLogType.MigChk, VLogLvl.Error, VLog._FncLine() + "return Err=Failed !, Result=" + vResult.ToString() );
					MessageBox.Show( "Failed !", ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			} catch( Exception ex ){
				VLog.ExceptionTrace(ex, "FormMigrationMain");
				VLog.Trace( VLogType.MigChk, VLogLvl.Error, VLog._FncLine() + "return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace );
				MessageBox.Show( ex.Message, ((Button)sender).Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
			} finally {
				btnApplyGuestOS.Enabled								= true;
			}
		}


		// Cancel
		private void btnCancel_Click( object sender, EventArgs e )
		{
			// Closes the window; the config view checkbox is cleared in between.
			VLog.Trace( VLogType.MigChk, VLogLvl.Info, VLog._FncLine() + "Click " + ((Button)sender).Text + " Button" );

			// ===================================================
			this.Hide();
			// Clearing the checkbox raises chkShowConfig_CheckedChanged, which hides the companion
			// config window before this form closes; if the box is already clear, no event fires.
			chkShowConfig.Checked			= false;

			this.Close();
			// ===================================================

			VLog.Trace( VLogType.MigChk, VLogLvl.Info, VLog._FncLine() + "return" );
		}


		/// <summary>
		/// Change the migration source and destination
		/// </summary>
		private void btnWinChg_Click( object sender, EventArgs e )
		{
			// Switches between online and offline migration, keeping the user's current source and
			// destination picks across the reload.
			try {
				// The two titles logged are the current mode and the target mode: a title that
				// contains the shutdown text logs shutdown => maintenance, while one that contains
				// only the maintenance text logs maintenance => shutdown.
				VLog.OpeTrace( VLogLvl.Info, "{0} Click {1} Button - {2} => {3}",
								VLog._FncLine(), ((Button)sender).Text,
								lblMigraTitle.Text.Contains(STR_LBLTXT_MIGRATITLE_CMAINTE) ? STR_LBLTXT_MIGRATITLE_CMAINTE : STR_LBLTXT_MIGRATITLE_SHUTDOWN,
								lblMigraTitle.Text.Contains(STR_LBLTXT_MIGRATITLE_SHUTDOWN) ? STR_LBLTXT_MIGRATITLE_CMAINTE : STR_LBLTXT_MIGRATITLE_SHUTDOWN );
				btnWinChg.Enabled				= false;

				#region Save the current setting values
				// The selections are captured before the mode flips, because the Load calls below
				// rebuild the lists and combos.
				MigraListPara		mlPara		= new MigraListPara();
				SetMigraParamFromWindow( MigrationExecuteType.Migration, out mlPara );
				string	pGroup					= cmbDstProcGrp.Text;
				bool	recover					= chkRecoverOnly.Checked;
				bool	treeview				= chkTreeView.Checked;

				#endregion
				// ===================================================

				m_bActive	= !m_bActive;

				// At the time of change to "Offline Migration"
				if (!m_bActive) {
					// Layout change display
					grpBoxMigraOption.Top		= PROCID_MIGRATION_HVMSHUTDOWN;
					// The offline layout is built top-down: the settings box is sized to end just
					// below the guest OS box, then pinned to the bottom of the client area, and
					// the target-selection box takes the space left above it, less a 7-pixel gap.
					grpBoxGuestOSInfo.Top		= 68;
					chkAutoShutdown.Top			= PROCID_MIGRATION_CONNECTTEST;
					chkActDstLPAR.Top			= PROCID_MIGRATION_CONNECTTEST;
					grpBoxMigraPath.Visible		= false;
					grpBoxReheaOpt.Visible		= false;
					btnShowRollback.Visible		= false;
					btnShowSysLog.Visible		= false;

					grpBoxSetting.Height		= grpBoxGuestOSInfo.Top + grpBoxGuestOSInfo.Height + PROCID_MIGRATION_MIGRATIONREAL_FM25;
					grpBoxSetting.Top			= ClientSize.Height - grpBoxSetting.Height - PROCID_MIGRATION_SETMIGRATIONTIMEOUT;
					grpBoxTargetSelection.Height= grpBoxSetting.Top - grpBoxTargetSelection.Top - 7;
					chkShowConfig.Top			= grpBoxSetting.Top + 5;
					btnDoMigra.Top				= chkShowConfig.Top + chkShowConfig.Height + 7;
					btnCancel.Top				= grpBoxSetting.Bottom - btnCancel.Height;

					// The width is the right edge of the last checkbox plus the left offset of the
					// first, which gives equal margins on both sides.
					grpBoxMigraOption.Width		= chkActDstLPAR.Right + chkAutoShutdown.Left;

					// Component
					grpBoxMigraOption.Visible	= true;
					grpBoxGuestOSInfo.Visible	= true;
					chkRehearsal.Checked		= false;
					chkRehearsal.Visible		= false;
					lblMigraType.Visible		= false;
					// Shutdown and remote are forced on and then hidden, so offline mode always
					// runs with those options, whatever the user chose before.
					rdbtnShutdown.Checked		= true;
					rdbtnShutdown.Visible		= false;
					rdbtnStandby.Visible		= false;
					rdbtnActive.Visible			= false;
					rdbtnRemote.Checked			= true;
					rdbtnRemote.Visible			= false;
					rdbtnVirtPOn.Visible		= false;
					cmbOSType.Enabled			= false;
					txtIP.Enabled				= false;
					txtUserID.Enabled			= false;
					txtPassword.Enabled			= false;
					chkForced.Enabled			= false;
					btnApplyGuestOS.Enabled		= false;
				}else{
				// At the time of change to "Online Migration"
					rdbtnStandby.Visible		= false;
					rdbtnActive.Visible			= false;
					chkRehearsal.Checked		= false;
					chkRehearsal.Visible		= false;
					rdbtnRemote.Checked			= true;
					rdbtnRemote.Visible			= false;
					rdbtnVirtPOn.Visible		= false;
					cmbOSType.Enabled			= false;
					txtIP.Enabled				= false;
					txtUserID.Enabled			= false;
					txtPassword.Enabled			= false;
					chkForced.Enabled			= false;
					btnApplyGuestOS.Enabled		= false;
					chkAutoShutdown.Enabled		= false;
					chkActDstLPAR.Enabled		= false;
				}

				// Display figure
				if (m_bActive) {
					// Online mode loads selections through the maintenance loader and offline mode
					// through the standard one; both then tell the parent form that the type
					// changed.
					LoadMigrationSelectionForCMainte( false );
					m_fmMain.ReflectChangeMigraType();
				} else {
					LoadMigrationSelection( false );
					m_fmMain.ReflectChangeMigraType();
				}
				// disable for window the effect of an operation is loaded.
				this.Enabled					= false;	// It is because the combobox selection conflicts.

				// Set the display source value
				chkTreeView.Checked				= false;
				// The source chain is restored level by level by ID: the HVM is looked up only
				// after its chassis is selected, and the LPAR only after its HVM. FindIndex
				// returns -1 for an item that no longer exists, which fails the range check and
				// stops the chain at that level.
				if (mlPara.ccdSrc != null) {
					int	iGetIndex				= m_ListInChassisData.FindIndex( x => x.ID == mlPara.ccdSrc.ID );
					if (0 <= iGetIndex && iGetIndex < cmbSrcChassis.Items.Count) {
						cmbSrcChassis.SelectedIndex = iGetIndex;
						if (mlPara.chdSrc != null) {
							iGetIndex			= m_HVMlistSrc		.FindIndex( x => x.ID == mlPara.chdSrc.ID );
							if (0 <= iGetIndex && iGetIndex < cmbSrcHVM.Items.Count) {
								cmbSrcHVM.SelectedIndex = iGetIndex;
								if (mlPara.cldSrc != null) {
									iGetIndex	= m_LPARlistSrc	.FindIndex( x => x.ID == mlPara.cldSrc.ID );
									if (0 <= iGetIndex && iGetIndex < cmbSrcLPAR.Items.Count) {
										cmbSrcLPAR.SelectedIndex = iGetIndex;
									}
								}
							}
						}
					}
				}
				// Set the display destination value
				if (mlPara.ccdDst != null) {
					// Destination chassis are looked up in the same shared chassis list as the
					// source, but the HVM and LPAR lists are the destination ones.
					int	iGetIndex				= m_ListInChassisData.FindIndex( x => x.ID == mlPara.ccdDst.ID );
					if (0 <= iGetIndex && iGetIndex < cmbDstChassis.Items.Count) {
						cmbDstChassis.SelectedIndex = iGetIndex;
						if (mlPara.chdDst != null) {
							iGetIndex			= m_HVMlistDst.FindIndex( x => x.ID == mlPara.chdDst.ID );
							if (0 <= iGetIndex && iGetIndex < cmbDstHVM.Items.Count) {
								cmbDstHVM.SelectedIndex = iGetIndex;
								if (mlPara.cldDst != null) {
									iGetIndex	= m_LPARlistDst.FindIndex( x => x.ID == mlPara.cldDst.ID );
									if (0 <= iGetIndex && iGetIndex < cmbDstLPAR.Items.Count) {
										cmbDstLPAR.SelectedIndex = iGetIndex;
										// The processor group is matched by text, with
										// ComboBox.FindString, which returns the first item that
										// starts with the saved text, ignoring case.
										if (!String.IsNullOrEmpty(pGroup) && cmbDstProcGrp.Items != null) {
											iGetIndex	= cmbDstProcGrp.FindString(pGroup);
											if (0 <= iGetIndex && iGetIndex < cmbDstProcGrp.Items.Count) {
												cmbDstProcGrp.SelectedIndex = iGetIndex;
											}
										}
									}
								}
							}
						}
					}
				}

				// ===================================================
				chkTreeView.Checked		= treeview;
				// The tree-view and recover-only states are put back last, after the selections,
				// so the combo-driven restore above is not affected.
				chkRecoverOnly.Checked	= recover;
				// ===================================================
			} catch (Exception ex) {
				// Exceptions here are only logged; the finally still re-enables the button and the
				// form, and the return trace below still runs.
				ZalroDex.Common.VirtLog.ExceptionTrace(ex, "FormMigrationMain::btnWinChg_Click()");
			} finally {
				btnWinChg.Enabled		= true;
				this.Enabled			= true;
			}

			VLog.OpeTrace( VLogLvl.Info, "{0} return", VLog._FncLine());
		}
		#endregion



		#region Other
		/// <summary>
		/// Opens the rollback dialog for the selected source HVM.
		/// </summary>
		private void btnShowRollback_Click( object sender, EventArgs e )
		{
			try {
				VLog.OpeTrace( VLogLvl.Info, "{0} Click {1} Button", VLog._FncLine(), ((Button)sender).Text );

				// ==============================================

				int selectedOfCombo_Chassis								= cmbSrcChassis.SelectedIndex;
				int selectedOfCombo_HVM									= cmbSrcHVM.SelectedIndex;
				int selectedOfCombo_Lpar								= cmbSrcLPAR.SelectedIndex;
				// A chassis and an HVM are required and the handler returns silently without them;
				// the LPAR is optional.
				if( (selectedOfCombo_Chassis < 0) || (selectedOfCombo_Chassis >= m_ListInChassisData.Count) ||
					(selectedOfCombo_HVM  < 0) || (selectedOfCombo_HVM  >= m_HVMlistSrc.Count )){
					return;
				}
				// LPAR number 0 is passed when no valid source LPAR is selected.
				int					iLparNo							= 0;
				if( selectedOfCombo_Lpar >= 0 && selectedOfCombo_Lpar < m_LPARlistSrc.Count ) {
					iLparNo										= m_LPARlistSrc[selectedOfCombo_Lpar].LparNo;
				}
				FormMigrationRollback	fmRollback				= new FormMigrationRollback( m_HVMlistSrc[selectedOfCombo_HVM], iLparNo );
				if( fmRollback != null ) {
					VLog.OpeTrace( VLogLvl.Info, "Show Rollback Window : selected HVM={0}, LPAR No.={1}", m_HVMlistSrc[selectedOfCombo_HVM].HvmID, iLparNo );
					// The dialog is modal and owned by this form, and it is disposed here because
					// ShowDialog does not dispose it on close.
					fmRollback.ShowDialog( this );
					if( !fmRollback.IsDisposed )
						fmRollback.Dispose();
					fmRollback = null;
				}
				// ==============================================

			} catch (Exception ex) {
				VLog.ExceptionTrace(ex, "FormMigrationMain::btnShowRollback_Click()");
				VLog.OpeTrace( VLogLvl.Error, VLog._FncLine() + "return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace );
			} finally {
				// ExecuteBtnEnable runs on every exit, including the silent early return, so the
				// execute buttons are refreshed after the dialog.
				ExecuteBtnEnable();
			}
		}


		/// <summary>
		/// Opens the HVM system log console for the source and the destination HVM; each one opens
		/// only if that side has a selection, so zero, one or two consoles may appear.
		/// </summary>
		private void btnShowSysLog_Click( object sender, EventArgs e )
		{
			try {
				VLog.OpeTrace( VLogLvl.Info, "{0} Click {1} Button", VLog._FncLine(), ((Button)sender).Text );

				// ==============================================
				btnShowSysLog.Enabled	= false;

				int	iGetHVMIndex	= cmbSrcHVM.SelectedIndex;
				if (iGetHVMIndex >= 0) {
					VirtGuiLib.ShowHvmConsole( m_HVMlistSrc[iGetHVMIndex].HvmIP, HvmCnfMenuID.SysLog );
				}

				iGetHVMIndex	= cmbDstHVM.SelectedIndex;
				if (iGetHVMIndex >= 0) {
					VirtGuiLib.ShowHvmConsole( m_HVMlistDst[iGetHVMIndex].HvmIP, HvmCnfMenuID.SysLog );
				}
				// ==============================================

			} catch (Exception ex) {
				VLog.ExceptionTrace(ex, "FormMigrationMain::btnShowSysLog_Click()");
				VLog.OpeTrace( VLogLvl.Error, VLog._FncLine() + "return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace );
			} finally {
				btnShowSysLog.Enabled = true;
			}
		}
		#endregion


		/// <summary>
		/// Gets technical information
		/// </summary>
		private void toolStripMenuItemGTI_Click( object sender, EventArgs e )
		{
			// Collects the selected source and destination HVMs and passes them to the technical
			// information dialog.
			try {
				VLog.OpeTrace( VLogLvl.Info, "{0} Click {1} Button", VLog._FncLine(), toolStripMenuItemGTI.Text );

				// ===================================================
				List<string>	listTargets		= new List<string>();
				List<string>	listTargetsText	= new List<string>();
				const string	textFormat		= "{0} (IP Address: {1})";
				// Source
				int	index		= cmbSrcHVM.SelectedIndex;
				if (0 <= index && index < m_HVMlistSrc.Count) {
					listTargets.SaftyAdd( m_HVMlistSrc[index].HvmIP );
					listTargetsText.SaftyAdd( String.Format(textFormat, m_HVMlistSrc[index].HvmID, m_HVMlistSrc[index].HvmIP) );
				}
				// Destination
				index			= cmbDstHVM.SelectedIndex;
				if (0 <= index && index < m_HVMlistDst.Count) {
					listTargets.SaftyAdd( m_HVMlistDst[index].HvmIP );
					listTargetsText.SaftyAdd( String.Format(textFormat, m_HVMlistDst[index].HvmID, m_HVMlistDst[index].HvmIP) );
				}

				// Error judgment
				if (listTargets.Count < 1) {
					// Err = "Target HVM nothing!"
					VirtErrInfo	errInfo		= new VirtErrInfo( 0x10004002, eErrLevel.warn );
					FormMessage.ShowDialog( this, this.toolStripMenuItemGTI.Text, errInfo );
					VLog.OpeTrace( VLogLvl.Warning, "{0} - Target HVM nothing!", this.toolStripMenuItemGTI.Text );
					return ;
				}

				// Technical information acquisition form call
				FormGetTecInfo	dialog;
				dialog				= new FormGetTecInfo();
				dialog.ListTargets		= listTargets;
				dialog.ListTargetsText	= listTargetsText;
				dialog.ShowDialog();
				// ===================================================
			} catch (Exception ex) {
				ZalroDex.Common.VirtLog.ExceptionTrace(ex, "FormMigrationMain::toolStripMenuItemGTI_Click()");
				VLog.OpeTrace( VLogLvl.Error, "return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace );
			}
		}


		/// <summary>
		/// Selected state change of the TreeView check box
		///  Change the source control and display destination according to the state of this check box
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkTreeView_CheckedChanged( object sender, EventArgs e )
		{
			// Swaps the selection controls between combo boxes and tree views, and moves each
			// splitter to the position saved for that view.
			try {
				VLog.OpeTrace( VLogLvl.Info, "Check " + chkTreeView.Text + " : checked=" + chkTreeView.Checked );

				// == Show / non-display the tree-view
				if (chkTreeView.Checked) {
					// == Move to the tree view
					// Hidden the label before treeview
					lblSrcChassis.Visible		= false;
					lblSrcHVM.Visible			= false;
					lblSrcLPAR.Visible			= false;
					lblDstChassis.Visible		= false;
					lblDstHVM.Visible			= false;
					lblDstLPAR.Visible			= false;
					lblDstProcGrp.Visible		= false;
					// Hidden the combo-box before treeview
					cmbSrcChassis.Visible		= false;
					cmbSrcHVM.Visible			= false;
					cmbSrcLPAR.Visible			= false;
					cmbDstChassis.Visible		= false;
					cmbDstHVM.Visible			= false;
					cmbDstLPAR.Visible			= false;
					cmbDstProcGrp.Visible		= false;
					// Release the fixing
					splitCtrSrc.FixedPanel		= FixedPanel.None;
					splitCtrSrc.IsSplitterFixed	= false;
					splitCtrDst.FixedPanel		= FixedPanel.None;
					splitCtrDst.IsSplitterFixed	= false;
					// It moves to the saved and the distance between the former
					splitCtrSrc.SplitterDistance= m_SrcSpliterDistanceTV;
					splitCtrDst.SplitterDistance= m_DstSpliterDistanceTV;

					// After TreeView label control
					treeViewSrc.Visible			= true;
					treeViewDst.Visible			= true;
				} else {
					// == Returns to the combobox

					// After Treeview label control
					lblSrcChassis.Visible		= true;
					lblSrcHVM.Visible			= true;
					lblSrcLPAR.Visible			= true;
					lblDstChassis.Visible		= true;
					lblDstHVM.Visible			= true;
					lblDstLPAR.Visible			= true;
					lblDstProcGrp.Visible		= true;
					// Hide the tree-view
					treeViewSrc.Visible			= false;
					treeViewDst.Visible			= false;

					// Combobox display
					cmbSrcChassis.Visible		= true;
					cmbSrcHVM.Visible			= true;
					cmbSrcLPAR.Visible			= true;
					cmbDstChassis.Visible		= true;
					cmbDstHVM.Visible			= true;
					cmbDstLPAR.Visible			= true;
					cmbDstProcGrp.Visible		= true;

					// Fixing display of the combobox
					splitCtrSrc.FixedPanel		= FixedPanel.Panel1;
					splitCtrSrc.IsSplitterFixed	= true;
					splitCtrDst.FixedPanel		= FixedPanel.Panel1;
					splitCtrDst.IsSplitterFixed	= true;
					// Save the current distance of Tree View
					m_SrcSpliterDistanceTV		= splitCtrSrc.SplitterDistance;
					m_DstSpliterDistanceTV		= splitCtrDst.SplitterDistance;
					// It moves to the saved and the distance between the former
					splitCtrSrc.SplitterDistance= m_SrcSpliterDistanceCmb;
					splitCtrDst.SplitterDistance= m_DstSpliterDistanceCmb;
				}

				// ==============================================

				VLog.OpeTrace( VLogLvl.Info, "return" );
			} catch (Exception ex) {
				ZalroDex.Common.VirtLog.ExceptionTrace(ex, "FormMigrationMain::chkTreeView_CheckedChanged()");
				VLog.OpeTrace( VLogLvl.Error, "return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace );
				MessageBox.Show( ex.Message, chkTreeView.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}


		/// <summary>
		/// Display or hide the set value display window
		/// </summary>
		private void chkShowConfig_CheckedChanged( object sender, EventArgs e )
		{
			// Shows or hides the companion window that displays the current settings, creating it
			// only when needed.
			try {
				VLog.OpeTrace( VLogLvl.Info, "Check " + chkShowConfig.Text + " : checked=" + chkShowConfig.Checked );
				this.Cursor						= Cursors.WaitCursor;

				// ===================================================
				chkShowConfig.Enabled		= false;

				// Already the window is created?
				if (fmConfig != null && !fmConfig.IsDisposed) {
					if (chkShowConfig.Checked) {
						// Restore the window if it is minimized
						if (fmConfig.WindowState == FormWindowState.Minimized) {
							fmConfig.Show();
							fmConfig.WindowState = FormWindowState.Normal;
						}
						// Display update
						fmConfig.ConfigUpdate();
					}
				} else {
					fmConfig					= new FormMigrationConfigView( m_MMSInfo );
					fmConfig.Parent_Form		= this;
				}

				// Checked refreshes the settings and shows the window; unchecked only hides it, so
				// it keeps its state for the next time.
				if (chkShowConfig.Checked) {
					fmConfigUpdate();
					fmConfig.Show();
				} else {
					fmConfig.Hide();
				}

				// ===================================================
				VLog.OpeTrace( VLogLvl.Info, "return" );
			} catch (Exception ex) {
				ZalroDex.Common.VirtLog.ExceptionTrace(ex, "FormMigrationMain::chkShowConfig_CheckedChanged()");
				VLog.OpeTrace( VLogLvl.Error, "return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace );
				MessageBox.Show( ex.Message, chkShowConfig.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
			} finally {
				// The cursor and the checkbox are restored in the finally, so a failed toggle
				// leaves neither stuck.
				this.Cursor					= Cursors.Default;
				chkShowConfig.Enabled		= true;
			}
		}
	}
}
