/*
 * Stores one hypervisor login entry (ID, user name, password) for the resource layer and copies it
 * to and from the security function's CNsHvmUserData.
 */
namespace ZalroDex.Resource
{
    public class CRscNaviUserList
    {
        public string HvmIp;
        // ID
        public string ID;
        // ユーザ名
        public string Name;
        // パスワード
        public string Passwd;

        /// <summary>
        /// Null gives null. UserName maps to Name and Password to Passwd, and HvmIp comes from the
        /// argument.
        /// </summary>
        static internal CRscNaviUserList ConvertData(string HvmIP, ZalroDex.HvmSecurity.Function.CNsHvmUserData o)
        {
            if (o == null)
            {
                return null;
            }
            else
            {
                return new CRscNaviUserList
                {
                    HvmIp = HvmIP,
                    ID = o.ID,
                    Name = o.UserName,
                    Passwd = o.Password,
                };
            }
        }

        /// <summary>
        /// HvmIp is not carried into CNsHvmUserData; null gives null.
        /// </summary>
        static internal ZalroDex.HvmSecurity.Function.CNsHvmUserData ConvertData(CRscNaviUserList o)
        {
            if (o == null)
            {
                return null;
            }
            else
            {
                return new ZalroDex.HvmSecurity.Function.CNsHvmUserData
                {
                    UserName = o.Name,
                    Password = o.Passwd,
                    ID = o.ID,
                };
            }
        }
    }
}
