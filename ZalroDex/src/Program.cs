using System;
using System.Windows.Forms;
using ZalroDex.Common;
using ZalroDex.Resource;
using ZalroDex.Planning.UserForm;

namespace ZalroDex
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // VirtLog drops every trace until logging is on; LoggingStart must run first.
            VirtLog.IsLogging = true;
            VirtLog.LoggingStart();

            CResource.GetInstance.LoadOptionData();
            CResource.GetInstance.LoadData();
            CResource.GetInstance.StartService();
            CResource.GetInstance.StartCloudService();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
