/*
 * Opens the real-time monitor for an HVM chosen by IP, rebuilds the FW update tab's user control,
 * and disposes the form. OpenRealtimeViewer resolves the HVM name from the monitor grid, then
 * either warns or opens the view. InitializeFWUpdate replaces the existing FW update control with
 * a new one built from the old one's window information.
 */
using System;
using System.Windows.Forms;
using Nevron.Diagram;
using ZalroDex.Common;
using ZalroDex.Common.UserForm;
using ZalroDex.FWUpdate.UC;

namespace ZalroDex.Planning.UserForm
{
		public partial class FormMain : Form, IFormPrgBar
{
		/// <summary>
		/// タブFW更新 → 処理
		/// </summary>
        #region タブFW更新

		/// <summary>
		/// Monitor → Realtimeモニタ
		/// </summary>
		/// <param name="HvmIp"></param>
		public void OpenRealtimeViewer(string HvmIp)
		{
			VirtLog.OpeTrace (LogLevel.Info, "HvmIp :" + HvmIp);

			DataGridView grid = dgvMonHvmList;
			string T = "Open Real Time Monitor";
			string HvmName = "";
			grid.CurrentCell = null;

			foreach (DataGridViewRow dgvRow in grid.Rows)
			{
				// If several rows carry the same IP, the name from the last matching row is kept.
				if (dgvRow.Cells[ClmId_HvmIp].Value.ToString() == HvmIp)
				{
					HvmName = dgvRow.Cells[ClmId_HvmName].Value.ToString();
				}
			}

			// No row matched the IP, so a warning is shown and no viewer is opened.
			if(string.IsNullOrEmpty(HvmName))
			{
				VirtErrInfo E;
				E = new VirtErrInfo(1073742081ul, eErrLevel.warn);
				FormMessage.ShowDialog(this, T, E);
				return;
			}

			OpenRealTimeView(HvmIp , HvmName , "5 sec");
		}

		/// <summary>
		/// Create ウインドウ更新部情報
		/// </summary>
		/// <returns>VirtResult: </returns>
		public VirtResult InitializeFWUpdate()
		{
			try
			{
				// FW更新ウインドウ情報取得.
				tabFWUpdateWindowInfomation info = new tabFWUpdateWindowInfomation();
				if (fW_UpdateStart_UC1 != null)
				{
					// Window information is read before the old control is disposed, so the new
					// control is built from that state.
					fW_UpdateStart_UC1.GetWindowInfomation(ref info);
					tabPageFWUpdate.Controls.Remove(fW_UpdateStart_UC1);
					fW_UpdateStart_UC1.Dispose();
					fW_UpdateStart_UC1 = null;
				}
				FW_UpdateStart_UC obj = new FW_UpdateStart_UC(info);
				fW_UpdateStart_UC1 = obj;
				this.tabPageFWUpdate.Controls.Add(this.fW_UpdateStart_UC1);
				fW_UpdateStart_UC1.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left) 
									| AnchorStyles.Right) 
									| AnchorStyles.Top;

				fW_UpdateStart_UC1.Dock = DockStyle.Fill;

				fW_UpdateStart_UC1.Visible = true;
				GC.Collect();
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "FormMain_FWUpdateTab::InitializeFWUpdate()");
				VirtLog.OpeTrace(LogLevel.Critical, "return Err=(Exception)" + ex.Message + ", Source=" + ex.Source + ", StackTrace=" + ex.StackTrace);
			}

			return VirtResult.SUCCESS;
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on an explicit dispose and only if it
			// exists.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
