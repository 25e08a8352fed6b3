using System;
using System.Drawing;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.HvmConf.Function;

namespace ZalroDex.Configuration.SetUpHvm.UC
{
    /// <summary>
    /// Initial Setup の各ページの共通部分
    /// A page of FormSetUpHvmMain over the set-up data (CStartupData): PreCanClose takes the
    /// page's input into the data, PostCanClose runs the page's step against the SVP (a failed
    /// step shows its message and keeps the page).
    /// </summary>
    public class SU_StepBase_UC : UserControl, IStartUpUC
    {
        protected CStartupData Data;
        protected int MenuNo;
        protected string FunctionName;
        protected string Explanation;
        private int NextTop = 12;

        public SU_StepBase_UC(string FunctionName, string Explanation)
        {
            this.FunctionName = FunctionName;
            this.Explanation = Explanation;
            this.Name = GetType().Name;
        }

        #region IStartUpUC
        public string GetExplanation()
        {
            return Explanation;
        }

        public string GetFunctionName()
        {
            return MenuNo + " : " + FunctionName;
        }

        public void SetMenuNo(int Num)
        {
            MenuNo = Num;
        }

        public virtual void RefreshData(CStartupData input)
        {
            Data = input;
        }

        public virtual bool PreCanClose()
        {
            return true;
        }

        public virtual bool PostCanClose()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// 項目名付きのテキストボックスを追加
        /// </summary>
        protected TextBox AddTextBox(string Name, string Caption)
        {
            Label lbl = new Label();
            lbl.Text = Caption;
            lbl.Location = new Point(12, NextTop + 3);
            lbl.Size = new Size(160, 16);
            TextBox txt = new TextBox();
            txt.Name = Name;
            txt.Location = new Point(180, NextTop);
            txt.Size = new Size(200, 20);
            this.Controls.Add(lbl);
            this.Controls.Add(txt);
            NextTop += 26;
            return txt;
        }

        /// <summary>
        /// SVPの設定機能 (easy timeout = 10sec, as Easy Start)
        /// </summary>
        protected ChassisConfFunction NewChassisConf()
        {
            return new ChassisConfFunction(Data.SvpIp, Data.SvpUser, Data.SvpPass, 10);
        }

        /// <summary>
        /// ステップの結果: a failure shows its message.
        /// </summary>
        protected bool CheckResult(VirtErrInfo err)
        {
            VirtLog.OpeTrace(LogLevel.Info, "[{0}] {1} Result={2}", FunctionName, Data.GetDevinfo(CStartupData.DevInfoType.CBH), err.GetMsgWithEC());
            if (err.isSuccess())
            {
                return true;
            }
            FormMessage.ShowDialog(this, FunctionName, err);
            return false;
        }
    }
}
