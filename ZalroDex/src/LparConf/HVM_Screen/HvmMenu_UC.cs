/*
 * User control listing the HVM menu screens. List box rows are added in MenuItems order, so a row
 * index selects the matching MenuItem_IF. Open passes the selected item's menu ID to the inherited
 * ahi, but only when the item is enabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Configuration;
using ZalroDex.Viewer.Common;

namespace ZalroDex.LparConf.HVM_Screen
{
    /// <summary>
    /// HVMメニュー画面 (HVM Console)
    /// The HVM's screens as a list of MenuItem_IF; opening an enabled one shows it (ahi).
    /// </summary>
    public class HvmMenu_UC : ConfigCommonUC
    {
        /// <summary>
        /// Display names by menu ID. Every ID added to MenuItems needs an entry here, or the
        /// constructor throws KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<HvmCnfMenuID, string> MenuNames = new Dictionary<HvmCnfMenuID, string>()
        {
            { HvmCnfMenuID.BootSetting, "Boot Setting" },
            { HvmCnfMenuID.SysLog, "System Log" },
        };

        private List<MenuItem_IF> MenuItems = new List<MenuItem_IF>();
        private ListBox lbMenu;
        private Button btnOpen;

        public HvmMenu_UC()
        {
            InitializeComponent();
            MenuItems.Add(new MenuItem_IF(HvmCnfMenuID.BootSetting, true));
            MenuItems.Add(new MenuItem_IF(HvmCnfMenuID.SysLog, true));
            foreach (MenuItem_IF item in MenuItems)
            {
                lbMenu.Items.Add(MenuNames[item.MenuId]);
            }
            // The first row is preselected so Open works immediately.
            lbMenu.SelectedIndex = 0;
        }

        /// <summary>
        /// 選択中のメニューを開く
        /// </summary>
        private void OpenMenu()
        {
            // Does nothing when no row is selected or the selected item is disabled.
            if (lbMenu.SelectedIndex < 0 || !MenuItems[lbMenu.SelectedIndex].isEnable)
            {
                return;
            }
            VirtLog.OpeTrace(LogLevel.Info, "[Menu:{0}]", MenuItems[lbMenu.SelectedIndex].MenuId);
            ahi(MenuItems[lbMenu.SelectedIndex].MenuId);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenMenu();
        }

        private void InitializeComponent()
        {
            this.lbMenu = new ListBox();
            this.btnOpen = new Button();
            this.SuspendLayout();
            // 
            // lbMenu
            // 
            this.lbMenu.Location = new Point(12, 12);
            this.lbMenu.Size = new Size(240, 120);
            this.lbMenu.Name = "lbMenu";
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new Point(177, 140);
            this.btnOpen.Size = new Size(75, 25);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            // 
            // HvmMenu_UC
            // 
            this.Controls.Add(this.lbMenu);
            this.Controls.Add(this.btnOpen);
            this.Name = "HvmMenu_UC";
            this.Text = "Menu";
            this.ResumeLayout(false);
        }
    }
}
