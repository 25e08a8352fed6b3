/*
 * Carries one hypervisor user entry between the HVM adapter's CHvmUserList and the viewer's
 * CHvmUserListData. The entry holds No, Name, Remain and LoginValidTime as strings.
 */
namespace ZalroDex.Resource
{
    // ユーザ情報
    public class CRscHvmUserList
    {
        public string HvmIp;
        public string No;
        public string Name;
        /// <summary>
        /// Remain and LoginValidTime stay the strings received; nothing here parses them.
        /// </summary>
        public string Remain;
        public string LoginValidTime;

        /// <summary>
        /// Null input gives null; otherwise copies the four fields and stamps the HvmIP argument.
        /// </summary>
        static internal CRscHvmUserList ConvertData(string HvmIP, ZalroDex.Adapter.HVM.CHvmUserList o)
        {
            if (o == null)
            {
                return null;
            }
            else
            {
                return new CRscHvmUserList
                {
                    HvmIp = HvmIP,
                    No = o.No,
                    Name = o.Name,
                    Remain = o.Remain,
                    LoginValidTime = o.LoginValidTime,
                };
            }
        }

        /// <summary>
        /// The viewer record gets the four fields only, and HvmIp is dropped. Null gives null.
        /// </summary>
        static internal ZalroDex.Viewer.Common.CHvmUserListData ConvertData(CRscHvmUserList o)
        {
            if (o == null)
            {
                return null;
            }
            else
            {
                return new ZalroDex.Viewer.Common.CHvmUserListData
                {
                    No = o.No,
                    Name = o.Name,
                    Remain = o.Remain,
                    LoginValidTime = o.LoginValidTime,
                };
            }
        }
    }
}
