/*
 * A reusable menu entry made of a fixed-size button on the left with a bold title and a message
 * label beside it. Its public properties read and write the button's look and the two labels' text
 * directly, without storing anything of their own. A click on the button is passed on as the
 * Selected event, so the caller never handles the inner button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalroDex.LparOpe
{
    /// <summary>
    /// 操作メニュー
    /// A menu entry of the LPAR Configuration and Solution tabs: a button on the left, a title and
    /// an explanation beside it. Pressing the button raises Selected.
    /// </summary>
    public class Ctrl_OperationMenu : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnMenu;
        private Label lblTitle;
        /// <summary>
        /// Public as well as exposed through Message, so callers can also change the label's other
        /// settings directly.
        /// </summary>
        public Label lblMessage;

        /// <summary>メニュー選択</summary>
        public event EventHandler Selected;

        public Ctrl_OperationMenu()
        {
            InitializeComponent();
        }

        public Color ButtonBackColor
        {
            get { return btnMenu.BackColor; }
            set { btnMenu.BackColor = value; }
        }

        public Font ButtonFont
        {
            get { return btnMenu.Font; }
            set { btnMenu.Font = value; }
        }

        public Color ButtonForeColor
        {
            get { return btnMenu.ForeColor; }
            set { btnMenu.ForeColor = value; }
        }

        public Image ButtonImage
        {
            get { return btnMenu.Image; }
            set { btnMenu.Image = value; }
        }

        public string ButtonText
        {
            get { return btnMenu.Text; }
            set { btnMenu.Text = value; }
        }

        public ContentAlignment ButtonTextAlign
        {
            get { return btnMenu.TextAlign; }
            set { btnMenu.TextAlign = value; }
        }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public string Message
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        private void btnMenu_Click(object sender, EventArgs e)
        {
            // With no subscriber a click does nothing; the sender passed on is this control, not
            // the inner button.
            if (Selected != null)
            {
                Selected(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixed layout: the button is 150×62 at (3,3), and both labels start at x=160 inside a
        /// 399×70 control.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnMenu = new Button();
            this.lblTitle = new Label();
            this.lblMessage = new Label();
            this.SuspendLayout();
            // 
            // btnMenu
            // 
            this.btnMenu.Location = new Point(3, 3);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Size = new Size(150, 62);
            this.btnMenu.TabIndex = 0;
            this.btnMenu.UseVisualStyleBackColor = false;
            this.btnMenu.Click += new EventHandler(this.btnMenu_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblTitle.Location = new Point(160, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 1;
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new Point(160, 24);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(235, 41);
            this.lblMessage.TabIndex = 2;
            // 
            // Ctrl_OperationMenu
            // 
            this.Controls.Add(this.btnMenu);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblMessage);
            this.Name = "Ctrl_OperationMenu";
            this.Size = new Size(399, 70);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
