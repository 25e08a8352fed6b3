/*
 * A debugging window that drives one SocketCL instance by hand. The constructor offers the
 * machine's own addresses as targets. Connect points the socket at the chosen address and starts
 * timer2, Send pushes the text box contents, and Close shuts the socket and stops timer2. The
 * socket and the CloudServerAdapter are created with the form and live as long as it does. Closing
 * the form stops both timers, then shuts down the socket and the adapter without checking their
 * results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Adapter.TCP;
using System.Diagnostics;
using System.Threading;
using ZalroDex.TCPServer;
using System.Net.Sockets;
using System.Management;

namespace ZalroDex.Debug
{
    public partial class FormTCPTest : Form
    {
        private IContainer components;
        private Button btnSend;
        private TextBox txtSendData;
        private Button btnConnect;
        private Button button1;
        private Button btnListen;
        private GroupBox groupBox1;
        private PictureBox pictureBox1;
        private GroupBox groupBox2;
        private PictureBox pictureBox2;
        private System.Windows.Forms.Timer timer1;
        private Button btnClose;
        private ListBox listBoxCmd;
        private ListBox listBoxResult;
        private ComboBox comboBoxSendIP;
        private TextBox txtRcvData;
        private System.Windows.Forms.Timer timer2;
        private CheckBox chkCapture;

        /// <summary>
        /// Created with the form and shared by the connect, send, close and closing handlers, so
        /// each button acts on this one instance.
        /// </summary>
        private SocketCL ssc = new SocketCL();
        private CloudServerAdapter tcpIf = new CloudServerAdapter();

        /// <summary>
        /// Diagnostic window: fills the address list with this machine's own IPs, then connects,
        /// sends and closes through one SocketCL, shutting it and the TCP server adapter down on close.
        /// </summary>
        public FormTCPTest()
        {
            this.InitializeComponent();
            List<string> localIpList;
            var result = VirtLib.GetLocalIpList(out localIpList);
            // On any result other than SUCCESS the list stays empty, but an address can still be
            // typed into the combo box.
            if (result == VirtResult.SUCCESS) {
                foreach (string ip in localIpList) {
                    this.comboBoxSendIP.Items.Add(ip);
                }
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // The text is taken as shown, so a typed address that is not in the list is also
                // used; it has to be set before Connect.
                this.ssc.SendIPAddress = comboBoxSendIP.Text;
                VirtResult resultL = ssc.Connect();
                if (resultL.isError())
                {
                    MessageBox.Show("Connect Failed ! \r\n\r\n" + resultL.ToString());
                    return;
                }

                // Only reached after a successful connect, so timer2 runs only once a connection
                // has been made.
                this.timer2.Start();
            }
            catch (Exception exp)
            {
                VirtLog.ExceptionTrace(exp, "FormTCPTest::btnConnect_Click()");
            }
            finally
            {
                // This also runs after the early return on failure, so the buttons are re-enabled
                // whether or not the connect worked.
                EnableAllButton();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {


                if (ssc != null)
                {
                    VirtResult resultL = ssc.Close();
                    if (resultL.isError())
                    {
                        MessageBox.Show("Close Failed ! \r\n\r\n" + resultL.ToString());
                        return;
                    }
                }

            }
            catch (Exception exp)
            {
                VirtLog.ExceptionTrace(exp, "FormTCPTest::btnClose_Click()");
            }
            finally
            {
                EnableAllButton();
                // This also runs after a failed close, so timer2 stops even when the socket
                // reported an error.
                this.timer2.Stop();
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Clearing first removes a stale error from an earlier send; on success nothing is
            // written to this box here.
            this.txtRcvData.Clear();
            VirtResult result = ssc.Send(this.txtSendData.Text);
            if (result.isError())
            {
                this.txtRcvData.Text = result.ToString();
            }
        }

        /// <summary>
        /// 接続/切断/送信ボタンを押せる状態に戻す
        /// </summary>
        private void EnableAllButton()
        {
            this.btnConnect.Enabled = true;
            this.btnClose.Enabled = true;
            this.btnSend.Enabled = true;
        }

        private void FormTCPTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timers first keeps their ticks from firing while the socket and adapter
            // are being shut down.
            this.timer1.Stop();
            this.timer2.Stop();

            if (ssc != null)
            {
                // Unlike btnClose_Click, the result is not checked here, so a close error goes
                // unreported while the form closes.
                ssc.Close();
            }

            if (tcpIf != null)
            {
                tcpIf.Stop();
            }

        }

    }
}
