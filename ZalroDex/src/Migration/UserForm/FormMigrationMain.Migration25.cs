/*
 * Builds the progress rows for a migration run and drives two of its steps by polling flags that
 * asynchronous callbacks set. MakeDummyList25 fills the list with rows in the Unexecute state;
 * which rows it adds depends on the action type and on the migration method. ehDoMigration25
 * records each migration status report in slot 5 of m_iNowOpeProcFlg, in m_MigraStatus and in
 * m_uiErrorCode, all under syncHandlert. ProcessMigraReal25 can start the migration and then polls
 * slot 5 while pumping UI messages, until success, failure, the chosen end stage or a user stop.
 * ProcessShutdown25 asks for a guest OS shutdown, then polls slot 4 and the migration stage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ZalroDex.Common;
using ZalroDex.Migration.Common;
using ZalroDex.Migration.Function;
using ZalroDex.Adapter.HVM;
using ZalroDex.Adapter.OS;

namespace ZalroDex.Migration.UserForm
{
	public partial class FormMigrationMain : Form
	{
		/// <summary>
		/// ダミーProgresslistを作る
		/// </summary>
		private void MakeDummyList25(MigraListPara mlpara, ref List<MigraProgressList> lst)
		{
			// A null list leaves nothing to fill, so the method returns before it reads mlpara.
			if (null == lst){
				return;
			}

			// Both check rows and the refresh row at the end are added for every action type; only
			// the rows between them depend on ActionType.
			MigraProgressList mplCommon = new MigraProgressList();
			mplCommon.iMigraProcID = 2;
			mplCommon.strProcess = "Check Source LPAR";
			mplCommon.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " - Migration Executable is confirmed.";
			mplCommon.iStateID = 0;
			mplCommon.strState = MigraProcessState.Unexecute.ToString();
			lst.Add(mplCommon);

			MigraProgressList mplCommon2 = new MigraProgressList();
			mplCommon2.iMigraProcID = 3;
			mplCommon2.strProcess = "Check Destination HVM";
			mplCommon2.strDetaile = "[Destination] " + mlpara.chdDst.HvmID + " - Migration Executable is confirmed.";
			mplCommon2.iStateID = 0;
			mplCommon2.strState = MigraProcessState.Unexecute.ToString();
			lst.Add(mplCommon2);

			// リハーサル
			if( ( mlpara.ActionType == TYPE_MIGRAACTION_REHEARSALMIGRATION) || ( mlpara.ActionType == TYPE_MIGRAACTION_REHEARSALONLY)){
				// REHEARSALMIGRATION adds this check row (id 4) and the migration rows below it,
				// while REHEARSALONLY adds only this check row.
				MigraProgressList mplRehearsal = new MigraProgressList();
				mplRehearsal.iMigraProcID = 4;
				mplRehearsal.strProcess = "Migration - Check";
				mplRehearsal.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name +
						" => [Destination] " + mlpara.chdDst.HvmID;
				mplRehearsal.iStateID = 0;
				mplRehearsal.strState = MigraProcessState.Unexecute.ToString();
				lst.Add(mplRehearsal);
			}

			// 本番
			if( (mlpara.ActionType == TYPE_MIGRAACTION_REHEARSALMIGRATION) || ( mlpara.ActionType == TYPE_MIGRAACTION_MIGRATIONONLY)){
				// Row 9 always comes first in this block and the real migration row always comes
				// last, with an optional shutdown row between them. For example,
				// REHEARSALMIGRATION with SHUTDOWNREBOOT and bAutoShutdown set gives seven rows:
				// 2, 3, 4, 9, the shutdown row, the real migration row and 6.
				MigraProgressList mplMigra = new MigraProgressList();
				mplMigra.iMigraProcID = 9;
				mplMigra.strProcess = "Migration";
				mplMigra.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name +
						" => [Destination] " + mlpara.chdDst.HvmID;
				mplMigra.iStateID = 0;
				mplMigra.strState = MigraProcessState.Unexecute.ToString();
				lst.Add(mplMigra);

				// Both SHUTDOWNREBOOT and INACTIVE add the shutdown row only when bAutoShutdown is
				// true. Any other method gets no shutdown row.
				if( mlpara.MigraType == TYPE_MIGRAMETHOD_SHUTDOWNREBOOT){
					//　シャットダウン＆リブート
					if( true == mlpara.bAutoShutdown){
						MigraProgressList mplShtDwn = new MigraProgressList();
						mplShtDwn.iMigraProcID = PROCID_MIGRATION_SHUTDOWN25;
						mplShtDwn.strProcess = "Guest OS Shutdown";
						mplShtDwn.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name +
							" IP(" + mlpara.GuestIP + ") - LPAR execute Remote Shutdown.";
						mplShtDwn.iStateID = 0;
						mplShtDwn.strState = MigraProcessState.Unexecute.ToString();
						lst.Add(mplShtDwn);
					}
				} else if((mlpara.MigraType == TYPE_MIGRAMETHOD_INACTIVE) && ( true == mlpara.bAutoShutdown)){
					//　インアクティブ
						MigraProgressList mplShtDwn = new MigraProgressList();
						mplShtDwn.iMigraProcID = PROCID_MIGRATION_SHUTDOWN25;
						mplShtDwn.strProcess = "Guest OS Shutdown";
						mplShtDwn.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name +
							" IP(" + mlpara.GuestIP + ") - LPAR execute Remote Shutdown.";
						mplShtDwn.iStateID = 0;
						mplShtDwn.strState = MigraProcessState.Unexecute.ToString();
						lst.Add(mplShtDwn);
				}

				MigraProgressList mplMigraReal = new MigraProgressList();
				mplMigraReal.iMigraProcID = PROCID_MIGRATION_MIGRATIONREAL_FM25;
				mplMigraReal.strProcess = "Migration";
				mplMigraReal.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + " : " + mlpara.cldSrc.Name +
						" => [Destination] " + mlpara.chdDst.HvmID;
				mplMigraReal.iStateID = 0;
				mplMigraReal.strState = MigraProcessState.Unexecute.ToString();
				lst.Add(mplMigraReal);

			}

			// 後処理
			MigraProgressList mplRef = new MigraProgressList();
			// The refresh row is always the last entry in the list.
			mplRef.iMigraProcID = 6;
			mplRef.strProcess = "Refresh HVM Information";
			mplRef.strDetaile = "[Source] " + mlpara.chdSrc.HvmID + ", [Destination] " + mlpara.chdDst.HvmID;
			mplRef.iStateID = 0;
			mplRef.strState = MigraProcessState.Unexecute.ToString();
			lst.Add(mplRef);
		}

		/// <summary>
		/// Migration処理の完了通知
		/// </summary>
		/// <param name="ErrorCode">エラーコード</param>
		/// <param name="Status">結果格納構造体</param>
		public void ehDoMigration25(uint ErrorCode, MigrationStatus Status)
		{
			// ProcessMigraReal25 takes the same lock while it reads these fields, so it never sees
			// a new flag paired with an old status or error code.
			lock (syncHandlert)
			{
				switch (Status.Status)
				{
					case VirtResult.SUCCESS:
						// Slot 5 becomes 2 on success, 1 while processing and -1 for any other
						// result. The error code is stored only on the -1 path, so otherwise it
						// keeps its earlier value.
						m_iNowOpeProcFlg[5] = 2;
						m_MigraStatus = Status;
						break;
					case VirtResult.PROCESSING:
						m_iNowOpeProcFlg[5] = 1;
						m_MigraStatus = Status;
						break;
					default:
						m_iNowOpeProcFlg[5] = -1;
						m_MigraStatus = Status;
						m_uiErrorCode = ErrorCode;
						break;
				}
			}
		}

		/// <summary>
		/// OSのシャットダウン
		/// </summary>
		private Boolean ProcessShutdown25(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst, 
				int lstIndex, OSAdapter.TargetInfo trgtInfo)
		{
			try{
				// An index past the end returns false before any row is touched.
				if( mplst.Count <= lstIndex){
					return false;
				}

				frmPD.SetDetaileMessage("start shutdown process");

				mplst[lstIndex].iStateID = 1;
				mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
				mplst[lstIndex].dtStartTime = DateTime.Now;
				frmPD.SetMigrationList(mplst);
				object inObj;
				// Slot 4 is cleared before connecting so that a result left from an earlier
				// shutdown cannot end the wait below.
				m_iNowOpeProcFlg[4] = 0;

				OsConnectResult ret = VMigraFnc.DoOsConnect( trgtInfo, new OsConnectHandler(ehOSShutdown), out inObj);

				// A failed connect marks the row Error straight away, and no polling happens.
				if( OsConnectResult.Success != ret){
					mplst[lstIndex].iStateID = -1;
					mplst[lstIndex].strState = MigraProcessState.Error.ToString();
					mplst[lstIndex].dtEndTime = DateTime.Now;
					frmPD.SetMigrationList(mplst);
					return false;
				}

				int iStage = -1;
				Boolean boolInRoop = true;
				while( boolInRoop){
					System.Windows.Forms.Application.DoEvents();

					// The loop waits only while the migration reports processing (slot 5 is 1).
					// Any other slot 5 value marks the row Complete and returns false.
					if( m_iNowOpeProcFlg[5] == 1){
						// 完了判定
						iStage =  MigrationStageAtoi(m_MigraStatus.Stage);
						// MigrationStageAtoi parses the stage text. A value above 37, such as 38,
						// marks the shutdown row Complete and also leaves with false.
						if(iStage > 37){
							frmPD.SetDetaileMessage("shutdown process complete!");
							mplst[lstIndex].iStateID = 2;
							mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
							mplst[lstIndex].dtEndTime = DateTime.Now;
							frmPD.SetMigrationList(mplst);
							boolInRoop = false;

							return false;
						}

						// A slot 4 value of 2 leaves the loop and takes the path that returns
						// true. A value of -1 marks the row Error and asks for a manual shutdown.
						// Any other value sleeps 200 ms and polls again.
						switch( m_iNowOpeProcFlg[4]){
							case 2:
								boolInRoop = false;
								break;
							case -1:
								frmPD.SetDetaileMessage("shutdown failed - Please shutdown by manual operation");
								mplst[lstIndex].iStateID = -1;
								mplst[lstIndex].strState = MigraProcessState.Error.ToString();
								mplst[lstIndex].dtEndTime = DateTime.Now;
								frmPD.SetMigrationList(mplst);
								boolInRoop = false;
								return false;
							default:
								System.Threading.Thread.Sleep(200);
								break;
						}
					} else {
						frmPD.SetDetaileMessage("shutdown process complete!");
						mplst[lstIndex].iStateID = 2;
						mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
						mplst[lstIndex].dtEndTime = DateTime.Now;
						frmPD.SetMigrationList(mplst);
						boolInRoop = false;

						return false;
						
					}

					// 中断判定
					if(( true == boolInRoop) && (true == frmPD.IsDiscontinue)){
						return false;
					}
				}
			} catch(Exception e) {
				// Any exception is logged, and the row is marked Error.
				VirtLog.ExceptionTrace(e, "FormMigrationMain");

				mplst[lstIndex].iStateID = -1;
				mplst[lstIndex].strState = MigraProcessState.Error.ToString();
				mplst[lstIndex].dtEndTime = DateTime.Now;
				frmPD.SetMigrationList(mplst);
				return false;
			}

			// This is reached only when slot 4 became 2 while the stage was still 37 or lower.
			frmPD.SetDetaileMessage("shutdown process complete!");
			mplst[lstIndex].iStateID = 2;
			mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
			mplst[lstIndex].dtEndTime = DateTime.Now;
			frmPD.SetMigrationList(mplst);

			return true;
		}

		/// <summary>
		/// 本番マイグレーションの処理
		/// </summary>
		private Boolean ProcessMigraReal25(ref FormProgressDisplay frmPD, ref List<MigraProgressList> mplst, 
						int lstIndex, string HVMIPSrc, int LPARNoSrc, string HVMDst, int LPARNoDst, 
						int StartStage, int EndStage, MigrationMethod method)
		{
			// リストの存在確認
			if( mplst.Count <= lstIndex){
				// An index past the end returns false before any request is sent.
				return false;
			}

			// Migration開始or結果取得
			if(0 == StartStage){
				// A StartStage of 0 sends a new migration request. Any other value resumes
				// watching a migration that is already running and shows the last known stage.
				frmPD.SetDetaileMessage("start migration process");

				mplst[lstIndex].iStateID = 1;
				mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
				mplst[lstIndex].dtStartTime = DateTime.Now;
				frmPD.SetMigrationList(mplst);

				MigrationRequest mreq = new MigrationRequest();
				mreq.method = method;
				mreq.action = MigrationAction.migration;
				mreq.SrcIp = HVMIPSrc;
				mreq.SrcLpar = LPARNoSrc;
				mreq.DstIp = HVMDst;
				mreq.DstLpar = LPARNoDst;

				object inObj;
				// Slot 5 is reset before the request is sent, so a callback that arrives after the
				// call is not overwritten and an old result is not read.
				m_iNowOpeProcFlg[5] = 0;
				VMigraFnc.DoMigration(mreq, new MigrationStatusHandler(ehDoMigration25), out inObj);
			} else {
				frmPD.SetDetaileMessage("executing migration process ... Stage = " + m_MigraStatus.Stage);

				mplst[lstIndex].iStateID = 1;
				mplst[lstIndex].strState = MigraProcessState.Processing.ToString();
				mplst[lstIndex].dtStartTime = DateTime.Now;
				frmPD.SetMigrationList(mplst);
			}

			int iStage = 0;
			Boolean boolInRoop = true;

			while( boolInRoop){
				System.Windows.Forms.Application.DoEvents();
				// Thread.Sleep runs inside this lock, so a callback waits up to 200 ms for each
				// poll.
				lock( syncHandlert)
				{
					switch(m_iNowOpeProcFlg[5]){
						case 2:
							frmPD.SetDetaileMessage("migration process success !");
							mplst[lstIndex].iStateID = 2;
							mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
							mplst[lstIndex].dtEndTime = DateTime.Now;
							frmPD.SetMigrationList(mplst);
							boolInRoop = false;
							break;
						case -1:
							frmPD.SetDetaileMessage("[Err] migration process failed : Code=" + m_uiErrorCode + ", Msg=" + m_MigraStatus.Message);
							mplst[lstIndex].iStateID = -1;
							mplst[lstIndex].strState = MigraProcessState.Error.ToString();
							mplst[lstIndex].dtEndTime = DateTime.Now;
							frmPD.SetMigrationList(mplst);
							boolInRoop = false;
							return false;
						case 1:
							// While the migration is processing, polling goes on until the parsed
							// stage reaches EndStage. For example, with EndStage 37, stage 20
							// sleeps and polls again. Stage 37 shows "Waiting LPAR Shutdown",
							// marks the row Complete and returns true while the migration is still
							// running.
							iStage = MigrationStageAtoi(m_MigraStatus.Stage);
							if( EndStage > iStage){
								frmPD.SetDetaileMessage("executing migration process ... Stage = " + 
									((null == m_MigraStatus.Stage)?(iStage + ""):(m_MigraStatus.Stage)) );

								System.Threading.Thread.Sleep(200);
							} else {
								if(37 == iStage){
									frmPD.SetDetaileMessage("Waiting LPAR Shutdown ...");
								} else {
									frmPD.SetDetaileMessage("executing migration process ... Stage = " + m_MigraStatus.Stage);
								}
								mplst[lstIndex].iStateID = 2;
								mplst[lstIndex].strState = MigraProcessState.Complete.ToString();
								mplst[lstIndex].dtEndTime = DateTime.Now;
								frmPD.SetMigrationList(mplst);
								boolInRoop = false;
							}
							break;
						default:
							System.Threading.Thread.Sleep(200);
							break;
					}

					// A user stop returns false and leaves the row in Processing.
					if((boolInRoop == true)&&(frmPD.IsDiscontinue == true)){
						return false;
					}
				}
			}
			// The method returns true only after a success report or after the stage reaches
			// EndStage.
			return true;
		}

	}
}
