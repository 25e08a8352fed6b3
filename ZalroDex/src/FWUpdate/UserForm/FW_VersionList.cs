using System;
using System.Windows.Forms;

namespace ZalroDex.FWUpdate.UserForm
{
    /// <summary>
    /// F/Wバージョン一覧ウィンドウ
    /// The F/W Update tab keeps a reference to it (tabFWUpdateWindowInfomation); other grids use
    /// its IP address sort key.
    /// </summary>
    public class FW_VersionList : Form
    {
        public FW_VersionList()
        {
            this.Text = FW_VersionList_Strings.WINTITLE_FWUVERLIST;
        }

        /// <summary>
        /// IPアドレスをソート用文字列に変換する: each part of a dotted IPv4 address is padded to
        /// three digits ("192.168.0.5" gives "192.168.000.005"), so the text sorts in address
        /// order. Any other text is returned as it is.
        /// </summary>
        public static string ChangeIPforSort(string IpAddr)
        {
            if (string.IsNullOrEmpty(IpAddr))
            {
                return "";
            }
            string[] parts = IpAddr.Split('.');
            if (parts.Length != 4)
            {
                return IpAddr;
            }
            for (int i = 0; i < parts.Length; i++)
            {
                int num;
                if (!int.TryParse(parts[i], out num))
                {
                    return IpAddr;
                }
                parts[i] = num.ToString("000");
            }
            return string.Join(".", parts);
        }
    }
}
