/*
 * Fills the auto-fitting combo box with system names fetched from VirtViewerFunction, puts "All
 * configuration" once at the very end, and keeps the user's earlier choice if it is still listed.
 * UpdateSystemList must be called to load or reload the items; opening the drop-down just uses the
 * base widening.
 */
#region using
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZalroDex.Viewer.Function;
#endregion

namespace ZalroDex.Common
{
    class ComboBoxSystemSelect : ComboBoxAutoFit
    {
        //==========================================================
        private VirtViewerFunction VFnc = new VirtViewerFunction();

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ComboBoxSystemSelect()
        {
        }
        #endregion
        #region パブリック メソッド  
        /// <summary>
        /// システム一覧更新
        /// </summary>
        public void UpdateSystemList() {
            try {

                const string allSystem = "All configuration"; //全システム
                // Saved before Items.Clear so the selection can be restored afterwards.
                string currentSelectSystemName = this.Text;
                VirtResult result;

                System.Collections.Generic.List<Viewer.Common.CSystemData> system_list;
                result = VFnc.GetSystemList(out system_list);
                if (result.isError())
                {
                    VirtLog.UimTrace(LogLevel.Error, "Error GetSystemList:" + result.ToString());
                }

                this.Items.Clear();
                foreach (Viewer.Common.CSystemData sysData in system_list)
                {
                  Console.WriteLine(sysData.SystemName);
                    // Skipped here so this entry appears only once, at the end of the list.
                    if (sysData.SystemName == allSystem)
                    {
                        continue;
                    }
                    this.Items.Add(sysData.SystemName);
                }

                //最後に"All configuration"を入れる
                this.Items.Add(allSystem);

                //選択位置を復元する
                if (this.Items.IndexOf(currentSelectSystemName) == -1)
                {
                    // Falls back to "All configuration" when the earlier name is no longer listed,
                    // e.g. a removed system or an empty starting text.
                    this.Text = allSystem;
                }
                else
                {
                    this.Text = currentSelectSystemName;
                }

            } catch (Exception ex) {
                // Any exception is logged and not rethrown, so the list keeps whatever items were
                // added before the failure.
                VirtLog.ExceptionTrace(ex, "");
            }
        }
        #endregion

        #region 抜け落ち
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
        }
        #endregion
    }
}
