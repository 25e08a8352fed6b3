/*
 * Shows a confirmation dialog for an operation between a source and a destination, filled entirely
 * from the MigraConfDispItem passed to the constructor. The constructor copies the item's names
 * into read-only text boxes and then rearranges the designer layout. It can add path rows, swap
 * rows for a connection test, push the boxes down for a warning line, and hide the right-hand box.
 * The warning level picks the title, colors and icon, and at Error level it disables OK. Result
 * starts as Cancel and becomes OK only through the OK button, so callers read Result after the
 * form closes.
 */
using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;

namespace ZalroDex.Migration.UserForm
{
	public class FormConfirm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpBoxDst;
		private System.Windows.Forms.Label lblDstHVM;
		private System.Windows.Forms.Label lblDstChassis;
		private System.Windows.Forms.Label lblDstLPAR;
		private System.Windows.Forms.GroupBox grpBoxSrc;
		private System.Windows.Forms.Label lblSrcHVM;
		private System.Windows.Forms.Label lblSrcChassis;
		private System.Windows.Forms.Label lblSrcLPAR;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox picBoxQuestion;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox grpBoxSetting;
		private System.Windows.Forms.Label lblMigraAction;
		private System.Windows.Forms.Label lblMigraType;
		private System.Windows.Forms.TextBox txtMigraTypeValue;
		private System.Windows.Forms.TextBox txtSrcLPARValue;
		private System.Windows.Forms.TextBox txtSrcHVMValue;
		private System.Windows.Forms.TextBox txtSrcChassisValue;
		private System.Windows.Forms.TextBox txtMigraActionValue;
		private System.Windows.Forms.TextBox txtDstLPARValue;
		private System.Windows.Forms.TextBox txtDstHVMValue;
		private System.Windows.Forms.TextBox txtDstChassisValue;
		private System.Windows.Forms.Label lblWarningMsg;
		private System.Windows.Forms.TextBox txtExecuteMenu;
		private System.Windows.Forms.Label lblExecuteMenu;
		private System.Windows.Forms.TextBox txtProcGroup;
		private System.Windows.Forms.Label lblProcGroup;
		/// <summary>
		/// Path rows start hidden at Y=82, where the box's designer height of 85 cuts them off; the
		/// constructor shows them and grows the box.
		/// </summary>
		private System.Windows.Forms.TextBox txtDstPathValue;
		private System.Windows.Forms.Label lblDstMigraPath;
		private System.Windows.Forms.TextBox txtSrcPathValue;
		private System.Windows.Forms.Label lblSrcMigraPath;

		/// <summary>
		/// Set to Cancel in the constructor and to OK only by btnOK_Click, so closing the window
		/// any other way keeps Cancel. It is separate from the Form's own DialogResult property,
		/// which this code never sets.
		/// </summary>
		public System.Windows.Forms.DialogResult Result { get; protected set; }

		public FormConfirm(MigraConfDispItem mcdi)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			this.Result = System.Windows.Forms.DialogResult.Cancel;
			this.Text = "Confirmation - Virtage Navigator";

			// strWarningMsg must not be null, because ToString is called on it; an empty string
			// hides the warning label further down.
			lblWarningMsg.Text = mcdi.strWarningMsg.ToString ();

			txtSrcChassisValue.Text = mcdi.SrcChassis;
			txtSrcHVMValue.Text = mcdi.SrcHVM;
			txtSrcLPARValue.Text = mcdi.SrcLPAR;

			txtDstChassisValue.Text = mcdi.DstChassis;
			txtDstHVMValue.Text = mcdi.DstHVM;
			txtDstLPARValue.Text = mcdi.DstLPAR;

			txtMigraTypeValue.Text = mcdi.MigraType;
			txtMigraActionValue.Text = mcdi.ActionType;
			// Without a group, the designer's "-" stays in place.
			if (!string.IsNullOrEmpty(mcdi.DstProcGrp))
			{
				txtProcGroup.Text = mcdi.DstProcGrp;
			}

			// Vertical gap between the source box and the settings box, kept the same whenever the
			// boxes are resized. With the designer values it is 159 - (62 + 85) = 12.
			int tmhSrcGBNotMP = this.grpBoxSetting.Top - this.grpBoxSrc.Bottom;
			int tmhH;
			// Path rows appear when either side has a path; the other box then shows its own
			// value, even if that value is empty.
			if (!string.IsNullOrEmpty(mcdi.SrcMP) || !string.IsNullOrEmpty(mcdi.DstMP))
			{
				// Migration Path
				this.txtSrcPathValue.Text = mcdi.SrcMP;
				this.txtDstPathValue.Text = mcdi.DstMP;
				// Grows the box to just cover the path label: with designer values this is 82 + 12
				// + 10 = 104 instead of 85.
				this.grpBoxSrc.Height = this.lblSrcMigraPath.Location.Y + this.lblSrcMigraPath.Size.Height + 10;	// +10 は余白
				this.grpBoxDst.Height = this.lblDstMigraPath.Location.Y + this.lblDstMigraPath.Size.Height + 10;	// +10 は余白
				tmhH = this.grpBoxSetting.Top;
			    // Re-anchors the settings box below the taller source box, e.g. 62 + 104 + 12 =
			    // 178. The form grows by the same 19 pixels, so the bottom-anchored buttons move
			    // down with it.
			    this.grpBoxSetting.Top = this.grpBoxSrc.Bottom + tmhSrcGBNotMP;
				this.Height += this.grpBoxSetting.Top - tmhH;
				this.lblSrcMigraPath.Visible = true;
				this.lblDstMigraPath.Visible = true;
				this.txtSrcPathValue.Visible = true;
				this.txtDstPathValue.Visible = true;
			}

		    // For a connection test the path rows move up onto the LPAR rows, and the LPAR and
		    // group rows are hidden. The path rows become visible only through the block above;
		    // this block changes their position, not their visibility.
		    if (mcdi.isConnTest)
			{
				// Connection Test
				this.txtSrcPathValue.Location = this.txtSrcLPARValue.Location;
				this.lblSrcMigraPath.Location = this.lblSrcLPAR.Location;
				this.txtDstPathValue.Location = this.txtDstLPARValue.Location;
				this.lblDstMigraPath.Location = this.lblDstLPAR.Location;

				// Resizes the boxes to end just below the moved path label: 50 + 12 + 10 = 72 with
				// designer values. The form height change can be negative: when no path block ran,
				// the settings box moves from 159 to 146, giving -13.
				this.grpBoxSrc.Height = this.lblSrcMigraPath.Location.Y + this.lblSrcMigraPath.Size.Height + 10;	// +10 は余白
				this.grpBoxDst.Height = this.lblDstMigraPath.Location.Y + this.lblDstMigraPath.Size.Height + 10;	// +10 は余白
				tmhH = this.grpBoxSetting.Top;
			    this.grpBoxSetting.Top = this.grpBoxSrc.Bottom + tmhSrcGBNotMP;
				this.Height += this.grpBoxSetting.Top - tmhH;
				this.txtSrcLPARValue.Visible = false;
				this.txtDstLPARValue.Visible = false;
				this.lblSrcLPAR.Visible = false;
				this.lblDstLPAR.Visible = false;
				this.txtProcGroup.Visible = false;
				this.lblProcGroup.Visible = false;
		    }

			// Builds the option summary from the chosen flags in a fixed order, joined with " & ".
			// For example, auto shutdown with method m plus destination activation gives "Shutdown
			// source LPAR(m) & Activate destination LPAR". With no flags set it shows "-".
			string tmpExecItem = "";
			if (mcdi.bGuestOSAutoShutdown)
			{
				if (tmpExecItem.Length > 0)
				{
					tmpExecItem += " & ";
				}
				tmpExecItem += "Shutdown source LPAR";
				// ShutdownMethod must be non-null whenever bGuestOSAutoShutdown is set, since
				// ToString is called on it.
				tmpExecItem += "(" + mcdi.ShutdownMethod.ToString() + ")";
			}
			if (mcdi.bDestActive)
			{
				if (tmpExecItem.Length > 0)
				{
					tmpExecItem += " & ";
				}
				tmpExecItem += "Activate destination LPAR";
			}
			if (mcdi.bSrcShutdown)
			{
				if (tmpExecItem.Length > 0)
				{
					tmpExecItem += " & ";
				}
				tmpExecItem += "Shutdown source HVM";
			}
			if (mcdi.bSrcReboot)
			{
				if (tmpExecItem.Length > 0)
				{
					tmpExecItem += " & ";
				}
				tmpExecItem += "Reboot source HVM";
			}
			if (mcdi.bIgnoreCPUID)
			{
				if (tmpExecItem.Length > 0)
				{
					tmpExecItem += " & ";
				}
				tmpExecItem += "Igonre CPUID";
			}
			if (tmpExecItem.Length > 0)
			{
				txtExecuteMenu.Text = tmpExecItem.ToString();
			}
			else
			{
				txtExecuteMenu.Text = "-";
			}

			//GDI+Image.GetHbitmap()でアイコンが透過しない症状の対策：
			if (this.picBoxQuestion.Image is System.Drawing.Bitmap)
			{
				((System.Drawing.Bitmap)this.picBoxQuestion.Image).MakeTransparent();
			}

			// Runs after the path and connection-test layout, so the shift applies to the final
			// positions. The label sits at Y=60, just above the boxes at 62, so all three boxes
			// and the form move down by the label's height plus 5. That height grows with wrapped
			// lines, because AutoSize is on with a 583-pixel maximum width.
			if (this.lblWarningMsg.Text == "" || this.lblWarningMsg.Text == null)
			{
				//	警告表示エリアの不要で指示がない場合：
				this.lblWarningMsg.Visible = false;
			}
			else
			{
				//	警告表示エリアが必要な場合：
				this.lblWarningMsg.Visible = true;
				this.grpBoxSrc.Top += (this.lblWarningMsg.Height + 5);
				this.grpBoxDst.Top += (this.lblWarningMsg.Height + 5);
				this.grpBoxSetting.Top += (this.lblWarningMsg.Height + 5);
				this.Height += (this.lblWarningMsg.Height + 5);
			}

			// Information and Warning differ only in the warning text color. Error replaces the
			// title, uses the exclamation resource icon and disables OK, so the dialog can then
			// only end with Cancel. A value outside the three cases keeps the designer's title,
			// question icon and red warning text.
			switch (mcdi.WarningMsgLevel)
			{
				case WarningLevel.Information:
					this.lblTitle.Text = "Confirm the following parameters and click OK.";
					this.lblTitle.ForeColor = SystemColors.ControlText;
					this.lblWarningMsg.ForeColor = SystemColors.ControlText;
					this.btnOK.Enabled = true;
					// Transparency is applied again because the image has just been replaced.
					this.picBoxQuestion.Image = System.Drawing.SystemIcons.Information.ToBitmap();
					if (this.picBoxQuestion.Image is System.Drawing.Bitmap)
					{
						((System.Drawing.Bitmap)this.picBoxQuestion.Image).MakeTransparent();
					}
					break;
				case WarningLevel.Warning:
					this.lblTitle.Text = "Confirm the following parameters and click OK.";
					this.lblTitle.ForeColor = SystemColors.ControlText;
					this.lblWarningMsg.ForeColor = System.Drawing.Color.Red;
					this.btnOK.Enabled = true;
					this.picBoxQuestion.Image = System.Drawing.SystemIcons.Information.ToBitmap();
					if (this.picBoxQuestion.Image is System.Drawing.Bitmap)
					{
						((System.Drawing.Bitmap)this.picBoxQuestion.Image).MakeTransparent();
					}
					break;
				case WarningLevel.Error:
					this.lblTitle.Text = "Error ! --- Confirm the settings.";
					this.lblTitle.ForeColor = System.Drawing.Color.Red;
					this.lblWarningMsg.ForeColor = System.Drawing.Color.Red;
					this.btnOK.Enabled = false;
					this.picBoxQuestion.Image = ZalroDex.Properties.Resources.EXCLAMATION;
					if (this.picBoxQuestion.Image is System.Drawing.Bitmap)
					{
						((System.Drawing.Bitmap)this.picBoxQuestion.Image).MakeTransparent();
					}
					break;
			}

			// The prefix and suffix go around whichever title the level chose, each on its own
			// line.
			if (!string.IsNullOrEmpty(mcdi.strPreMsg) )
			{
				this.lblTitle.Text = mcdi.strPreMsg + "\r\n" + this.lblTitle.Text;
			}
			if (!string.IsNullOrEmpty(mcdi.strAddMsg))
			{
				this.lblTitle.Text += "\r\n" + mcdi.strAddMsg;
			}

			this.grpBoxSrc.Text = mcdi.strSrcGBCaption;
			// Without a right caption, the right box is hidden and the left box widens across the
			// gap and the right box's width: 289 + (317 - 301) + 289 = 594, the width of the
			// settings box. The left caption, by contrast, is assigned even when it is empty.
			if (!string.IsNullOrEmpty(mcdi.strDstGBCaption) )
			{
				this.grpBoxDst.Text = mcdi.strDstGBCaption;
			}
			else
			{
				//	グループボックス右側が未指定の場合：
				this.grpBoxDst.Visible = false;
				this.grpBoxSrc.Width += (this.grpBoxDst.Location.X - (this.grpBoxSrc.Location.X + this.grpBoxSrc.Width)) + this.grpBoxDst.Width;
			}
			this.grpBoxSetting.Text = mcdi.strOptGBCaption;

		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Contained components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
		}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfirm));
			this.grpBoxDst = new System.Windows.Forms.GroupBox();
			this.txtDstLPARValue = new System.Windows.Forms.TextBox();
			this.txtDstPathValue = new System.Windows.Forms.TextBox();
			this.txtProcGroup = new System.Windows.Forms.TextBox();
			this.txtDstHVMValue = new System.Windows.Forms.TextBox();
			this.txtDstChassisValue = new System.Windows.Forms.TextBox();
			this.lblDstMigraPath = new System.Windows.Forms.Label();
			this.lblDstHVM = new System.Windows.Forms.Label();
			this.lblProcGroup = new System.Windows.Forms.Label();
			this.lblDstChassis = new System.Windows.Forms.Label();
			this.lblDstLPAR = new System.Windows.Forms.Label();
			this.grpBoxSrc = new System.Windows.Forms.GroupBox();
			this.txtSrcPathValue = new System.Windows.Forms.TextBox();
			this.txtSrcLPARValue = new System.Windows.Forms.TextBox();
			this.txtSrcHVMValue = new System.Windows.Forms.TextBox();
			this.txtSrcChassisValue = new System.Windows.Forms.TextBox();
			this.lblSrcHVM = new System.Windows.Forms.Label();
			this.lblSrcMigraPath = new System.Windows.Forms.Label();
			this.lblSrcChassis = new System.Windows.Forms.Label();
			this.lblSrcLPAR = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picBoxQuestion = new System.Windows.Forms.PictureBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpBoxSetting = new System.Windows.Forms.GroupBox();
			this.txtMigraActionValue = new System.Windows.Forms.TextBox();
			this.txtExecuteMenu = new System.Windows.Forms.TextBox();
			this.txtMigraTypeValue = new System.Windows.Forms.TextBox();
			this.lblMigraAction = new System.Windows.Forms.Label();
			this.lblExecuteMenu = new System.Windows.Forms.Label();
			this.lblMigraType = new System.Windows.Forms.Label();
			this.lblWarningMsg = new System.Windows.Forms.Label();
			this.grpBoxDst.SuspendLayout();
			this.grpBoxSrc.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxQuestion)).BeginInit();
			this.grpBoxSetting.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpBoxDst
			// 
			this.grpBoxDst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.grpBoxDst.Controls.Add(this.txtDstLPARValue);
			this.grpBoxDst.Controls.Add(this.txtDstPathValue);
			this.grpBoxDst.Controls.Add(this.txtProcGroup);
			this.grpBoxDst.Controls.Add(this.txtDstHVMValue);
			this.grpBoxDst.Controls.Add(this.txtDstChassisValue);
			this.grpBoxDst.Controls.Add(this.lblDstMigraPath);
			this.grpBoxDst.Controls.Add(this.lblDstHVM);
			this.grpBoxDst.Controls.Add(this.lblProcGroup);
			this.grpBoxDst.Controls.Add(this.lblDstChassis);
			this.grpBoxDst.Controls.Add(this.lblDstLPAR);
			this.grpBoxDst.Location = new System.Drawing.Point(317, 62);
			this.grpBoxDst.Name = "grpBoxDst";
			this.grpBoxDst.Size = new System.Drawing.Size(289, 85);
			this.grpBoxDst.TabIndex = 4;
			this.grpBoxDst.TabStop = false;
			this.grpBoxDst.Text = "Destination";
			// 
			// txtDstLPARValue
			// 
			this.txtDstLPARValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.txtDstLPARValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtDstLPARValue.Location = new System.Drawing.Point(67, 50);
			this.txtDstLPARValue.Name = "txtDstLPARValue";
			this.txtDstLPARValue.ReadOnly = true;
			this.txtDstLPARValue.Size = new System.Drawing.Size(205, 12);
			this.txtDstLPARValue.TabIndex = 5;
			this.txtDstLPARValue.TabStop = false;
			this.txtDstLPARValue.Text = "-";
			// 
			// txtDstPathValue
			// 
			this.txtDstPathValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.txtDstPathValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtDstPathValue.Location = new System.Drawing.Point(67, 82);
			this.txtDstPathValue.Name = "txtDstPathValue";
			this.txtDstPathValue.ReadOnly = true;
			this.txtDstPathValue.Size = new System.Drawing.Size(205, 12);
			this.txtDstPathValue.TabIndex = 3;
			this.txtDstPathValue.TabStop = false;
			this.txtDstPathValue.Text = "-";
			this.txtDstPathValue.Visible = false;
			// 
			// txtProcGroup
			// 
			this.txtProcGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.txtProcGroup.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtProcGroup.Location = new System.Drawing.Point(67, 66);
			this.txtProcGroup.Name = "txtProcGroup";
			this.txtProcGroup.ReadOnly = true;
			this.txtProcGroup.Size = new System.Drawing.Size(205, 12);
			this.txtProcGroup.TabIndex = 3;
			this.txtProcGroup.TabStop = false;
			this.txtProcGroup.Text = "-";
			// 
			// txtDstHVMValue
			// 
			this.txtDstHVMValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.txtDstHVMValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtDstHVMValue.Location = new System.Drawing.Point(67, 34);
			this.txtDstHVMValue.Name = "txtDstHVMValue";
			this.txtDstHVMValue.ReadOnly = true;
			this.txtDstHVMValue.Size = new System.Drawing.Size(205, 12);
			this.txtDstHVMValue.TabIndex = 3;
			this.txtDstHVMValue.TabStop = false;
			this.txtDstHVMValue.Text = "-";
			// 
			// txtDstChassisValue
			// 
			this.txtDstChassisValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.txtDstChassisValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtDstChassisValue.Location = new System.Drawing.Point(67, 18);
			this.txtDstChassisValue.Name = "txtDstChassisValue";
			this.txtDstChassisValue.ReadOnly = true;
			this.txtDstChassisValue.Size = new System.Drawing.Size(205, 12);
			this.txtDstChassisValue.TabIndex = 1;
			this.txtDstChassisValue.TabStop = false;
			this.txtDstChassisValue.Text = "-";
			// 
			// lblDstMigraPath
			// 
			this.lblDstMigraPath.AutoSize = true;
			this.lblDstMigraPath.Location = new System.Drawing.Point(7, 82);
			this.lblDstMigraPath.Name = "lblDstMigraPath";
			this.lblDstMigraPath.Size = new System.Drawing.Size(34, 12);
			this.lblDstMigraPath.TabIndex = 2;
			this.lblDstMigraPath.Text = "Path :";
			this.lblDstMigraPath.Visible = false;
			// 
			// lblDstHVM
			// 
			this.lblDstHVM.AutoSize = true;
			this.lblDstHVM.Location = new System.Drawing.Point(7, 34);
			this.lblDstHVM.Name = "lblDstHVM";
			this.lblDstHVM.Size = new System.Drawing.Size(36, 12);
			this.lblDstHVM.TabIndex = 2;
			this.lblDstHVM.Text = "HVM :";
			// 
			// lblProcGroup
			// 
			this.lblProcGroup.AutoSize = true;
			this.lblProcGroup.Location = new System.Drawing.Point(7, 66);
			this.lblProcGroup.Name = "lblProcGroup";
			this.lblProcGroup.Size = new System.Drawing.Size(41, 12);
			this.lblProcGroup.TabIndex = 2;
			this.lblProcGroup.Text = "Group :";
			// 
			// lblDstChassis
			// 
			this.lblDstChassis.AutoSize = true;
			this.lblDstChassis.Location = new System.Drawing.Point(7, 18);
			this.lblDstChassis.Name = "lblDstChassis";
			this.lblDstChassis.Size = new System.Drawing.Size(52, 12);
			this.lblDstChassis.TabIndex = 0;
			this.lblDstChassis.Text = "Chassis :";
			// 
			// lblDstLPAR
			// 
			this.lblDstLPAR.AutoSize = true;
			this.lblDstLPAR.Location = new System.Drawing.Point(7, 50);
			this.lblDstLPAR.Name = "lblDstLPAR";
			this.lblDstLPAR.Size = new System.Drawing.Size(40, 12);
			this.lblDstLPAR.TabIndex = 4;
			this.lblDstLPAR.Text = "LPAR :";
			// 
			// grpBoxSrc
			// 
			this.grpBoxSrc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.grpBoxSrc.Controls.Add(this.txtSrcPathValue);
			this.grpBoxSrc.Controls.Add(this.txtSrcLPARValue);
			this.grpBoxSrc.Controls.Add(this.txtSrcHVMValue);
			this.grpBoxSrc.Controls.Add(this.txtSrcChassisValue);
			this.grpBoxSrc.Controls.Add(this.lblSrcHVM);
			this.grpBoxSrc.Controls.Add(this.lblSrcMigraPath);
			this.grpBoxSrc.Controls.Add(this.lblSrcChassis);
			this.grpBoxSrc.Controls.Add(this.lblSrcLPAR);
			this.grpBoxSrc.Location = new System.Drawing.Point(12, 62);
			this.grpBoxSrc.Name = "grpBoxSrc";
			this.grpBoxSrc.Size = new System.Drawing.Size(289, 85);
			this.grpBoxSrc.TabIndex = 3;
			this.grpBoxSrc.TabStop = false;
			this.grpBoxSrc.Text = "Source";
			// 
			// txtSrcPathValue
			// 
			this.txtSrcPathValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.txtSrcPathValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtSrcPathValue.Location = new System.Drawing.Point(67, 82);
			this.txtSrcPathValue.Name = "txtSrcPathValue";
			this.txtSrcPathValue.ReadOnly = true;
			this.txtSrcPathValue.Size = new System.Drawing.Size(205, 12);
			this.txtSrcPathValue.TabIndex = 5;
			this.txtSrcPathValue.TabStop = false;
			this.txtSrcPathValue.Text = "-";
			this.txtSrcPathValue.Visible = false;
			// 
			// txtSrcLPARValue
			// 
			this.txtSrcLPARValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.txtSrcLPARValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtSrcLPARValue.Location = new System.Drawing.Point(67, 50);
			this.txtSrcLPARValue.Name = "txtSrcLPARValue";
			this.txtSrcLPARValue.ReadOnly = true;
			this.txtSrcLPARValue.Size = new System.Drawing.Size(205, 12);
			this.txtSrcLPARValue.TabIndex = 5;
			this.txtSrcLPARValue.TabStop = false;
			this.txtSrcLPARValue.Text = "-";
			// 
			// txtSrcHVMValue
			// 
			this.txtSrcHVMValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.txtSrcHVMValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtSrcHVMValue.Location = new System.Drawing.Point(67, 34);
			this.txtSrcHVMValue.Name = "txtSrcHVMValue";
			this.txtSrcHVMValue.ReadOnly = true;
			this.txtSrcHVMValue.Size = new System.Drawing.Size(205, 12);
			this.txtSrcHVMValue.TabIndex = 3;
			this.txtSrcHVMValue.TabStop = false;
			this.txtSrcHVMValue.Text = "-";
			// 
			// txtSrcChassisValue
			// 
			this.txtSrcChassisValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.txtSrcChassisValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtSrcChassisValue.Location = new System.Drawing.Point(67, 18);
			this.txtSrcChassisValue.Name = "txtSrcChassisValue";
			this.txtSrcChassisValue.ReadOnly = true;
			this.txtSrcChassisValue.Size = new System.Drawing.Size(205, 12);
			this.txtSrcChassisValue.TabIndex = 1;
			this.txtSrcChassisValue.TabStop = false;
			this.txtSrcChassisValue.Text = "-1234567890123456789012345678901";
			// 
			// lblSrcHVM
			// 
			this.lblSrcHVM.AutoSize = true;
			this.lblSrcHVM.Location = new System.Drawing.Point(7, 34);
			this.lblSrcHVM.Name = "lblSrcHVM";
			this.lblSrcHVM.Size = new System.Drawing.Size(36, 12);
			this.lblSrcHVM.TabIndex = 2;
			this.lblSrcHVM.Text = "HVM :";
			// 
			// lblSrcMigraPath
			// 
			this.lblSrcMigraPath.AutoSize = true;
			this.lblSrcMigraPath.Location = new System.Drawing.Point(7, 82);
			this.lblSrcMigraPath.Name = "lblSrcMigraPath";
			this.lblSrcMigraPath.Size = new System.Drawing.Size(34, 12);
			this.lblSrcMigraPath.TabIndex = 4;
			this.lblSrcMigraPath.Text = "Path :";
			this.lblSrcMigraPath.Visible = false;
			// 
			// lblSrcChassis
			// 
			this.lblSrcChassis.AutoSize = true;
			this.lblSrcChassis.Location = new System.Drawing.Point(7, 18);
			this.lblSrcChassis.Name = "lblSrcChassis";
			this.lblSrcChassis.Size = new System.Drawing.Size(52, 12);
			this.lblSrcChassis.TabIndex = 0;
			this.lblSrcChassis.Text = "Chassis :";
			// 
			// lblSrcLPAR
			// 
			this.lblSrcLPAR.AutoSize = true;
			this.lblSrcLPAR.Location = new System.Drawing.Point(7, 50);
			this.lblSrcLPAR.Name = "lblSrcLPAR";
			this.lblSrcLPAR.Size = new System.Drawing.Size(40, 12);
			this.lblSrcLPAR.TabIndex = 4;
			this.lblSrcLPAR.Text = "LPAR :";
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.Location = new System.Drawing.Point(65, 9);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(539, 44);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "Is it OK to execute using the following contents ?";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picBoxQuestion
			// 
			this.picBoxQuestion.BackColor = System.Drawing.Color.Transparent;
			this.picBoxQuestion.Image = global::ZalroDex.Properties.Resources.Question;
			this.picBoxQuestion.Location = new System.Drawing.Point(12, 13);
			this.picBoxQuestion.Name = "picBoxQuestion";
			this.picBoxQuestion.Size = new System.Drawing.Size(43, 40);
			this.picBoxQuestion.TabIndex = 4;
			this.picBoxQuestion.TabStop = false;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOK.Location = new System.Drawing.Point(192, 244);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.Location = new System.Drawing.Point(350, 244);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// grpBoxSetting
			// 
			this.grpBoxSetting.BackColor = System.Drawing.Color.Transparent;
			this.grpBoxSetting.Controls.Add(this.txtMigraActionValue);
			this.grpBoxSetting.Controls.Add(this.txtExecuteMenu);
			this.grpBoxSetting.Controls.Add(this.txtMigraTypeValue);
			this.grpBoxSetting.Controls.Add(this.lblMigraAction);
			this.grpBoxSetting.Controls.Add(this.lblExecuteMenu);
			this.grpBoxSetting.Controls.Add(this.lblMigraType);
			this.grpBoxSetting.Location = new System.Drawing.Point(12, 159);
			this.grpBoxSetting.Name = "grpBoxSetting";
			this.grpBoxSetting.Size = new System.Drawing.Size(594, 75);
			this.grpBoxSetting.TabIndex = 5;
			this.grpBoxSetting.TabStop = false;
			this.grpBoxSetting.Text = "Migration Setting";
			// 
			// txtMigraActionValue
			// 
			this.txtMigraActionValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtMigraActionValue.Location = new System.Drawing.Point(112, 53);
			this.txtMigraActionValue.Name = "txtMigraActionValue";
			this.txtMigraActionValue.ReadOnly = true;
			this.txtMigraActionValue.Size = new System.Drawing.Size(476, 12);
			this.txtMigraActionValue.TabIndex = 7;
			this.txtMigraActionValue.TabStop = false;
			this.txtMigraActionValue.Text = "-";
			// 
			// txtExecuteMenu
			// 
			this.txtExecuteMenu.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtExecuteMenu.Location = new System.Drawing.Point(112, 15);
			this.txtExecuteMenu.Name = "txtExecuteMenu";
			this.txtExecuteMenu.ReadOnly = true;
			this.txtExecuteMenu.Size = new System.Drawing.Size(476, 12);
			this.txtExecuteMenu.TabIndex = 1;
			this.txtExecuteMenu.TabStop = false;
			this.txtExecuteMenu.Text = "-";
			// 
			// txtMigraTypeValue
			// 
			this.txtMigraTypeValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtMigraTypeValue.Location = new System.Drawing.Point(112, 34);
			this.txtMigraTypeValue.Name = "txtMigraTypeValue";
			this.txtMigraTypeValue.ReadOnly = true;
			this.txtMigraTypeValue.Size = new System.Drawing.Size(476, 12);
			this.txtMigraTypeValue.TabIndex = 5;
			this.txtMigraTypeValue.TabStop = false;
			this.txtMigraTypeValue.Text = "-";
			// 
			// lblMigraAction
			// 
			this.lblMigraAction.AutoSize = true;
			this.lblMigraAction.Location = new System.Drawing.Point(7, 53);
			this.lblMigraAction.Name = "lblMigraAction";
			this.lblMigraAction.Size = new System.Drawing.Size(81, 12);
			this.lblMigraAction.TabIndex = 6;
			this.lblMigraAction.Text = "(Action Type) :";
			// 
			// lblExecuteMenu
			// 
			this.lblExecuteMenu.AutoSize = true;
			this.lblExecuteMenu.Location = new System.Drawing.Point(7, 15);
			this.lblExecuteMenu.Name = "lblExecuteMenu";
			this.lblExecuteMenu.Size = new System.Drawing.Size(75, 12);
			this.lblExecuteMenu.TabIndex = 0;
			this.lblExecuteMenu.Text = "Option Menu :";
			// 
			// lblMigraType
			// 
			this.lblMigraType.AutoSize = true;
			this.lblMigraType.Location = new System.Drawing.Point(7, 34);
			this.lblMigraType.Name = "lblMigraType";
			this.lblMigraType.Size = new System.Drawing.Size(95, 12);
			this.lblMigraType.TabIndex = 4;
			this.lblMigraType.Text = "(Migration Type) :";
			// 
			// lblWarningMsg
			// 
			this.lblWarningMsg.AutoSize = true;
			this.lblWarningMsg.ForeColor = System.Drawing.Color.Red;
			this.lblWarningMsg.Location = new System.Drawing.Point(21, 60);
			this.lblWarningMsg.MaximumSize = new System.Drawing.Size(583, 0);
			this.lblWarningMsg.Name = "lblWarningMsg";
			this.lblWarningMsg.Size = new System.Drawing.Size(0, 12);
			this.lblWarningMsg.TabIndex = 2;
			// 
			// FormConfirm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(616, 274);
			this.Controls.Add(this.lblWarningMsg);
			this.Controls.Add(this.grpBoxSetting);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.picBoxQuestion);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.grpBoxDst);
			this.Controls.Add(this.grpBoxSrc);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormConfirm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Confirmation - Virtage Utility";
			this.grpBoxDst.ResumeLayout(false);
			this.grpBoxDst.PerformLayout();
			this.grpBoxSrc.ResumeLayout(false);
			this.grpBoxSrc.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxQuestion)).EndInit();
			this.grpBoxSetting.ResumeLayout(false);
			this.grpBoxSetting.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// 確認画面で起動となるダイアログに渡す情報
		/// </summary>
		public struct MigraConfDispItem
		{
			/// <summary>
			/// 画面表示する警告メッセージ
			/// </summary>
			public string	strWarningMsg;

			/// <summary>
			/// 警告メッセージのレベル
			/// </summary>
			public WarningLevel	WarningMsgLevel;

			/// <summary>
			/// 画面表示するメッセージの上部に付与するメッセージ
			/// </summary>
			public string   strPreMsg;

			/// <summary>
			/// 画面表示するメッセージのお尻に付与するメッセージ
			/// </summary>
			public string	strAddMsg;

			/// <summary>
			/// 移行元シャーシ名
			/// </summary>
			public string	SrcChassis;

			/// <summary>
			/// 移行元HVM名
			/// </summary>
			public string	SrcHVM;

			/// <summary>
			/// 移行元LPAR名
			/// </summary>
			public string	SrcLPAR;

			/// <summary>
			/// 移行先シャーシ名
			/// </summary>
			public string	DstChassis;

			/// <summary>
			/// 移行先HVM名
			/// </summary>
			public string	DstHVM;

			/// <summary>
			/// 移行先LPAR名
			/// </summary>
			public string	DstLPAR;

			/// <summary>
			/// オンライン移行・コールドスタンバイ移行区分
			/// </summary>
			public string	MigraType;

			/// <summary>
			/// 移行動作区分
			/// </summary>
			public string	ActionType;

			#region 選択されたメニュー内容の情報
			public bool		bGuestOSAutoShutdown ;	// [ ] Shutdown guest OS
			public bool		bRehearsal ;			// [ ] Rehearsal
			public bool		bMigration ;			// [ ] Migration
			public bool		bDestActive ;			// [ ] After Activated the destination LPAR
			public string	ShutdownMethod;			// a Shutdown method：
			public string	DstProcGrp;			    // 選択した移行先LPARのプロセッサグループ
			public bool		bSrcShutdown ;			// [ ] After Shutdown the source HVM
			public bool		bSrcReboot ;			// [ ] After Reboot the source HVM
			public bool		bIgnoreCPUID ;			// [ ] Ignore CPUID
			#endregion メニュー

			#region 移行Path表示内容の情報
			public string	SrcMP;					//      移行Path(移行元)
			public string	DstMP;					//      移行Path(移行先)
			#endregion 移行Path表示内容

			#region 右側グループボックスが移行先ではない場合の左右それぞれのキャプション
			/// <summary>左グループボックスのキャプション</summary>
			public string	strSrcGBCaption;

			/// <summary>右グループボックスのキャプション</summary>
			public string	strDstGBCaption;
			#endregion

			/// <summary>
			/// 設定グループボックスのキャプション
			/// </summary>
			public string	strOptGBCaption;

			#region 接続確認フォーム起動時のみ画面内容を変更するため
			// 移行先LPAR名称(表示名) , 画面表示するメッセージ等を変更するため：
			public bool	isConnTest;
			#endregion
		}
		/// <summary>
		///　ダイアログ画面での警告メッセージ表示の警告レベル
		/// </summary>
		public enum WarningLevel
		{
			/// <summary>情報</summary>
			Information = 0,
			/// <summary>警示</summary>
			Warning = 1,
			/// <summary>エラー</summary>
			Error = 2
		}

		#region イベント処理
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Result is set before Close so the caller can read it once the form has closed.
			this.Result = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Same value as the constructor default, so Cancel and closing the window give the
			// same Result.
			this.Result = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		#endregion

	}
}
