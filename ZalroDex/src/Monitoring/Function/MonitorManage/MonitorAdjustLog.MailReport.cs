/*
 * Sends the threshold report mail and exposes the last threshold-over time and level. mailReport
 * raises mailReportingFlg while the send runs, and on any failure it sets mailReportErrorFlg and
 * shows a modal error box. Either way it schedules the next report mailInterval seconds from now.
 */
using System;
using System.Windows.Forms;

using ZalroDex.Common;

using static ZalroDex.Monitoring.Function.MonitorManage.MonitorManage;

namespace ZalroDex.Monitoring.Function.MonitorManage
{
    public partial class MonitorAdjustLog
    {
        #region For Mail sending 
        /// <summary>
        /// Function to send a mail.
        /// </summary>
        private void mailReport()
        {
            mailReportingFlg = true;
            string msg;

            try
            {
                System.Net.Mail.SmtpClient mailSmtpClient;

                // Builds a fixed sender address by removing the spaces from a constant name and
                // adding a fixed domain.
                string sFromAdr = "Virtage Navigator".Replace(" ", "") + "@navigator.example";

                // mailSettings holds the recipient, the SMTP host, the user name and the password
                // at indexes 0 to 3.
                System.Net.Mail.MailMessage mailMail = new System.Net.Mail.MailMessage(sFromAdr, mailSettings[0], mailTitle, thresholdMsgTxt);

                mailSmtpClient = new System.Net.Mail.SmtpClient(mailSettings[1], mailPort);

                // Credentials are always set; with password use off, the user name is sent with an
                // empty password.
                if (mailPassEnable == "ON")
                {
                    mailSmtpClient.Credentials = new System.Net.NetworkCredential(mailSettings[2], mailSettings[3]);
                }
                else
                {
                    mailSmtpClient.Credentials = new System.Net.NetworkCredential(mailSettings[2], "");
                }

                mailSmtpClient.EnableSsl = false;
                // SmtpClient.Timeout is in milliseconds, so this allows 300 seconds.
                mailSmtpClient.Timeout = 300 * 1000;


                try
                {
                    mailSmtpClient.Send(mailMail);
                }
                catch (Exception mailExc)
                {
                    mailReportErrorFlg = true;

                    // trace
                    VirtLog.ExceptionTrace(mailExc, VirtLog._FncLine());

                    msg = "It failed in Mail Sending. Please review the setting.";

                    MessageBox.Show(msg, "Mail reporting error.",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                mailMail.Dispose();

            }
            catch (Exception exp)
            {
                mailReportErrorFlg = true;

                // trace
                VirtLog.ExceptionTrace(exp, VirtLog._FncLine());

                msg = "It failed in Mail Sending. Please review the setting.";

                MessageBox.Show(msg, "Mail reporting error.",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // This runs after a success and after a failure alike, so a failed send waits the full
            // interval before the next report.
            nextMailReportTime = DateTime.Now;
            nextMailReportTime = nextMailReportTime.AddSeconds(mailInterval);

            mailReportingFlg = false;
        }
        #endregion

        public void GetThresholdOverTime(out string OverTime, out int Level)
        {
            OverTime = ThresholdOverTime;
            Level = ThresholdOverLevel;
            return;
        }
    }
}
