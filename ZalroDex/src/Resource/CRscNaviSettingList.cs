/*
 * Keeps the SH connection settings for one hypervisor and copies them to and from the security
 * function's CNsSecuritySettings.
 */
namespace ZalroDex.Resource
{
    public class CRscNaviSettingList
    {
        public string HvmIp;
        public string HvmId;
        // SH設定
        public string ProtocolSh;          // SH通信手段
        public bool VerifySh;             // 公開鍵、host鍵チェック
        public string FileUserSh;          // knownhostsファイル保存ユーザ

        /// <summary>
        /// Null gives null. HvmIp comes from the argument, not from the settings object, while
        /// HvmId comes from o.HvmID.
        /// </summary>
        static internal CRscNaviSettingList ConvertData(string HvmIP, ZalroDex.HvmSecurity.Function.CNsSecuritySettings o)
        {
            if (o == null)
            {
                return null;
            }
            else
            {
                return new CRscNaviSettingList
                {
                    HvmIp = HvmIP,
                    HvmId = o.HvmID,
                    ProtocolSh = o.ProtocolSh,
                    VerifySh = o.VerifySh,
                    FileUserSh = o.FileUserSh,
                };
            }
        }

        /// <summary>
        /// Unlike most converters here, this one carries HvmIp back out as HvmIP on the settings
        /// object, so the round trip keeps all five fields.
        /// </summary>
        static internal ZalroDex.HvmSecurity.Function.CNsSecuritySettings ConvertData(CRscNaviSettingList o)
        {
            if (o == null)
            {
                return null;
            }
            else
            {
                return new ZalroDex.HvmSecurity.Function.CNsSecuritySettings
                {
                    HvmIP = o.HvmIp,
                    HvmID = o.HvmId,
                    ProtocolSh = o.ProtocolSh,
                    VerifySh = o.VerifySh,
                    FileUserSh = o.FileUserSh,
                };
            }
        }
    }
}
