/*
 * Provides a debug form whose buttons call back-end functions directly and report the raw result.
 * The cloud handlers share the single VirtCloudFunction field and show each returned VirtResult in
 * a message box, or log and show an internal error if an exception escapes. The HVM handlers fill
 * an HVM IP combo from every chassis and then use that combo's text as the target for time,
 * import-setting and HBA firmware checks, so a refresh (or a typed IP) is needed before those
 * buttons do anything useful. The constructor builds a command list by reflection, and choosing a
 * command lays its input parameters out in a grid, prefilling any HVM IP parameter from the second
 * tab's combo.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ZalroDex.Cloud.Function;
using ZalroDex.Cloud.Common;
using ZalroDex.Common;
using ZalroDex.Properties;
using ZalroDex.Viewer.Common;
using System.Reflection;
namespace ZalroDex.Debug {
	public partial class FormDebug : Form {

		/// <summary>
		/// Long fixed multi-line text used only as the caption of the result message boxes in the
		/// cloud handlers below.
		/// </summary>
		private const string TrialNoticeCaption = "\r\n・Virtage Navigator体験版をご利用いただきありがとうございます．\r\n\r\n・このVirtage Navigator体験版は，現在ご使用中のPC上にVirtageプラットフォーム模擬環境を作成することで，Virtageプラットフォームが無い環境でも，ツールとしてのVirtage Navigatorの機能・動作を理解していただくことを目的に作成されたものです．\r\n\r\n・本体験版は，ツールのデモンストレーション等を主な目的としています．そのため，製品版と比較した場合，一部の機能に制限があります．\r\n\r\n・本体験版では，実際のBladeSymphony上に構築されたVirtageプラットフォームを操作対象にすることはできません．\r\n\r\n・製品版Virtage Navigatorは，Virtageプラットフォームを稼動させるためのBladeSymphonyと共に提供されます．したがって，製品版Virtage Navigatorをご利用の際は，BladeSymphony環境が構築されていることが前提となります．\r\n\r\n・上記事項をご理解の上，ご利用いただきますようお願い申し上げます．";

		/// <summary>クラウド機能 (クラウドユーザ・重複LPAR名のデバッグ操作)</summary>
		private VirtCloudFunction vcf = new VirtCloudFunction();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormDebug() {
			// The designer controls must exist before cmbCmdH can be filled, so
			// InitializeComponent runs first.
			InitializeComponent();
			// HVMAPI動作確認のコマンド一覧 : HVMAdapterの公開メソッド (プロパティを除く)
			foreach (MethodInfo mi in typeof(ZalroDex.Adapter.HVM.HVMAdapter).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
				// Property getters and setters (and other compiler-named accessors) have
				// IsSpecialName set and are skipped, so only ordinary methods become commands.
				if (mi.IsSpecialName) continue;
				this.cmbCmdH.Items.Add(new CmbItem(mi));
			}
		}

		/// <summary>
		/// 全シャーシのHVM IPをコンボに設定する
		/// </summary>
		/// <param name="cmb">設定先のコンボ</param>
		/// <returns>HVM数</returns>
		private int CmbHvmIpRef(ComboBox cmb) {
			// Clearing first means a repeated refresh replaces the list instead of appending to
			// it.
			cmb.Items.Clear();
			ZalroDex.Viewer.Function.VirtViewerFunction vvf = new ZalroDex.Viewer.Function.VirtViewerFunction();
			List<ZalroDex.Viewer.Common.CChassisData> clist;
			vvf.GetChassisList(out clist);
			List<ZalroDex.Viewer.Common.CHvmData> hlist;
			// Each chassis is queried in turn, so the combo ends up holding HVMs from all chassis
			// in chassis order.
			foreach (var chs in clist) {
				vvf.GetHvmListAll("", chs.ID, out hlist);
				foreach (var hvm in hlist) {
					ComboBoxExtender.SaftyAdd(cmb, hvm.HvmIP);
				}
			}
			// The count is read back from the combo after the loop, so it reflects what the combo
			// actually holds rather than a separate tally.
			return cmb.Items.Count;
		}

		/// <summary>
		/// クラウドユーザ全取得（クラウドサービス側押しつぶし）
		/// </summary>
		private void クラウドユーザ全取得_Click(object sender, EventArgs e) {
			try {
				VirtResult rtn;
				CCloudUserDataAll work;
				// The user data returned in work is not used; only the result code is shown.
				rtn = vcf.GetCloudUserAll(out work);
				// The result text goes in the body and the long notice text is the caption.
				MessageBox.Show(rtn.ToString(), TrialNoticeCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			} catch (Exception err) {
				// Any exception is logged with its trace and replaced by a generic internal-error
				// dialog, so the user never sees raw exception text here.
				VirtLog.Trace(LogType.Ope, LogLevel.Error, "The exception error occurred");
				VirtLog.ExceptionTrace(err);
				MessageBox.Show(Resources.MSG_ERROR_INTERNAL, Resources.MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// クラウドユーザ情報　追加・登録・削除テスト
		/// </summary>
		private void クラウドユーザ追加登録削除_Click(object sender, EventArgs e) {
			try {
				VirtResult rtn;
				// Builds a request containing one user, marked with the Add change flag, who owns
				// one LPAR, and sends the whole set in one SetCloudUserAll call.
				CCloudUserDataAll work = new CCloudUserDataAll();
				CCloudUserData user1 = new CCloudUserData();

				// User ID and password come straight from the two text boxes with no validation
				// before sending.
				user1.UserID = クラウドユーザ.Text;
				user1.Password = クラウドパスワード.Text;
				user1.ChangeFlg = eChangeFlg.Add;
				CCloudLparData lpar1 = new CCloudLparData();
				lpar1.LparName = "LPAR1";
				lpar1.HostName = "hohoho";
				user1.ListLpar.Add(lpar1);

				work.ListUser.Add(user1);
				rtn = vcf.SetCloudUserAll(work);
				MessageBox.Show(rtn.ToString(), TrialNoticeCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			} catch (Exception err) {
				VirtLog.Trace(LogType.Ope, LogLevel.Error, "The exception error occurred");
				VirtLog.ExceptionTrace(err);
				MessageBox.Show(Resources.MSG_ERROR_INTERNAL, Resources.MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Asks the cloud function for LPAR names that appear more than once and shows only the
		/// result code; the returned list is discarded.
		/// </summary>
		private void 重複HVM名取得_Click(object sender, EventArgs e) {
			try {
				VirtResult rtn;
				List<CRepeatedLparName> rep;
				rtn = vcf.GetRepeatedLparInfo(out rep);
				MessageBox.Show(rtn.ToString(), TrialNoticeCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			} catch (Exception err) {
				VirtLog.Trace(LogType.Ope, LogLevel.Error, "The exception error occurred");
				VirtLog.ExceptionTrace(err);
				MessageBox.Show(Resources.MSG_ERROR_INTERNAL, Resources.MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Removes the cloud user whose ID is typed in ユーザ1 and shows the result code.
		/// </summary>
		private void ユーザ削除_Click(object sender, EventArgs e) {
			try {
				VirtResult rtn;
				rtn = vcf.RemoveCloudUser(ユーザ1.Text);
				MessageBox.Show(rtn.ToString(), TrialNoticeCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			} catch (Exception err) {
				VirtLog.Trace(LogType.Ope, LogLevel.Error, "The exception error occurred");
				VirtLog.ExceptionTrace(err);
				MessageBox.Show(Resources.MSG_ERROR_INTERNAL, Resources.MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Writes a fixed series of service and operation history entries through one
		/// VirtCloudOperation instance. There is no try/catch here, so an exception leaves the
		/// click handler.
		/// </summary>
		private void ヒストリー全登録_Click(object sender, EventArgs e) {
			ZalroDex.Cloud.Service.VirtCloudOperation obj = new ZalroDex.Cloud.Service.VirtCloudOperation();

			// ServiceInfo takes an info point and an error-info object; the optional extra
			// arguments to VirtErrInfo are passed through as message parameters.
			obj.ServiceInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Lock, new VirtErrInfo(0x71000000UL, eErrLevel.info));
			obj.ServiceInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Unlock, new VirtErrInfo(0x71000001UL, eErrLevel.info));
			obj.ServiceInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Unlock, new VirtErrInfo(0x71000002UL, eErrLevel.err, "eramessage"));
			obj.ServiceInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Unlock, new VirtErrInfo(0x71000003UL, eErrLevel.err, "eramessage"));

			obj.ServiceInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.InputError, new VirtErrInfo(0x71000004UL, eErrLevel.err, "eramessage"));
			obj.ServiceInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Unlock, new VirtErrInfo(0x71000005UL, eErrLevel.err, "eramessage"));
			obj.ServiceInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, new VirtErrInfo(0x71000006UL, eErrLevel.err, "127.0.0.1"));
			obj.ServiceInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Lock, new VirtErrInfo(0x71000007UL, eErrLevel.err));
			// OperationInfo additionally takes a user name, an operation division and an LPAR name
			// before the error info.
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "LPAR1", new VirtErrInfo(0x71000008UL, eErrLevel.err, "aaaaaaaaaaaaaaaaaa"));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.RemoteExec, "LPAR1", new VirtErrInfo(0x71000009UL, eErrLevel.err));
			// The parameter array mixes a string with a converted cloud request value, so the
			// error info carries more than one message argument.
			object[] param = { "Lparaaaaa", VirtCloudFunction.ChgCloudRequest_DtoG(ZalroDex.Cloud.Common.eCloudRequest.HBAzanEmergenySwitchover) };
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.HvmConfigExec, "LPAR1", new VirtErrInfo(0x7100000AUL, eErrLevel.err, param));

			// A new array is built rather than reusing the previous one, because the earlier
			// VirtErrInfo received that array.
			param = new object[] { "Lparaaaaa", VirtCloudFunction.ChgCloudRequest_DtoG(ZalroDex.Cloud.Common.eCloudRequest.HBAzanEmergenySwitchover) };
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ChassisConfigExec, "LPAR1", new VirtErrInfo(0x7100000BUL, eErrLevel.err, param));

			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x7100000CUL));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x7100000DUL, eErrLevel.err, "adsfasf"));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x7100000EUL));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x7100000FUL, eErrLevel.err, "asdfasf"));

			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x71000011UL));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x71000012UL, eErrLevel.err, "asdfasf"));

			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x71000013UL, eErrLevel.info, "lparaa"));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x71000014UL, eErrLevel.err, "lparaa", "asdfa"));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x71000015UL, eErrLevel.info, "lparaa"));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x71000016UL, eErrLevel.err, "lparaa", "asdfafd"));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x71000017UL, eErrLevel.info, "lparaa"));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x71000018UL, eErrLevel.err, "lparaa", "asdfaf"));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x71000019UL, eErrLevel.info, "lparaa"));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x7100001AUL, eErrLevel.err, "lparaa", "asfdafa"));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x7100001BUL, eErrLevel.info, "lparaa"));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x7100001CUL, eErrLevel.err, "lparaa", "afsdafda"));
			// Here the extra argument is an integer rather than a string.
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x7100001DUL, eErrLevel.err, 0));
			// This array has three elements, one more than the earlier parameter arrays.
			param = new object[] { "asdfasdfa", VirtCloudFunction.ChgCloudRequest_DtoG(ZalroDex.Cloud.Common.eCloudRequest.OnlineNextHBADataCreate), "eramessage" };
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.LparHBAConfigExec, "LPAR1", new VirtErrInfo(0x7100001EUL, eErrLevel.err, param));

			obj.ServiceInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, new VirtErrInfo(0x7100001FUL, eErrLevel.err, "asdfasfa"));

			// Input-error entries use operationDivision.None and an empty LPAR name.
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.InputError, "test00", ZalroDex.Cloud.Service.operationDivision.None, "", new VirtErrInfo(0x71000020UL));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.InputError, "test00", ZalroDex.Cloud.Service.operationDivision.None, "", new VirtErrInfo(0x71000021UL, eErrLevel.err, "asdfasfdafa"));

			obj.ServiceInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.InputError, new VirtErrInfo(0x71000021UL, eErrLevel.err, "asdfasfas"));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x71000022UL, eErrLevel.warn));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x71000023UL, eErrLevel.warn));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x71000024UL, eErrLevel.err, "lparaa"));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x71000025UL, eErrLevel.warn, "lparaa"));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x71000026UL, eErrLevel.warn, "lparaa"));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.InputError, "test00", ZalroDex.Cloud.Service.operationDivision.None, "", new VirtErrInfo(0x71000027UL, eErrLevel.warn));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.InputError, "test00", ZalroDex.Cloud.Service.operationDivision.None, "", new VirtErrInfo(0x71000028UL, eErrLevel.err, "てすとメッセージ"));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "lpar1", new VirtErrInfo(0x71000029UL, eErrLevel.err, "lparaa"));
			obj.OperationInfo(ZalroDex.Cloud.Service.eServiceInfoPoint.Logout, "test00", ZalroDex.Cloud.Service.operationDivision.ConfigExec, "", new VirtErrInfo(0x7100002BUL));
		}

		/// <summary>
		/// Does the same chassis/HVM walk as CmbHvmIpRef, but inline for cmbHvmIp and reporting
		/// into txtResult.
		/// </summary>
		private void btnReflesh_Click(object sender, EventArgs e) {
			try {
				// The whole form is disabled during the synchronous calls so no other button can
				// start meanwhile; finally re-enables it even after an exception.
				this.Enabled = false;
				this.cmbHvmIp.Items.Clear();
				this.txtResult.Text = "";
				ZalroDex.Viewer.Function.VirtViewerFunction vvf = new ZalroDex.Viewer.Function.VirtViewerFunction();
				List<ZalroDex.Viewer.Common.CChassisData> clist;
				vvf.GetChassisList(out clist);
				List<ZalroDex.Viewer.Common.CHvmData> hlist;
				foreach (var chs in clist) {
					vvf.GetHvmListAll("", chs.ID, out hlist);
					foreach (var hvm in hlist) {
						ComboBoxExtender.SaftyAdd(cmbHvmIp, hvm.HvmIP);
					}
				}
				this.txtResult.Text = "OK\r\nHvm Count = " + this.cmbHvmIp.Items.Count;
			} catch (Exception err) {
				// The exception message replaces the result text, and the combo keeps whatever was
				// added before the failure.
				this.txtResult.Text = "Exception occurred\r\n" + err.Message;
			} finally {
				this.Enabled = true;
			}
		}

		/// <summary>
		/// The import text box and import button are usable only while the checkbox is ticked; the
		/// same flag is also passed to TimeSetting.
		/// </summary>
		private void chkImport_CheckedChanged(object sender, EventArgs e) {
			this.txtImport.Enabled = chkImport.Checked;
			this.btnImport.Enabled = chkImport.Checked;
		}

		private void btnNTPSetting_Click(object sender, EventArgs e) {
			try {
				this.Enabled = false;
				this.txtResult.Text = "";
				ZalroDex.EasyLpar.Function.VirtEasyLparFunction vef = new ZalroDex.EasyLpar.Function.VirtEasyLparFunction();
				VirtErrInfo errInfo;
				// Starts as an error result so ret never holds an unassigned value before the
				// call.
				VirtResult ret = VirtResult.ERROR_RESPONSE;
				// A fresh stop request is created for each call and not triggered from this form.
				VirtStopReq sp = new VirtStopReq();
				int ntp = 0;
				// The time zone must parse as a whole number: for example "9" gives 9, while
				// "+9:00" or an empty box fails. Returning from inside try still runs finally, so
				// the form is re-enabled.
				if (!int.TryParse(txtTimeZone.Text, out ntp)) {
					this.txtResult.Text = "Error : Invalid TimeZone";
					return;
				}
				// All settings are read from the controls at click time; the target is whatever
				// text is in cmbHvmIp, typed or chosen.
				ret = vef.TimeSetting(this.cmbHvmIp.Text, this.txtImport.Text, this.txtNTP.Text, this.txtSrv1.Text, this.txtSrv2.Text, ntp, out errInfo, sp,this.chkImport.Checked);
				// The log line is written after the call, whether it succeeded or not.
				VirtLog.OpeTrace(LogLevel.Info, "SetHvmNTP Target : {0}, Time Import : {1}, NTP : {2}, NTP Server1 : {3}, NTP Server2 : {4}, Time Zone : {5}, is Import Config Setting : {6} "
					, this.cmbHvmIp.Text, this.txtImport.Text, this.txtNTP.Text, this.txtSrv1.Text, this.txtSrv2.Text,ntp, this.chkImport.Checked);
				// Success is judged only by isSuccess on the returned result; the out error info
				// is not shown.
				if (ret.isSuccess()) this.txtResult.Text = "Success";
				else this.txtResult.Text = "Error : rtn=" + ret.ToString();
			} catch (Exception err) {
				this.txtResult.Text = "Exception occurred\r\n" + err.Message;
			} finally {
				this.Enabled = true;
			}
		}

		private void btnImport_Click(object sender, EventArgs e) {
			try {
				this.Enabled = false;
				this.txtResult.Text = "";
				ZalroDex.EasyLpar.Function.VirtEasyLparFunction vef = new ZalroDex.EasyLpar.Function.VirtEasyLparFunction();
				VirtErrInfo errInfo;
				VirtResult ret = VirtResult.ERROR_RESPONSE;
				VirtStopReq sp = new VirtStopReq();
				// Sends only the time import setting, without the NTP or time-zone values.
				ret = vef.SetSystemTimeImportConfig(this.cmbHvmIp.Text, this.txtImport.Text, out errInfo, sp);
				VirtLog.OpeTrace(LogLevel.Info, "SetHvmNTP Target : {0}, Time Import : {1}"
					, this.cmbHvmIp.Text, this.txtImport.Text);
				if (ret.isSuccess()) this.txtResult.Text = "Success";
				else this.txtResult.Text = "Error : rtn=" + ret.ToString();
			} catch (Exception err) {
				this.txtResult.Text = "Exception occurred\r\n" + err.Message;
			} finally {
				this.Enabled = true;
			}
		}

		private void btnProcessView_Click(object sender, EventArgs e) {
			// sender is cast loosely so the handler also tolerates a non-button sender; the button
			// is then simply not toggled.
			Button btn = sender as Button;
			this.txtResult.Text = "";
			try {
				if (btn != null) btn.Enabled = false;
				List<string> prp = new List<string>();
				// Queries the WMI Win32_Process class; the using block disposes the class object
				// when enumeration ends.
				using (System.Management.ManagementClass mc = new System.Management.ManagementClass("Win32_Process")) {
					System.Management.ManagementObjectCollection moc = mc.GetInstances();
					foreach (System.Management.ManagementObject mo in moc) {
						//全プロパティを取得できる
						foreach (System.Management.PropertyData p in mo.Properties) {
							// Property names from every process are gathered into one list and
							// printed after all processes.
							prp.SaftyAdd(p.Name);
						}
						// A property can come back null, so each value is checked first and
						// replaced by a placeholder text before ToString is called.
						string pName = (mo["Name"] != null) ? mo["Name"].ToString() : "NoName";
						string pID = (mo["ProcessId"] != null) ? mo["ProcessId"].ToString() : "Unknown";
						string cmdline = (mo["CommandLine"] != null) ? mo["CommandLine"].ToString() : "null";
						string msg = "[Name]=" + pName + ", [ProcessID]=" + pID + ", [Cmd]=" + cmdline + "\r\n";
						Console.WriteLine(msg);
						// Text is appended once per process, so the box grows line by line; the
						// same line also goes to the console.
						this.txtResult.Text += msg;
						// Each process object is disposed as soon as its line has been written.
						mo.Dispose();
					}
				}
				txtResult.Text += "\r\n [Property]";
				prp.ForEach(x => txtResult.Text += "\r\n" + x);
			} catch (Exception err) {
				// On failure the whole exception text, with its stack trace, replaces anything
				// already listed.
				txtResult.Text = err.ToString();
			} finally {
				if (btn != null) btn.Enabled = true;
			}
		}

		/// <summary>
		/// Loads the HVM named in cmbHvmIp and runs the HBA firmware minimum-version check on its
		/// first port for several firmware strings.
		/// </summary>
		private void btnIroIro_Click(object sender, EventArgs e) {
			try {
				this.txtResult.Text = "";
				ZalroDex.Migration.Function.VirtMigrationCheckFunction vmc = new ZalroDex.Migration.Function.VirtMigrationCheckFunction();
				ZalroDex.Viewer.Function.VirtViewerFunction vvf = new ZalroDex.Viewer.Function.VirtViewerFunction();
				ZalroDex.Viewer.Common.CHvmData hvm;
				vvf.GetHvmDataAll("", this.cmbHvmIp.Text, out hvm);
				if (hvm.ListPHba == null || hvm.ListPHba.Count < 1) {
					hvm.ListPHba = new List<ZalroDex.Viewer.Common.CPhyHBAData>();
				}
				if (hvm.ListPHba[0].ListPHbaPort == null || hvm.ListPHba[0].ListPHbaPort.Count < 1) {
					hvm.ListPHba[0].ListPHbaPort = new List<ZalroDex.Viewer.Common.CPhyHBAPortData>();
				}
				// Each version string in turn is written into the first port's FWVersion before
				// the check, so the port object is changed in place.
				List<string> versions = new List<string>() { "20078F", "300453", "400000", "40000G" };
				foreach (string version in versions) {
					hvm.ListPHba[0].ListPHbaPort[0].FWVersion = version;
					VirtErrInfo info;
					// The check uses the standby migration method; the result code and error code
					// go to the console only, not to txtResult.
					VirtResult ret = vmc.CheckHbaFwMinVer(hvm, hvm.ListPHba[0].ListPHbaPort[0], ZalroDex.Migration.Common.MigrationMethod.standby, out info);
					Console.WriteLine(version + " : VRtn=" + ret.ToString() + ", Result=" + info.GetErrorCodeStr());
				}
			} catch (Exception err) {
				// Any exception, including one from missing HVM data, is shown as a plain message
				// box.
				MessageBox.Show(err.Message);
			}
		}

		private void btnRefleshH_Click(object sender, EventArgs e) {
			try {
				this.Enabled = false;
				this.txtResultH.Text = "";
				// Reuses CmbHvmIpRef so the second tab's combo is filled the same way as the
				// first.
				int cnt = CmbHvmIpRef(this.cmbHvmIpH);
				this.txtResultH.Text = "OK\r\nHvm Count = " + cnt;
			} catch (Exception err) {
				this.txtResultH.Text = "Exception occurred\r\n" + err.Message;
			} finally {
				this.Enabled = true;
			}
		}

		/// <summary>
		/// コマンドが選択されたときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbCmdH_SelectedIndexChanged(object sender, EventArgs e) {
			// SelectedItem is null when nothing is selected, and the label is then blanked.
			CmbItem c = this.cmbCmdH.SelectedItem as CmbItem;
			if (c == null) {
				this.lblCmdH.Text = "";
			} else {
				// The label shows the return type name, the command name and its parameter text as
				// one signature-like line.
				this.lblCmdH.Text = c.m.ReturnType.Name + " " + c.Name + "(" + c.Param + ")";
			}
			//パラメータをDataGridViewに
			this.dgvParams.Rows.Clear();
			// The grid is cleared before this check, so deselecting a command leaves an empty
			// grid.
			if (c == null) return;
			// Unsupported commands still show their signature, but the grid and execute button are
			// disabled and no rows are built.
			this.dgvParams.Enabled = c.IsSupport;
			btnExecuteH.Enabled = c.IsSupport;
			if (!c.IsSupport) return;
			foreach (ParameterInfo p in c.m.GetParameters()) {
				// Out parameters take no input, so they get no row.
				if (p.IsOut) continue;
				int rNo = this.dgvParams.Rows.Add();
				this.dgvParams.Rows[rNo].Cells["clmType"].Value = p.ParameterType.Name;
				this.dgvParams.Rows[rNo].Cells["clmName"].Value = p.Name;
				// A parameter named hvmip or hvm_ip, in any letter case, is prefilled from the HVM
				// IP chosen on this tab.
				if (p.Name.ToLower() == "hvmip" || p.Name.ToLower() == "hvm_ip")
					this.dgvParams.Rows[rNo].Cells["clmInput"].Value = this.cmbHvmIpH.Text;
				//ジェネリック（リストのみ）の判断
				if (p.ParameterType.IsGenericType && (p.ParameterType.GetGenericTypeDefinition()).Equals(typeof(List<>))) {
					Type[] types = p.ParameterType.GetGenericArguments();
					this.dgvParams.Rows[rNo].Cells["clmType"].Value = types[0].Name;
				}
			}
		}
	}
}
