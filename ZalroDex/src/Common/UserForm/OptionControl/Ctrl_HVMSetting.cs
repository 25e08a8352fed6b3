/*
 * Provides an options page that loads a connection timeout and a source address from MFnc, lets
 * the user edit them, and writes back only what changed. The constructor fills the text box and
 * the combo from MFnc. Each text change re-validates the timeout and, through isCheckOK, enables
 * or disables the hosting dialog's buttons. isChanged and DoSave both compare the current control
 * text with the cached HvmShTO and HvmShSrcIp. After a save, the caches take the new values, so
 * isChanged then returns false.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZalroDex.Common.UserForm.OptionControl;
using System;
using System.Drawing;
using ZalroDex.Migration;
using ZalroDex.Migration.Function;

namespace ZalroDex.Common.UserForm.OptionControl
{
	/// <summary>
	/// Options page for the host connection timeout and the source IP; the ToString result "HVM" is
	/// what lists this page.
	/// </summary>
	public class Ctrl_HVMSetting : UserControl, IUtilityOption
	{
		private IContainer components;

		private Label label1;

		private TextBox txtHvmShTO;

		private Label label2;

		private Label label3;

		private PictureBox pbHvmShTO;

		private Label label4;

		private ComboBox cbSrcIp;

        /// <summary>
        /// Single helper used both to read the two settings at construction and to write them in
        /// DoSave.
        /// </summary>
        private VirtMigrationFunction MFnc = new VirtMigrationFunction();

		/// <summary>
		/// Timeout as last loaded or saved; compared as a string against the text box, so text
		/// "015" differs from 15 and counts as a change.
		/// </summary>
		private int HvmShTO;

		/// <summary>
		/// Holds the combo's form of the address, so an empty stored value is kept here as the
		/// placeholder text rather than as "".
		/// </summary>
		private string HvmShSrcIp = "";

		/// <summary>
		/// Combo placeholder meaning no address; it is stored as an empty string and an empty
		/// stored value is shown as this text.
		/// </summary>
		private const string HvmShSrcIpDef = "Not set";

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.txtHvmShTO = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pbHvmShTO = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbSrcIp = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbHvmShTO)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "TimeOut Limit :";
            // 
            // txtHvmShTO
            // 
            this.txtHvmShTO.Location = new System.Drawing.Point(166, 35);
            this.txtHvmShTO.MaxLength = 4;
            this.txtHvmShTO.Name = "txtHvmShTO";
            this.txtHvmShTO.Size = new System.Drawing.Size(53, 19);
            this.txtHvmShTO.TabIndex = 2;
            this.txtHvmShTO.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHvmShTO.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.txtHvmShTO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(225, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "( 1-3600 sec. Def:15 )";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.MediumBlue;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(444, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = "  HVM Connection";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbHvmShTO
            // 
            this.pbHvmShTO.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbHvmShTO.Location = new System.Drawing.Point(3, 35);
            this.pbHvmShTO.Name = "pbHvmShTO";
            this.pbHvmShTO.Size = new System.Drawing.Size(16, 16);
            this.pbHvmShTO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbHvmShTO.TabIndex = 20;
            this.pbHvmShTO.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "Communicate IP Address :";
            // 
            // cbSrcIp
            // 
            this.cbSrcIp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSrcIp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSrcIp.FormattingEnabled = true;
            this.cbSrcIp.Location = new System.Drawing.Point(166, 60);
            this.cbSrcIp.Name = "cbSrcIp";
            this.cbSrcIp.Size = new System.Drawing.Size(158, 20);
            this.cbSrcIp.Sorted = true;
            this.cbSrcIp.TabIndex = 5;
            this.cbSrcIp.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // Ctrl_HVMSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.cbSrcIp);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pbHvmShTO);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtHvmShTO);
            this.Controls.Add(this.label1);
            this.Name = "Ctrl_HVMSetting";
            this.Size = new System.Drawing.Size(450, 350);
            ((System.ComponentModel.ISupportInitialize)(this.pbHvmShTO)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		public Ctrl_HVMSetting()
		{
			this.InitializeComponent();
            
			// Setting the text raises TextChanged, which runs validation and isCheckOK; the
			// control has no parent form yet, so FindForm returns null and no buttons are touched.
			this.HvmShTO = this.MFnc.GetHvmShTO();
			this.txtHvmShTO.Text = this.HvmShTO.ToString();
			this.HvmShSrcIp = this.MFnc.GetHvmShSrcIp();
            if (string.IsNullOrEmpty(HvmShSrcIp))
            {
                HvmShSrcIp = HvmShSrcIpDef;
            }
			this.InitcbSrcIp(this.HvmShSrcIp);
		}

		public void InitcbSrcIp(string val)
		{
			try
			{
				this.cbSrcIp.Items.Clear();
				this.cbSrcIp.Items.Add(HvmShSrcIpDef);
				this.cbSrcIp.Enabled = true;
                List<string> ips;
				// If listing fails, the combo holds only the placeholder and the saved value.
				if (VirtLib.GetLocalIpList(out ips) == VirtResult.SUCCESS)
				{
                    foreach (string ip in ips)
					{
						this.cbSrcIp.Items.Add(ip);
					}
				}
				// Keep the saved address selectable even when it is no longer a local address, so
				// the combo can still show it.
				if (!this.cbSrcIp.Items.Contains(val))
				{
					this.cbSrcIp.Items.Add(val);
				}
			}
			catch (Exception ex)
			{
				VirtLog.ExceptionTrace(ex, "");
			}
			// Set outside the try so the saved value is still applied when listing local addresses
			// throws.
			this.cbSrcIp.Text = val;
		}

		private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only digits and backspace are let through; pasted text can still bring in other
			// characters, which TextChanged flags.
			if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b')
			{
				e.Handled = true;
			}
		}

		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			// Start out marked as an error and clear the mark only when the value parses and is
			// within 1..3600.
			this.txtHvmShTO.BackColor = Color.LemonChiffon;
			this.pbHvmShTO.Image = SystemIcons.Error.ToBitmap();
			int val;
			if (int.TryParse(this.txtHvmShTO.Text, out val) && val >= 1 && val <= 3600)
			{
				this.txtHvmShTO.BackColor = Color.White;
				this.pbHvmShTO.Image = null;
			}
			this.isCheckOK();
		}

		public override string ToString()
		{
			return "HVM";
		}

		public bool isChanged()
		{
			bool result;
			// The timeout text is checked first; the address is compared only when the timeout
			// text is unchanged.
			if (this.txtHvmShTO.Text != this.HvmShTO.ToString())
			{
				result = true;
			}
			else
			{
				if (this.cbSrcIp.Text != this.HvmShSrcIp.ToString())
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		public bool isCheckOK()
		{
			bool result;
			// May be called from another thread by the hosting dialog as well as from TextChanged.
			if (base.InvokeRequired)
			{
				// Marshal onto the UI thread, since this reads controls and enables the dialog
				// buttons.
				result = (bool)base.Invoke(new deliOpeBool(this.isCheckOK));
			}
			else
			{
				bool checkOK = true;
				int val;
				if (int.TryParse(this.txtHvmShTO.Text, out val))
				{
					if (val >= 1 && val <= 3600)
					{
						checkOK = true;
					}
					else
					{
						checkOK = false;
					}
				}
				else
				{
					checkOK = false;
				}
				// Buttons are toggled only when this page sits on a FormUtilityOptions; otherwise
				// only the result is returned.
				FormUtilityOptions form_UtilOption = base.FindForm() as FormUtilityOptions;
				if (form_UtilOption != null)
				{
                    form_UtilOption.btEnableControl(checkOK);
				}
				result = checkOK;
			}
			return result;
		}

		public void DoSave()
		{
			if (base.InvokeRequired)
			{
				base.Invoke(new deliOpeVoid(this.DoSave));
			}
			else
			{
				if (this.txtHvmShTO.Text != this.HvmShTO.ToString())
				{
					// Relies on isCheckOK having allowed saving, so the text is a number within
					// 1..3600.
					int TO = int.Parse(this.txtHvmShTO.Text);
					VirtLog.OpeTrace(LogLevel.Info, "[" + base.Name + "]Change HvmSh TO:[" + this.HvmShTO.ToString() + "]->[" + this.txtHvmShTO.Text + "]");
                    MFnc.SetHvmShTO(TO);
					// Refreshing the cache makes a later isChanged or DoSave treat this value as
					// already saved.
					this.HvmShTO = TO;
				}
				if (this.cbSrcIp.Text != this.HvmShSrcIp.ToString())
				{
					// The placeholder is saved as an empty string, which the constructor reads
					// back as "Not set".
					string str = (this.cbSrcIp.Text != HvmShSrcIpDef) ? this.cbSrcIp.Text : "";
                    MFnc.SetHvmShSrcIp(str);
					// Caches the combo text, not the stored string, matching how the constructor
					// fills this field.
					this.HvmShSrcIp = this.cbSrcIp.Text;
                    // The same address, or "" for the placeholder, is also applied as the bind
                    // address.
                    MFnc.SetMmsBindIP(str);
                    // Restart only when the management service isn't stopped, so that the new bind
                    // address takes effect.
                    if (!VirtOpeStatus.isMmsOpeStatStop())
                    {
                        MFnc.MmsReStart();
                    }
				}
			}
		}

		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
	}
}
