/*
 * Callback handlers that record the outcome of an OS shutdown, reading and setting the HVM
 * auto-shutdown value, and the IsLastActLpar query into shared form fields. Each handler takes the
 * syncHandlert lock, stores any message and code, and marks a slot of m_iNowOpeProcFlg as 2 on
 * success or -1 on failure. The OS shutdown handler uses slot 4; the other three share slot 7.
 */
namespace ZalroDex.Migration.UserForm
{
    using System;
    using System.IO.Ports;
    using System.Windows.Forms;
    using ZalroDex.Adapter.OS;
    using ZalroDex.Adapter.HVM;
    using ZalroDex.Common;
    using ZalroDex.Migration.Common;

    public partial class FormMigrationMain : Form
    {
	    //VOS Shutdown
	    public VirtResult ehOSShutdown(OsConnectResult ErrorCode, string ErrMsg)
	    {
		    // The lock makes the message, code and flag of one call visible together to code that
		    // also locks syncHandlert before reading them.
		    lock(syncHandlert)
		    {
			    switch (ErrorCode)
			    {
				    case OsConnectResult.Success:
				    // ExecutedShutdown counts as success just like Success, so both set slot 4 to
				    // 2.
				    case OsConnectResult.ExecutedShutdown:
				    {
					    // A null message is stored as an empty string, so readers never see null.
					    m_ehErrorMsg = ErrMsg != null ? ErrMsg.ToString() : "";
					    m_srErrorCode = ErrorCode;
					    this.m_iNowOpeProcFlg[4] = 2;
					    break;
				    }
				    default:
				    {
					    m_ehErrorMsg = ErrMsg != null ? ErrMsg.ToString() : "";
					    m_srErrorCode = ErrorCode;
					    // Every other result code marks failure, yet the message and code are
					    // stored exactly as on success.
					    this.m_iNowOpeProcFlg[4] = -1;
					    break;
				    }
			    }
		    }
		    // The caller always receives SUCCESS, whatever ErrorCode was.
		    return VirtResult.SUCCESS;
	    }
	    
	    //HVMAutoShutdown GET
	    /// <summary>
	    /// HVMAutoShutdown GET
	    /// </summary>
	    /// <param name="Status">ステータス</param>
	    /// <param name="value">取得した情報</param>
	    /// <param name="ErrMsg">エラーメッセージ(複数行):Status=rcFail時のみ</param>
	    public void ehGetHvmAutoShutdown(VirtResult Status, Boolean value, string ErrMsg)
	    {
		    lock (syncHandlert)
		    {
			    switch (Status)
			    {
				    case VirtResult.SUCCESS:
					    m_bValue = value;
					    this.m_iNowOpeProcFlg[7] = 2;
					    break;
				    default:
					    // The failing VirtResult is kept as its numeric value; on success the
					    // previous code and message are left untouched.
					    m_uiErrorCode = (uint)Status;
					    m_ehErrorMsg = ErrMsg != null ? ErrMsg.ToString() : "";
					    this.m_iNowOpeProcFlg[7] = -1;
					    break;
			    }
		    }
	    }

	    //HVMAutoShutdown SET
	    /// <summary>
	    /// HVMAutoShutdown SET
	    /// </summary>
	    /// <param name="Status">ステータス</param>
	    /// <param name="ErrMsg">エラーメッセージ(複数行):Status=rcFail時のみ</param>
	    public void ehSetHvmAutoShutdown(VirtResult Status, string ErrMsg)
	    {
		    lock (syncHandlert)
		    {
			    switch (Status)
			    {
				    case VirtResult.SUCCESS:
					    // The set call returns no value, so m_bValue keeps whatever an earlier get
					    // stored.
					    this.m_iNowOpeProcFlg[7] = 2;
					    break;
				    default:
					    m_uiErrorCode = (uint)Status;
					    m_ehErrorMsg = ErrMsg != null ? ErrMsg.ToString() : "";
					    this.m_iNowOpeProcFlg[7] = -1;
					    break;
			    }
		    }
	    }

	    /// <summary>
	    /// IsLastActLpar
	    /// </summary>
	    /// <param name="Status">ステータス</param>
	    /// <param name="value">取得した情報</param>
	    /// <param name="ErrMsg">エラーメッセージ(複数行):Status=rcFail時のみ</param>
	    public void ehIsLastActLpar(VirtResult Status, Boolean value, string ErrMsg)
	    {
		    lock (syncHandlert)
		    {
			    switch (Status)
			    {
				    case VirtResult.SUCCESS:
					    // This writes the same m_bValue and slot 7 as the auto-shutdown get, so
					    // the last handler to finish decides what both fields hold.
					    m_bValue = value;
					    this.m_iNowOpeProcFlg[7] = 2;
					    break;
				    default:
					    m_uiErrorCode = (uint)Status;
					    m_ehErrorMsg = ErrMsg != null ? ErrMsg.ToString() : "";
					    this.m_iNowOpeProcFlg[7] = -1;
					    break;
			    }
		    }
	    }
    }

}
