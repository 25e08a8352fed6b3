/*
 * Runs three steps of a migration progress list: recovering an LPAR, refreshing information for a
 * list of HVM addresses, and cancelling an LPAR migration. Each method first checks that lstIndex
 * is inside mplst and marks that row Processing with a start time on the progress form. It then
 * starts an asynchronous call whose callback writes captured locals. Next it polls on the calling
 * thread with DoEvents and Sleep until the callback reports or frmPD.IsDiscontinue turns true. It
 * finishes by marking the row Complete or Error with an end time and returning true or false.
 * Failures also leave a code in m_uiErrorCode, and aborts set m_MigraStatus.Status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;
using ZalroDex.Migration.Common;
using ZalroDex.Migration.Function;

namespace ZalroDex.Migration.UserForm
{
  public partial class FormMigrationMain : Form
  {
    // ---------------------------------------------------------------------------
    // method: process recovery lpar
    //   target: Descriptive name for proc 'RECOVERY LPAR'
    // ---------------------------------------------------------------------------
    private Boolean ProcessRecoveryLPAR(ref FormProgressDisplay frmPD,
        ref List<MigraProgressList> mplst, Int32 lstIndex,
        String HVMIP, Int32 iLPARNo, ref MigrationRecoveryStatus mrsRtn)
    {
      // The whole step sits inside this try, so an exception from any call below ends as a logged
      // Error row and a false return instead of reaching the caller.
      try
      {
        // Every later step writes mplst[lstIndex], so the index is checked first; with Count 3,
        // index 3 is rejected, and nothing is written to the form or the list.
        if (mplst.Count <= lstIndex)
        {
          // bad parameter
          VirtLog.Trace (LogType.MigChk, LogLevel.Error, VirtLog._FncLine () +
              "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count.ToString () +
              " <= ListIndex=" + lstIndex);
          return (false);
        }

        String strErrInfo = "";
        // step is the 1-based position used only in the log, so index 0 of a 4-row list logs
        // "seq=1/4".
        Int32 step = lstIndex + 1;
        VirtLog.Trace (LogType.MigChk, LogLevel.Info, VirtLog._FncLine () +
          " Start \"" + mplst[lstIndex].strProcess +
          "\" (seq=" + (step) + "/" + mplst.Count.ToString () + ") : HVM IP=" + HVMIP.ToString () + ", LPAR No=" + iLPARNo.ToString ());
        // Row updates and form refreshes happen only while the progress form exists and is not
        // disposed; the log line above is written either way.
        if ((frmPD != null) && (!frmPD.IsDisposed))
        {
          frmPD.SetDetaileMessage ("start Recovery LPAR process");
          mplst[lstIndex].iStateID = (Int32)MigraProcessState.Processing;
          mplst[lstIndex].strState = MigraProcessState.Processing.ToString ();
          mplst[lstIndex].dtStartTime = DateTime.Now;
          frmPD.SetMigrationList (mplst);
        }
        // process
        Int32 iProcFlag = 0;
        // iProcFlag (declared just above), uiErrorCode and mrs are written by the callback and
        // read by the polling loop, always under the syncHandlert lock; iProcFlag 0 means no
        // result yet, 2 success and -1 failure.
        UInt32 uiErrorCode = 0;

        MigrationRecoveryStatus mrs = new MigrationRecoveryStatus ();
        UInt32 iReturn;
        //  Recovery LPAR
        Object objDummy;
        // The return value only says whether the request was accepted; the outcome arrives later
        // through the callback, and objDummy is a required out argument that is not used
        // afterwards.
        iReturn = VMigraFnc.DoRecovery (HVMIP, iLPARNo,
            (uint ErrorCode, MigrationRecoveryStatus args) =>
            {
              lock (syncHandlert)
              {
                // Both branches store the status object and the error code; only the flag they set
                // differs, and that flag decides which branch of the polling loop runs.
                if (args.Status == VirtResult.SUCCESS)
                {
                  mrs = args;
                  uiErrorCode = ErrorCode;
                  iProcFlag = 2; // success
                }
                else
                {
                  mrs = args;
                  uiErrorCode = ErrorCode;
                  iProcFlag = -1; // error
                }
              }
            },
            out objDummy);
        // An immediate rejection means no outcome will be awaited, so the row is marked Error and
        // the method returns at once; mrsRtn is left untouched in this case.
        if (iReturn != ((UInt32)VirtResult.SUCCESS))
        {
          VirtLog.Trace (LogType.MigChk, LogLevel.Error, VirtLog._FncLine () + "failed DoRecovery() : " +
              "HVM IP=" + HVMIP + ", LPAR No=" + iLPARNo.ToString () +
              " : ErrorCode=" + iReturn.ToString ());
          m_uiErrorCode = iReturn;
          frmPD.SetDetaileMessage ("[Err] Do Recovery Error : ReturnCode=" + iReturn.ToString ());
          mplst[lstIndex].iStateID = (Int32)MigraProcessState.Error;
          mplst[lstIndex].strState = MigraProcessState.Error.ToString ();
          mplst[lstIndex].dtEndTime = DateTime.Now;
          frmPD.SetMigrationList (mplst);
          VirtLog.Trace (LogType.MigChk, LogLevel.Info, VirtLog._FncLine () +
              "return false");
          return (false);
        }
        Boolean bLoop = true;
        // The loop has no timeout: it runs until the callback sets iProcFlag to 2 or -1, or until
        // the progress form reports a discontinue request, and DoEvents keeps the window
        // responsive between checks.
        while (bLoop)
        {
          System.Windows.Forms.Application.DoEvents ();
          lock (syncHandlert)
          {
            // On failure, GetErrorDetaile builds strErrInfo from the code and the callback's
            // message, which becomes the form's main message, and mrsRtn receives the callback's
            // status object.
            if (iProcFlag == (-1))
            {
              // fatal error
              VirtLog.Trace (LogType.MigChk, LogLevel.Error, VirtLog._FncLine () +
                  "failed Recovery LPAR : " +
                  "HVM IP=" + HVMIP + ",LPAR No=" + iLPARNo.ToString () +
                  " : ErrorCode=" + uiErrorCode.ToString () + ", Msg=" + ((mrs.ErrMessage == null) ? "-" : mrs.ErrMessage.ToString ()));
              // err return
              GetErrorDetaile (uiErrorCode, mrs.ErrMessage, ref strErrInfo);
              m_uiErrorCode = uiErrorCode;
              mrsRtn = mrs;
              frmPD.SetDetaileMessage ("[Err] Do Recovery Error : " +
                  "Code=" + uiErrorCode.ToString () + ", Msg=" + ((mrs == null) ? "-" : mrs.ErrMessage)
                );
              mplst[lstIndex].iStateID = (Int32)MigraProcessState.Error;
              mplst[lstIndex].strState = MigraProcessState.Error.ToString ();
              mplst[lstIndex].dtEndTime = DateTime.Now;
              frmPD.SetMigrationList (mplst);
              frmPD.SetMessage (strErrInfo);
              bLoop = false;
              VirtLog.Trace (LogType.MigChk, LogLevel.Info, VirtLog._FncLine () + "return false");
              return (false);
            }
            else if (iProcFlag == 2)
            {
              // success
              VirtLog.Trace (LogType.MigChk, LogLevel.Info, VirtLog._FncLine () +
                  "success Recovery LPAR");
              // Clearing bLoop leaves the loop, and control then falls past the catch block to the
              // Complete update at the end of the method.
              bLoop = false;
              mrsRtn = mrs;
            }
            if (bLoop)
            {
              // Waits 200 ms between polls, so a result is picked up roughly that long after the
              // callback sets it.
              System.Threading.Thread.Sleep (200);
            }
            // 中断要求があるか判断する。
            if (bLoop == true)
            {
              // An abort returns false without setting Error or an end time, so the row stays
              // Processing; only m_MigraStatus.Status is set, to the constant cast to VirtResult,
              // and m_uiErrorCode keeps its earlier value.
              if (frmPD.IsDiscontinue == true)
              {
                // ------------------
                // Cancel Process From User Request.
                // ------------------
                m_MigraStatus.Status = (VirtResult)PROCID_MIGRATION_SETMIGRATIONTIMEOUT;
                VirtLog.OpeTrace (LogLevel.Warning, "<<< Abort ! >>>");
                VirtLog.Trace (LogType.MigChk, LogLevel.Info, VirtLog._FncLine () + "return false");
                return (false);
              }
            }
          }
        } // End Loop

      }
      catch (Exception ex)
      {
        VirtLog.ExceptionTrace (ex, "FormMigrationMain::ProcessRecoveryLPAR()");
        VirtLog.Trace (LogType.MigChk, LogLevel.Error, VirtLog._FncLine () +
            "Recovery LPAR failed : Exception Occurred ! : " +
                  "Msg=" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
        // Exceptions report this fixed code in m_uiErrorCode; ProcessRefreshHVMList's handler
        // stores the same value.
        m_uiErrorCode = 0x9000020F;
        if ((frmPD != null) && (!frmPD.IsDisposed))
        {
          // an exception occurred
          frmPD.SetDetaileMessage ("[Err] Recovery LPAR failed : Exception Occurred ! : " +
              "Msg=" + ex.Message + ", StackTrace=" + ex.StackTrace);
          mplst[lstIndex].iStateID = (Int32)MigraProcessState.Error;
          mplst[lstIndex].strState = MigraProcessState.Error.ToString ();
          mplst[lstIndex].dtEndTime = DateTime.Now;
          frmPD.SetMigrationList (mplst);
          // Only ex.Message goes into the user-facing text; the stack trace goes to the detail
          // message and the log.
          String strErrMsg = "The unexpected error occurred while executing it.\r\n" +
                            "Reboot the program and retry.\r\n\r\n" +
                            "  detail: " + ex.Message;
          frmPD.SetMessage (strErrMsg);
        }
        VirtLog.Trace (LogType.MigChk, LogLevel.Info, VirtLog._FncLine () + "return false");
        return (false);
      }
      // success
      if ((frmPD != null) && (!frmPD.IsDisposed))
      {
        // Reached only through the success branch of the polling loop; every other path has
        // already returned false.
        frmPD.SetDetaileMessage ("Recovery LPAR success");
        mplst[lstIndex].iStateID = (Int32)MigraProcessState.Complete;
        mplst[lstIndex].strState = MigraProcessState.Complete.ToString ();
        mplst[lstIndex].dtEndTime = DateTime.Now;
        frmPD.SetMigrationList (mplst);
      }
      VirtLog.Trace (LogType.MigChk, LogLevel.Info, VirtLog._FncLine () + "return true");
      return (true);
    } // Function ProcessRecoveryLPAR

    // ---------------------------------------------------------------------------
    // method: process refresh HVM list
    //   target: Descriptive name for proc 'REFRESH HVM'
    // ---------------------------------------------------------------------------
    private Boolean ProcessRefreshHVMList(ref FormProgressDisplay frmPD,
        ref List<MigraProgressList> mplst, Int32 lstIndex,
        List<String> strHVMlst, ref Int32 skipnum)
    {
      try
      {
        // Same index check as in ProcessRecoveryLPAR, done before any row is touched.
        if (mplst.Count <= lstIndex)
        {
          // bad parameter
          VirtLog.Trace (LogType.MigChk, LogLevel.Error, VirtLog._FncLine () +
              "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count.ToString () +
              " <= ListIndex=" + lstIndex);
          return (false);
        }
        // A null list is rejected, but an empty list passes: the loop body never runs, skipnum
        // stays 0 and the row is still marked Complete.
        if (strHVMlst == null)
        {
          // bad parameter
          VirtLog.Trace (LogType.MigChk, LogLevel.Error, VirtLog._FncLine () +
            "return false : Invalid Parameter : HVM List is NULL");
          return (false);
        }

        Int32 step = lstIndex + 1;
        VirtLog.Trace (LogType.MigChk, LogLevel.Info, VirtLog._FncLine () +
          " Start \"" + mplst[lstIndex].strProcess +
          "\" (seq=" + (step) + "/" + mplst.Count.ToString () +
          ") : Target HVM ID Count=" + strHVMlst.Count.ToString ());
        if ((frmPD != null) && (!frmPD.IsDisposed))
        {
          frmPD.SetDetaileMessage ("start Refresh HVM Information process");
          mplst[lstIndex].iStateID = (Int32)MigraProcessState.Processing;
          mplst[lstIndex].strState = MigraProcessState.Processing.ToString ();
          // strDetaile records how many addresses will be processed, for example "[Target] HVM
          // count = 3".
          mplst[lstIndex].strDetaile = "[Target] HVM count = " + strHVMlst.Count.ToString ();
          mplst[lstIndex].dtStartTime = DateTime.Now;
          frmPD.SetMigrationList (mplst);
        }

        // HVM IP All Read
        skipnum = 0;
        // HVMs are handled one at a time: look up, pause, request the refresh, then wait for its
        // callback. A failure at any stage adds one to skipnum and moves on to the next address
        // without failing the step. With 5 addresses and 2 failures, the step still returns true
        // and logs "2/5".
        for (Int32 i = 0; i < strHVMlst.Count; i++)
        {
          // These locals are declared inside the loop body, so each iteration's callback captures
          // its own copies, and a late callback for an earlier HVM cannot change the flag the
          // current iteration is polling; tblTyp is passed unchanged to HvmRefresh.
          Int32 tblTyp = 30;
          Int32 iProcFlag = 0;
          String strErrMsg = "";
          UInt32 uiErrCode = 0;
          CHvmUpdateInfo chui = new CHvmUpdateInfo ();

          Object objDummy;
          String strHVMip = strHVMlst[i].ToString ();

          CHvmData cHvmData;
          // GetHvmList turns the address into a CHvmData whose ID is the object that HvmRefresh is
          // asked to refresh.
          VirtResult vr = VViewFnc.GetHvmList (strHVMip, out cHvmData);
          if (vr != VirtResult.SUCCESS)
          {
            // --------------------
            // 取得失敗は処理スキップ
            // --------------------
            skipnum++;
            VirtLog.Trace (LogType.MigChk, LogLevel.Warning, VirtLog._FncLine () +
                "failed GetHvmList() : " + 
                "HVM IP=" + strHVMip + " : ErrCode=" + ((Int32)vr).ToString () + "(" + vr + ")");
            frmPD.SetDetaileMessage ("[Caution] Failed get HVM ID - skip : " +
                "HVM IP=" + strHVMip + " : ErrCode=" + vr.ToString ());

            VirtLog.Trace (LogType.MigChk, LogLevel.Info, VirtLog._FncLine () + 
                "skip HVM refresh : HVM IP=" + strHVMip);
          }
          else
          {
            // ---
            for (Int32 j = 0; j < 16; j++)
            {
              // Sixteen rounds of a 100 ms sleep give a pause of about 1.6 s before each refresh,
              // with DoEvents after each round; discontinue requests are not checked during this
              // pause.
              System.Threading.Thread.Sleep (100);
              System.Windows.Forms.Application.DoEvents ();
            }
            // ---
            VirtLog.Trace (LogType.MigChk, LogLevel.Info, VirtLog._FncLine () +
                "call HvmRefresh() : " + 
                "HVM IP=" + strHVMip + ", Count=" + (i + 1) + "/" + strHVMlst.Count.ToString () +
                ", Object ID=" + cHvmData.ID.ToString ());
            // HVM Refresh
            VirtResult vRtn = VViewFnc.HvmRefresh (cHvmData.ID, tblTyp,
                (VirtResult Status, String ErrMsg, CHvmUpdateInfo hui) =>
                {
                  // The callback stores the status as a numeric code and turns a null message into
                  // an empty string, so the strErrMsg.ToString() calls in the failure branch below
                  // have a string to work on.
                  lock (syncHandlert)
                  {
                    {
                      uiErrCode = ((UInt32)Status);
                      strErrMsg = (ErrMsg == null) ? "" : ErrMsg.ToString ();
                      chui = hui;
                      if (Status == VirtResult.SUCCESS)
                      {
                        iProcFlag = 2;
                      }
                      else
                      {
                        iProcFlag = -1;
                      }
                    }
                  }
                },
                out objDummy);   // HVM 情報をフィルして情報更新
            // If HvmRefresh rejects the request at once, no callback is awaited; the HVM is
            // counted as skipped and the loop continues with the next address.
            if (vRtn != VirtResult.SUCCESS)
            {
              // --------------------
              // 失敗は処理スキップ
              // --------------------
              skipnum++;
              VirtLog.Trace (LogType.MigChk, LogLevel.Warning, VirtLog._FncLine () +
                  "failed HvmRefresh() : " +
                  "HVM IP=" + strHVMip + ", Object ID=" + cHvmData.ID.ToString () + 
                  " : ErrCode=" + ((Int32)vRtn).ToString () + "(" + vRtn + ")");
              frmPD.SetDetaileMessage ("[Caution] Failed HVM Refresh - skip : " +
                  "HVM IP=" + strHVMip + " : ErrCode=" + vRtn.ToString ());

              VirtLog.Trace (LogType.MigChk, LogLevel.Info, VirtLog._FncLine () +
                  "skip HVM refresh : HVM IP=" + strHVMip);
            }
            else
            {
              // -----------------
              Boolean bLoop = true;
              // Same polling pattern as the recovery step: a -1 flag counts a skip and ends the
              // wait, a 2 flag logs success, and either way the for loop proceeds to the next
              // address.
              while (bLoop)
              {
                System.Windows.Forms.Application.DoEvents ();
                lock (syncHandlert)
                {
                  if (iProcFlag == (-1))
                  {
                    // --------------------
                    // 失敗は処理スキップ
                    // --------------------
                    skipnum++;
                    VirtLog.Trace (LogType.MigChk, LogLevel.Warning, VirtLog._FncLine () +
                        "failed HvmRefresh() : " +
                        "HVM IP=" + strHVMip + ", Object ID=" + cHvmData.ID.ToString () + 
                        ": Msg=" + strErrMsg.ToString () + ", ErrCode=" + uiErrCode.ToString ());
                    frmPD.SetDetaileMessage ("[Caution] Failed HVM Refresh - skip : " +
                      "HVM IP=" + strHVMip + ": Msg=" + strErrMsg.ToString () + ", ErrCode=" + uiErrCode.ToString ());

                    VirtLog.Trace (LogType.MigChk, LogLevel.Info, VirtLog._FncLine () +
                      "skip HVM refresh : HVM IP=" + strHVMip);
                    bLoop = false;
                  }
                  else if (iProcFlag == 2)
                  {
                    // success
                    frmPD.SetDetaileMessage ("success refresh HVM information : HVM IP=" + strHVMip);
                    VirtLog.Trace (LogType.MigChk, LogLevel.Info, VirtLog._FncLine () +
                      "success refresh HVM information : HVM IP=" + strHVMip);
                    bLoop = false;
                  }
                  if (bLoop)
                  {
                    // Polls every 200 ms while the current refresh has not reported.
                    System.Threading.Thread.Sleep (200);
                  }
                  // 中断要求があるか判断する。
                  if (bLoop == true)
                  {
                    // An abort stops the whole list: later addresses are not processed, the row
                    // stays Processing, and skipnum, a ref parameter, holds only the skips counted
                    // so far.
                    if (frmPD.IsDiscontinue == true)
                    {
                      // ------------------
                      // Cancel Process From User Request.
                      // ------------------
                      m_MigraStatus.Status = (VirtResult)PROCID_MIGRATION_SETMIGRATIONTIMEOUT;
                      VirtLog.OpeTrace (LogLevel.Warning, "<<< Abort ! >>>");
                      VirtLog.Trace (LogType.MigChk, LogLevel.Info, VirtLog._FncLine () + "return false");
                      return (false);
                    }
                  }
                }
              } // End Loop
            }
          }
        } // HVM IP All Read
      }
      catch (Exception ex)
      {
        VirtLog.ExceptionTrace (ex, "FormMigrationMain");
        VirtLog.Trace (LogType.MigChk, LogLevel.Error, VirtLog._FncLine () +
            "Refresh HVM Information process failed : Exception Occurred ! : " +
            "Msg=" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
        // Same fixed code as ProcessRecoveryLPAR's exception handler; skipnum keeps whatever count
        // it reached before the exception.
        m_uiErrorCode = 0x9000020F;
        if ((frmPD != null) && (!frmPD.IsDisposed))
        {
          // an exception occurred
          frmPD.SetDetaileMessage ("[Err] Refresh HVM Information process failed : Exception Occurred ! : " +
              "Msg=" + ex.Message + ", StackTrace=" + ex.StackTrace);
          mplst[lstIndex].iStateID = (Int32)MigraProcessState.Error;
          mplst[lstIndex].strState = MigraProcessState.Error.ToString ();
          mplst[lstIndex].dtEndTime = DateTime.Now;
          frmPD.SetMigrationList (mplst);
          String strErrMsg = "The unexpected error occurred while executing it.\r\n" +
                            "Reboot the program and retry.\r\n\r\n" +
                            "  detail: " + ex.Message;
          frmPD.SetMessage (strErrMsg);
        }
        VirtLog.Trace (LogType.MigChk, LogLevel.Info, VirtLog._FncLine () + "return false");
        return (false);
      }
      // The row becomes Complete even if every HVM was skipped; with 3 of 3 skipped, the final log
      // reads "Numof skip HVM=3/3".
      if ((frmPD != null) && (!frmPD.IsDisposed))
      {
        // success
        frmPD.SetDetaileMessage ("Refresh HVM information process success");
        mplst[lstIndex].iStateID = (Int32)MigraProcessState.Complete;
        mplst[lstIndex].strState = MigraProcessState.Complete.ToString ();
        mplst[lstIndex].dtEndTime = DateTime.Now;
        frmPD.SetMigrationList (mplst);
      }
      VirtLog.Trace (LogType.MigChk, LogLevel.Info, VirtLog._FncLine () + 
          "Refresh HVM Information process success : Numof skip HVM=" + skipnum.ToString () + "/" + strHVMlst.Count.ToString ());
      VirtLog.Trace (LogType.MigChk, LogLevel.Info, VirtLog._FncLine () + "return true");
      return (true);
    } // Function ProcessRefreshHVMList

    // ---------------------------------------------------------------------------
    // method: process cancel migration for Common Parts
    //   target: Descriptive name for proc 'CANCEL MIGRATION COMMON'
    // ---------------------------------------------------------------------------
    private bool ProcessCancelMigration (ref FormProgressDisplay frmPD,
        ref List<MigraProgressList> mplst, Int32 lstIndex, MigraListPara mlp)
    {
      try
      {
        // Only the index is validated; if mlp or its source members are null, the log line below
        // throws, and the catch block handles it.
        if (mplst.Count <= lstIndex)
        {
          // bad parameter
          VirtLog.Trace (LogType.MigChk, LogLevel.Error, VirtLog._FncLine () +
              "return false : Invalid Parameter : MigraProgressList.Count=" + mplst.Count.ToString () +
              " <= ListIndex=" + lstIndex);
          return (false);
        }

        String strErrMsg = "";
        Int32 step = lstIndex + 1;
        VirtLog.Trace (LogType.MigChk, LogLevel.Info, VirtLog._FncLine () +
            " Start \"" + mplst[lstIndex].strProcess +
            "\" (seq=" + (step) + "/" + mplst.Count.ToString () + ") : HVM IP=" + mlp.chdSrc.HvmIP.ToString () + ", LPAR No=" + mlp.cldSrc.LparNo.ToString ());
        if ((frmPD != null) && (!frmPD.IsDisposed))
        {
          frmPD.SetDetaileMessage ("start Cacel Migration process");
          mplst[lstIndex].iStateID = (Int32)MigraProcessState.Processing;
          mplst[lstIndex].strState = MigraProcessState.Processing.ToString ();
          mplst[lstIndex].dtStartTime = DateTime.Now;
          frmPD.SetMigrationList (mplst);
        }
        // MGF_OprLparMigCancel

        VirtResult Result = VirtResult.SUCCESS;
        // Result, strErrMsg and bLoop are written by the callback and read below; here the
        // callback ends the wait itself by clearing bLoop instead of setting a flag that is
        // checked under a lock.
        bool bLoop = true;

        Object objDummy;
        // Asks for the source LPAR's migration to be cancelled, passing the source HVM address,
        // the address returned by VirtLib.GetHvmShSrcIp and the LPAR number.
        VirtResult vr = VMigraFnc.OprLparMigCancel (mlp.chdSrc.HvmIP, VirtLib.GetHvmShSrcIp (),
            mlp.cldSrc.LparNo,
            (VirtResult Status, String ErrMsg) =>
            {
              try
              {
                Result = Status;
                strErrMsg = ErrMsg;
                // A status of INVALID_DATA leaves bLoop set, so the loop keeps waiting for a later
                // callback; any other status, success or failure, ends the wait, and the switch
                // below decides the outcome.
                if (Status != VirtResult.INVALID_DATA)
                {
                  // Hvm Dump AT Master State Success -> Message Dialog Close
                  bLoop = false;
                }
              }
              catch (Exception ex)
              {
                // An exception inside the callback is logged and also ends the wait; Result keeps
                // whatever the callback assigned before the exception was thrown.
                VirtLog.ExceptionTrace (ex, "OprLparMigCancel() : delegate");
                Status = VirtResult.ERROR_RESPONSE;
                bLoop = false;
              }
            },
            out objDummy);
        // Checks the immediate return of the request; on error no callback is awaited, the row is
        // marked Error, and the method returns false.
        if (vr.isError ())
        {
          VirtErrInfo ei = new VirtErrInfo (0x6500000FUL,
              eErrLevel.err,
              new Object[] { "Error Return : OprLparMigCancel() \r\n Result : " + vr.ToString () });
          VirtLog.OpeTrace (LogLevel.Error, ei.GetMsgWithEC ());
          frmPD.SetDetaileMessage ("[Err] OprLparMigCancel() Error : ReturnCode=" + vr.ToString ());
          mplst[lstIndex].iStateID = (Int32)MigraProcessState.Error;
          mplst[lstIndex].strState = MigraProcessState.Error.ToString ();
          mplst[lstIndex].dtEndTime = DateTime.Now;
          frmPD.SetMigrationList (mplst);
          VirtLog.OpeTrace (LogLevel.Info, "return false");
          return (false);
        }

        // Polls every 50 ms with no timeout, until the callback clears bLoop or the user asks to
        // discontinue.
        while (bLoop)
        {
          System.Windows.Forms.Application.DoEvents ();
          System.Threading.Thread.Sleep (50);

          if (bLoop == true)
          {
            // As in the other two steps, an abort returns false and leaves the row in the
            // Processing state.
            if (frmPD.IsDiscontinue == true)
            {
              // ------------------
              // Cancel Process From User Request.
              // ------------------
              m_MigraStatus.Status = (VirtResult)PROCID_MIGRATION_SETMIGRATIONTIMEOUT;
              VirtLog.OpeTrace (LogLevel.Warning, "<<< Abort ! >>>");
              VirtLog.OpeTrace (LogLevel.Info, "return false");
              return (false);
            }
          }
        }  // end of While Loop

        // Only a final SUCCESS from the callback leads to the Complete update; for example, a
        // final ERROR_RESPONSE marks the row Error and shows the callback's message as the form's
        // main message.
        switch ( Result ) {
          case VirtResult.SUCCESS:
            VirtLog.OpeTrace (LogLevel.Info, "Success VirtMigrationFunction::OprLparMigCancel()");
            break;
          default:
            {
              VirtErrInfo ei2 = new VirtErrInfo (0x6500000FUL,
                  eErrLevel.err,
                  new Object[] { "Result : " + vr.ToString () + "\r\n Err Message : " + strErrMsg });
              VirtLog.OpeTrace (LogLevel.Error, "Migration Cancel Process : " + ei2.GetMsgWithEC ());
              frmPD.SetDetaileMessage ("[Err] Cancel Migraion Error : Code=" + Result.ToString () + ", Msg=" + strErrMsg);
              mplst[lstIndex].iStateID = (Int32)MigraProcessState.Error;
              mplst[lstIndex].strState = MigraProcessState.Error.ToString ();
              mplst[lstIndex].dtEndTime = DateTime.Now;
              frmPD.SetMigrationList (mplst);
              frmPD.SetMessage (strErrMsg);
              bLoop = false;

              VirtLog.OpeTrace (LogLevel.Info, "return false");
              return (false);
            }
        }
      }
      catch (Exception ex)
      {
        // Unlike the other two handlers, this one writes to the operation log through OpeTrace and
        // leaves m_uiErrorCode unchanged.
        VirtLog.ExceptionTrace (ex, "FormMigrationMain::ProcessCancelMigration()");
        VirtLog.OpeTrace (LogLevel.Error, "Cancel Migration failed : Exception Occurred ! : " +
            "Msg=" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
        if ((frmPD != null) && (!frmPD.IsDisposed))
        {
          // an exception occurred
          frmPD.SetDetaileMessage ("[Err] Cancel Migraion failed : Exception Occurred ! : " +
              "Msg=" + ex.Message + ", StackTrace=" + ex.StackTrace);
          mplst[lstIndex].iStateID = (Int32)MigraProcessState.Error;
          mplst[lstIndex].strState = MigraProcessState.Error.ToString ();
          mplst[lstIndex].dtEndTime = DateTime.Now;
          frmPD.SetMigrationList (mplst);
          String strErrMsg = "The unexpected error occurred while executing it.\r\n" +
                            "Reboot the program and retry.\r\n\r\n" +
                            "  detail: " + ex.Message;
          frmPD.SetMessage (strErrMsg);
        }
        VirtLog.OpeTrace (LogLevel.Info, "return false");
        return (false);
      }
      // Reached only when the switch above takes its SUCCESS case.
      if ((frmPD != null) && (!frmPD.IsDisposed))
      {
        // success
        frmPD.SetDetaileMessage ("Cancel Migration success");
        mplst[lstIndex].iStateID = (Int32)MigraProcessState.Complete;
        mplst[lstIndex].strState = MigraProcessState.Complete.ToString ();
        mplst[lstIndex].dtEndTime = DateTime.Now;
        frmPD.SetMigrationList (mplst);
      }
      VirtLog.OpeTrace (LogLevel.Info, "return true");
      return (true);
    } // Function ProcessCancelMigration
  }
}
