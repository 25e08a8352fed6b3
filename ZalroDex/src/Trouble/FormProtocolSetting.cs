/*
 * A modal dialog that lets the user pick one protocol name from a group of radio buttons and hands
 * that name back to the caller. An optional constructor argument preselects the button whose label
 * matches it. Every radio button shares one CheckedChanged handler, which records the checked
 * button's label and enables OK. The caller shows the dialog, checks its DialogResult, and then
 * reads the chosen label through GetSelectMode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalroDex.Trouble
{
    public class FormProtocolSetting : Form
    {
        private IContainer components;
        private RadioButton rbMopdl;
        private RadioButton rbIp;
        private RadioButton rbIp6;
        private RadioButton rbArp;
        private RadioButton rbRarp;
        private RadioButton rbDecnet;
        private RadioButton rbLat;
        private RadioButton rbSca;
        private RadioButton rbMoprc;
        private RadioButton rbIcmp;
        private RadioButton rbIcmp6;
        private RadioButton rbTcp;
        private RadioButton rbUdp;
        private Button btCancel;
        private Button btOk;
        private GroupBox gbProtocolSetting;
        /// <summary>
        /// Holds the label of the button most recently checked, such as "tcp"; it stays empty until
        /// a button becomes checked.
        /// </summary>
        private string mode = "";
        /// <summary>
        /// Protocol label to preselect on load; left empty by the parameterless constructor, so
        /// nothing is preselected.
        /// </summary>
        private string SelectMode = "";

        public FormProtocolSetting()
        {
            this.InitializeComponent();
        }

        public FormProtocolSetting(string _SelectMode)
        {
            this.InitializeComponent();
            this.SelectMode = _SelectMode;
        }

        /// <summary>
        /// OK is disabled before the matching runs, so it is enabled again only if a preselection
        /// actually checks a button.
        /// </summary>
        private void FormProtocolSetting_Load(object sender, EventArgs e)
        {
            this.btOk.Enabled = false;
            this.Text = "Protocol";
            // Each label is compared with the exact, case-sensitive string Equals. For "tcp", only
            // rbTcp matches. Setting it checked raises rb_CheckedChanged, which sets mode to "tcp"
            // and enables OK. With "TCP" or an unknown name, no button is checked, mode stays
            // empty and OK stays disabled.
            if (!string.IsNullOrEmpty(this.SelectMode))
            {
                if (this.rbArp.Text.Equals(this.SelectMode))
                {
                    this.rbArp.Checked = true;
                }
                else
                {
                    this.rbArp.Checked = false;
                }
                if (this.rbDecnet.Text.Equals(this.SelectMode))
                {
                    this.rbDecnet.Checked = true;
                }
                else
                {
                    this.rbDecnet.Checked = false;
                }
                if (this.rbIcmp.Text.Equals(this.SelectMode))
                {
                    this.rbIcmp.Checked = true;
                }
                else
                {
                    this.rbIcmp.Checked = false;
                }
                if (this.rbIcmp6.Text.Equals(this.SelectMode))
                {
                    this.rbIcmp6.Checked = true;
                }
                else
                {
                    this.rbIcmp6.Checked = false;
                }
                if (this.rbIp.Text.Equals(this.SelectMode))
                {
                    this.rbIp.Checked = true;
                }
                else
                {
                    this.rbIp.Checked = false;
                }
                if (this.rbIp6.Text.Equals(this.SelectMode))
                {
                    this.rbIp6.Checked = true;
                }
                else
                {
                    this.rbIp6.Checked = false;
                }
                if (this.rbLat.Text.Equals(this.SelectMode))
                {
                    this.rbLat.Checked = true;
                }
                else
                {
                    this.rbLat.Checked = false;
                }
                if (this.rbMopdl.Text.Equals(this.SelectMode))
                {
                    this.rbMopdl.Checked = true;
                }
                else
                {
                    this.rbMopdl.Checked = false;
                }
                if (this.rbMoprc.Text.Equals(this.SelectMode))
                {
                    this.rbMoprc.Checked = true;
                }
                else
                {
                    this.rbMoprc.Checked = false;
                }
                if (this.rbRarp.Text.Equals(this.SelectMode))
                {
                    this.rbRarp.Checked = true;
                }
                else
                {
                    this.rbRarp.Checked = false;
                }
                if (this.rbSca.Text.Equals(this.SelectMode))
                {
                    this.rbSca.Checked = true;
                }
                else
                {
                    this.rbSca.Checked = false;
                }
                if (this.rbTcp.Text.Equals(this.SelectMode))
                {
                    this.rbTcp.Checked = true;
                }
                else
                {
                    this.rbTcp.Checked = false;
                }
                if (this.rbUdp.Text.Equals(this.SelectMode))
                {
                    this.rbUdp.Checked = true;
                }
                else
                {
                    this.rbUdp.Checked = false;
                }
            }
        }

        /// <summary>
        /// Switching buttons raises this event twice: once for the button being cleared and once
        /// for the button being set. OK is enabled in both cases, but mode is taken only from the
        /// button that ends up checked, so it always names the current selection.
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            this.btOk.Enabled = true;
            RadioButton rb = (RadioButton)sender;
            if (!rb.Checked)
            {
                return;
            }
            this.mode = rb.Text;
        }

        /// <summary>
        /// The caller reads DialogResult after ShowDialog returns; OK leaves mode available for
        /// GetSelectMode.
        /// </summary>
        private void btOk_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// mode is not cleared here, so GetSelectMode still returns the last checked label after
        /// Cancel; callers must check DialogResult first.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        /// <summary>
        /// Returns an empty string if no button was ever checked.
        /// </summary>
        public string GetSelectMode()
        {
            return this.mode;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires all thirteen radio buttons to rb_CheckedChanged and gives each a lowercase Text.
        /// Those Text values are both the strings the load-time matching compares against and the
        /// values mode returns, so changing a label changes the protocol name handed to callers.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbMopdl = new RadioButton();
            this.rbIp = new RadioButton();
            this.rbIp6 = new RadioButton();
            this.rbArp = new RadioButton();
            this.rbRarp = new RadioButton();
            this.rbDecnet = new RadioButton();
            this.rbLat = new RadioButton();
            this.rbSca = new RadioButton();
            this.rbMoprc = new RadioButton();
            this.rbIcmp = new RadioButton();
            this.rbIcmp6 = new RadioButton();
            this.rbTcp = new RadioButton();
            this.rbUdp = new RadioButton();
            this.btCancel = new Button();
            this.btOk = new Button();
            this.gbProtocolSetting = new GroupBox();
            this.gbProtocolSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbMopdl
            // 
            this.rbMopdl.AutoSize = true;
            this.rbMopdl.Location = new Point(6, 18);
            this.rbMopdl.Name = "rbMopdl";
            this.rbMopdl.Size = new Size(53, 16);
            this.rbMopdl.TabIndex = 0;
            this.rbMopdl.TabStop = true;
            this.rbMopdl.Text = "mopdl";
            this.rbMopdl.UseVisualStyleBackColor = true;
            this.rbMopdl.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // 
            // rbIp
            // 
            this.rbIp.AutoSize = true;
            this.rbIp.Location = new Point(83, 18);
            this.rbIp.Name = "rbIp";
            this.rbIp.Size = new Size(32, 16);
            this.rbIp.TabIndex = 1;
            this.rbIp.TabStop = true;
            this.rbIp.Text = "ip";
            this.rbIp.UseVisualStyleBackColor = true;
            this.rbIp.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // 
            // rbIp6
            // 
            this.rbIp6.AutoSize = true;
            this.rbIp6.Location = new Point(139, 18);
            this.rbIp6.Name = "rbIp6";
            this.rbIp6.Size = new Size(38, 16);
            this.rbIp6.TabIndex = 2;
            this.rbIp6.TabStop = true;
            this.rbIp6.Text = "ip6";
            this.rbIp6.UseVisualStyleBackColor = true;
            this.rbIp6.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // 
            // rbArp
            // 
            this.rbArp.AutoSize = true;
            this.rbArp.Location = new Point(201, 18);
            this.rbArp.Name = "rbArp";
            this.rbArp.Size = new Size(39, 16);
            this.rbArp.TabIndex = 3;
            this.rbArp.TabStop = true;
            this.rbArp.Text = "arp";
            this.rbArp.UseVisualStyleBackColor = true;
            this.rbArp.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // 
            // rbRarp
            // 
            this.rbRarp.AutoSize = true;
            this.rbRarp.Location = new Point(264, 18);
            this.rbRarp.Name = "rbRarp";
            this.rbRarp.Size = new Size(43, 16);
            this.rbRarp.TabIndex = 4;
            this.rbRarp.TabStop = true;
            this.rbRarp.Text = "rarp";
            this.rbRarp.UseVisualStyleBackColor = true;
            this.rbRarp.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // 
            // rbDecnet
            // 
            this.rbDecnet.AutoSize = true;
            this.rbDecnet.Location = new Point(6, 41);
            this.rbDecnet.Name = "rbDecnet";
            this.rbDecnet.Size = new Size(57, 16);
            this.rbDecnet.TabIndex = 5;
            this.rbDecnet.TabStop = true;
            this.rbDecnet.Text = "decnet";
            this.rbDecnet.UseVisualStyleBackColor = true;
            this.rbDecnet.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // 
            // rbLat
            // 
            this.rbLat.AutoSize = true;
            this.rbLat.Location = new Point(83, 41);
            this.rbLat.Name = "rbLat";
            this.rbLat.Size = new Size(36, 16);
            this.rbLat.TabIndex = 6;
            this.rbLat.TabStop = true;
            this.rbLat.Text = "lat";
            this.rbLat.UseVisualStyleBackColor = true;
            this.rbLat.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // 
            // rbSca
            // 
            this.rbSca.AutoSize = true;
            this.rbSca.Location = new Point(139, 41);
            this.rbSca.Name = "rbSca";
            this.rbSca.Size = new Size(41, 16);
            this.rbSca.TabIndex = 7;
            this.rbSca.TabStop = true;
            this.rbSca.Text = "sca";
            this.rbSca.UseVisualStyleBackColor = true;
            this.rbSca.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // 
            // rbMoprc
            // 
            this.rbMoprc.AutoSize = true;
            this.rbMoprc.Location = new Point(201, 41);
            this.rbMoprc.Name = "rbMoprc";
            this.rbMoprc.Size = new Size(54, 16);
            this.rbMoprc.TabIndex = 8;
            this.rbMoprc.TabStop = true;
            this.rbMoprc.Text = "moprc";
            this.rbMoprc.UseVisualStyleBackColor = true;
            this.rbMoprc.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // 
            // rbIcmp
            // 
            this.rbIcmp.AutoSize = true;
            this.rbIcmp.Location = new Point(264, 41);
            this.rbIcmp.Name = "rbIcmp";
            this.rbIcmp.Size = new Size(47, 16);
            this.rbIcmp.TabIndex = 9;
            this.rbIcmp.TabStop = true;
            this.rbIcmp.Text = "icmp";
            this.rbIcmp.UseVisualStyleBackColor = true;
            this.rbIcmp.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // 
            // rbIcmp6
            // 
            this.rbIcmp6.AutoSize = true;
            this.rbIcmp6.Location = new Point(6, 63);
            this.rbIcmp6.Name = "rbIcmp6";
            this.rbIcmp6.Size = new Size(53, 16);
            this.rbIcmp6.TabIndex = 10;
            this.rbIcmp6.TabStop = true;
            this.rbIcmp6.Text = "icmp6";
            this.rbIcmp6.UseVisualStyleBackColor = true;
            this.rbIcmp6.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // 
            // rbTcp
            // 
            this.rbTcp.AutoSize = true;
            this.rbTcp.Location = new Point(83, 63);
            this.rbTcp.Name = "rbTcp";
            this.rbTcp.Size = new Size(39, 16);
            this.rbTcp.TabIndex = 11;
            this.rbTcp.TabStop = true;
            this.rbTcp.Text = "tcp";
            this.rbTcp.UseVisualStyleBackColor = true;
            this.rbTcp.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // 
            // rbUdp
            // 
            this.rbUdp.AutoSize = true;
            this.rbUdp.Location = new Point(139, 63);
            this.rbUdp.Name = "rbUdp";
            this.rbUdp.Size = new Size(41, 16);
            this.rbUdp.TabIndex = 12;
            this.rbUdp.TabStop = true;
            this.rbUdp.Text = "udp";
            this.rbUdp.UseVisualStyleBackColor = true;
            this.rbUdp.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            // 
            // btCancel
            // 
            this.btCancel.Location = new Point(250, 104);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            // 
            // btOk
            // 
            this.btOk.Location = new Point(169, 104);
            this.btOk.Name = "btOk";
            this.btOk.Size = new Size(75, 23);
            this.btOk.TabIndex = 1;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new EventHandler(this.btOk_Click);
            // 
            // gbProtocolSetting
            // 
            this.gbProtocolSetting.Controls.Add(this.rbMopdl);
            this.gbProtocolSetting.Controls.Add(this.rbIp);
            this.gbProtocolSetting.Controls.Add(this.rbIp6);
            this.gbProtocolSetting.Controls.Add(this.rbUdp);
            this.gbProtocolSetting.Controls.Add(this.rbArp);
            this.gbProtocolSetting.Controls.Add(this.rbTcp);
            this.gbProtocolSetting.Controls.Add(this.rbRarp);
            this.gbProtocolSetting.Controls.Add(this.rbIcmp6);
            this.gbProtocolSetting.Controls.Add(this.rbDecnet);
            this.gbProtocolSetting.Controls.Add(this.rbIcmp);
            this.gbProtocolSetting.Controls.Add(this.rbLat);
            this.gbProtocolSetting.Controls.Add(this.rbMoprc);
            this.gbProtocolSetting.Controls.Add(this.rbSca);
            this.gbProtocolSetting.Location = new Point(3, 3);
            this.gbProtocolSetting.Name = "gbProtocolSetting";
            this.gbProtocolSetting.Size = new Size(330, 88);
            this.gbProtocolSetting.TabIndex = 0;
            this.gbProtocolSetting.TabStop = false;
            this.gbProtocolSetting.Text = "Protocol Setting";
            // 
            // FormProtocolSetting
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(337, 136);
            this.Controls.Add(this.gbProtocolSetting);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProtocolSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FormProtocolSetting";
            this.Load += new EventHandler(this.FormProtocolSetting_Load);
            this.gbProtocolSetting.ResumeLayout(false);
            this.gbProtocolSetting.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
