namespace ZalroDex.Common
{
    // メッセージ文言テーブルはツリーに無いため、各定数は互いに異なるコード値のみを持つ。

    /// <summary>エラーメッセージコード</summary>
    public static class VirtErrMsg
    {
        /// <summary>
        /// Every code in this file has the form 0x500Gxxxx. The group word 0x500G selects the
        /// class: 0x5001 here, up to 0x5009 for VirtErrCode. The low word counts up from 0x1001 in
        /// declaration order. Because the high nibble is 5, no code can equal the success value 0.
        /// A new code takes the next low word of its own class, which here is 0x5001101D.
        /// </summary>
        public const uint ERROR_DMES_PROC_COMPLETED_PARAM = 0x50011001;
        public const uint ERROR_DMES_USER_CONFIRMATION_BASE = 0x50011002;
        public const uint ERROR_PROC_MIGRATION_ADD_PORT_EMPTY = 0x50011003;
        public const uint ERROR_PROC_MIGRATION_ADD_WWN_EMPTY = 0x50011004;
        public const uint ERROR_PROC_MIGRATION_CHG_PORT_EMPTY = 0x50011005;
        public const uint ERROR_PROC_MIGRATION_CHG_WWNNICKNAME_EMPTY = 0x50011006;
        public const uint ERROR_PROC_MIGRATION_DEL_PORT_EMPTY = 0x50011007;
        public const uint ERROR_PROC_MIGRATION_DEL_WWN_EMPTY = 0x50011008;
        public const uint ERROR_PROC_STONAVI_ADD_WWN_USE_OTHER_USER = 0x50011009;
        public const uint ERROR_PROC_STONAVI_BACKUP = 0x5001100A;
        public const uint ERROR_PROC_STONAVI_BACKUP_USE_OTHER_USER = 0x5001100B;
        public const uint ERROR_PROC_STONAVI_CHG_WWNNICKNAME_USE_OTHER_USER = 0x5001100C;
        public const uint ERROR_PROC_STONAVI_DEL_WWN_USE_OTHER_USER = 0x5001100D;
        public const uint ERROR_PROC_STONAVI_GETWWNINFO = 0x5001100E;
        public const uint ERROR_PROC_STONAVI_GETWWNINFO_AUTOSTS = 0x5001100F;
        public const uint ERROR_PROC_STONAVI_LOGIN = 0x50011010;
        public const uint ERROR_PROC_STONAVI_LOGINPASSWDPROTECTION = 0x50011011;
        public const uint ERROR_PROC_STONAVI_LOGOUTPASSWDPROTECTION = 0x50011012;
        public const uint ERROR_PROC_STONAVI_REMOVESCRIPTACCOUNT = 0x50011013;
        public const uint ERROR_PROC_STONAVI_SETSCRIPTACCOUNT = 0x50011014;
        public const uint WARN_PROC_CANCEL_CANCELED = 0x50011015;
        public const uint VMW_ERR_MIG_GET_SECURITY_DECODE = 0x50011016;
        public const uint VMW_ERR_MIG_SET_SECURITY_ENCODE = 0x50011017;
        public const uint VMW_ERR_FILE_CONVERT_FILE_READ = 0x50011018;
        public const uint VMW_ERR_FILE_CONVERT_VALUE_WRITE = 0x50011019;
        public const uint VMW_ERR_FILE_CONVERT_FILE_WRITE = 0x5001101A;
        public const uint VMW_WRN_VIEWER_FINISH_OUTPUT = 0x5001101B;
        public const uint VMW_ERR_VIEWER_FAILED_OUTPUT = 0x5001101C;
    }

    /// <summary>エラーリソースコード</summary>
    public static class VirtErrorResource
    {
        /// <summary>
        /// Group 0x5002, whose low words start again at 0x1001 independently of the other classes.
        /// </summary>
        public const uint CLIAdapter_CLIParamShortage = 0x50021001;
        public const uint CLIAdapter_LoginTimeout = 0x50021002;
        public const uint Debug_CLILoginAlreadyExist = 0x50021003;
    }

    /// <summary>エラーコード</summary>
    public static class VirtError
    {
        /// <summary>
        /// VirtError and VirtInformation share operation names but not positions. ERR_COM_LPAR_DUMP
        /// is 0x50031002 while INFO_LPAR_DUMP is 0x50041008. Changing only the group word does not
        /// turn an error code into its information code.
        /// </summary>
        public const uint ERR_COM_FORCERECOVERY = 0x50031001;
        public const uint ERR_COM_LPAR_DUMP = 0x50031002;
        public const uint ERR_COM_NVRAM_CLR = 0x50031003;
        public const uint ERR_COM_NVRAM_CPY = 0x50031004;
        public const uint ERR_COM_REBOOT = 0x50031005;
        public const uint ERR_COM_SAVE = 0x50031006;
        public const uint ERR_COM_SHUTDOWN = 0x50031007;
        public const uint ERR_COM_SVPDUMP = 0x50031008;
    }

    /// <summary>情報メッセージコード</summary>
    public static class VirtInformation
    {
        public const uint INFO_COM_FORCERECOVERY = 0x50041001;
        public const uint INFO_COM_NVRAM_CLR = 0x50041002;
        public const uint INFO_COM_NVRAM_CPY = 0x50041003;
        public const uint INFO_COM_REBOOT = 0x50041004;
        public const uint INFO_COM_SAVE = 0x50041005;
        public const uint INFO_COM_SHUTDOWN = 0x50041006;
        public const uint INFO_COM_SVPDUMP = 0x50041007;
        public const uint INFO_LPAR_DUMP = 0x50041008;
    }

    /// <summary>メッセージコード（障害解析）</summary>
    public static class VirtMsg
    {
        public const uint E_TS_TRBL_DEL = 0x50051001;
        public const uint E_TS_TRBL_ERR = 0x50051002;
        public const uint E_TS_TRBL_EXP = 0x50051003;
        public const uint E_TS_TRBL_STP = 0x50051004;
        public const uint I_TS_TRBL_END_SUCT = 0x50051005;
    }

    /// <summary>メッセージ番号</summary>
    public static class MsgNo
    {
        /// <summary>
        /// The LCM_MSG_* codes use the 0x1001 sequence of group 0x5006, the same group as the
        /// MsgNo_ numbers below.
        /// </summary>
        public const uint LCM_MSG_CREATE_LPAR_INFO_ERR = 0x50061001;
        public const uint LCM_MSG_CREATE_PROCESS_GROUP_ERR = 0x50061002;
        public const uint LCM_MSG_DELETE_GENERATED_LPAR_INFO_FAILED = 0x50061003;
        public const uint LCM_MSG_DELETE_PROCESS_GROUP_FAILED = 0x50061004;
        public const uint LCM_MSG_GENERATION_UNMATCHED_ERR = 0x50061005;
        public const uint LCM_MSG_GET_LPAR_INFO_ERR = 0x50061006;
        public const uint LCM_MSG_SYSTEM_CANCELED = 0x50061007;
        /// <summary>
        /// For MsgNo_ constants the low word is the decimal suffix itself. For example, 00000701
        /// gives 701 = 0x2BD, so the code is 0x500602BD. Suffixes 4097 to 4103 (0x1001 to 0x1007)
        /// would collide with the LCM_MSG_* codes above.
        /// </summary>
        public const uint MsgNo_00000001 = 0x50060001;
        public const uint MsgNo_00000640 = 0x50060280;
        public const uint MsgNo_00000650 = 0x5006028A;
        public const uint MsgNo_00000665 = 0x50060299;
        public const uint MsgNo_00000666 = 0x5006029A;
        public const uint MsgNo_00000670 = 0x5006029E;
        public const uint MsgNo_00000673 = 0x500602A1;
        public const uint MsgNo_00000675 = 0x500602A3;
        public const uint MsgNo_00000701 = 0x500602BD;
        public const uint MsgNo_00000702 = 0x500602BE;
        public const uint MsgNo_00000703 = 0x500602BF;
        public const uint MsgNo_00000704 = 0x500602C0;
        public const uint MsgNo_00000705 = 0x500602C1;
        public const uint MsgNo_00000706 = 0x500602C2;
        public const uint MsgNo_00000707 = 0x500602C3;
        public const uint MsgNo_00000714 = 0x500602CA;
        public const uint MsgNo_00000715 = 0x500602CB;
        public const uint MsgNo_00000717 = 0x500602CD;
        public const uint MsgNo_00000718 = 0x500602CE;
        public const uint MsgNo_00000721 = 0x500602D1;
        public const uint MsgNo_00000722 = 0x500602D2;
        public const uint MsgNo_00000727 = 0x500602D7;
        public const uint MsgNo_00000731 = 0x500602DB;
        public const uint MsgNo_00000732 = 0x500602DC;
        public const uint MsgNo_00000735 = 0x500602DF;
        public const uint MsgNo_00000753 = 0x500602F1;
        public const uint MsgNo_00000790 = 0x50060316;
    }

    /// <summary>エラーコード（TCPアダプタ）</summary>
    public static class eErrorCode
    {
        /// <summary>
        /// Group 0x5008. Names are in alphabetical order and values follow that order, so a name
        /// inserted mid-list breaks either the sort or the sequence.
        /// </summary>
        public const uint ADPDATAPROCERR = 0x50081001;
        public const uint ADPListenerErr = 0x50081002;
        public const uint AbnEndADP = 0x50081003;
        public const uint AbnEndAdpListener = 0x50081004;
        public const uint BadADPConfig = 0x50081005;
        public const uint CloseADP = 0x50081006;
        public const uint ErrTCPConnectNG = 0x50081007;
        public const uint ForceStopClientThreadErr = 0x50081008;
        public const uint StartADP = 0x50081009;
    }

    /// <summary>共通メッセージコード</summary>
    public static class VirtMessage
    {
        /// <summary>正常終了（MMS アダプタ等の戻り値 0）</summary>
        public const uint MSG_COMMON_SUCCESSFUL = 0x00000000;
    }

    /// <summary>エラーコード（ストレージコマンド）</summary>
    public static class VirtErrCode
    {
        /// <summary>
        /// Group 0x5009 is the highest group used, so a new code class would take 0x500A.
        /// </summary>
        public const uint ERR_STRG_CMD_REGIST_WWPN_NICKNAME_INVALID_CHAR = 0x50091001;
        public const uint ERR_STRG_CMD_REGIST_WWPN_NICKNAME_INVALID_SIZE = 0x50091002;
    }

    /// <summary>メッセージコード</summary>
    public static class MessageCode
    {
        public static class Code
        {
            /// <summary>
            /// Values follow declaration order from 0x1001 and are not derived from the digits in
            /// the name. FCM2109225000 is the seventh entry, so it is 0x50071007.
            /// </summary>
            public const uint FCM2109220003 = 0x50071001;
            public const uint FCM2109220004 = 0x50071002;
            public const uint FCM2109220038 = 0x50071003;
            public const uint FCM2109220051 = 0x50071004;
            public const uint FCM2109220052 = 0x50071005;
            public const uint FCM2109220053 = 0x50071006;
            public const uint FCM2109225000 = 0x50071007;
            public const uint FCM2109225001 = 0x50071008;
            public const uint FCM2109225002 = 0x50071009;
            public const uint FCM2109225003 = 0x5007100A;
            public const uint FCM2109225004 = 0x5007100B;
            public const uint FCM2109225005 = 0x5007100C;
            public const uint FCM2109225006 = 0x5007100D;
            public const uint FCM2109225007 = 0x5007100E;
            public const uint FCM2109225011 = 0x5007100F;
            public const uint FCM2109225012 = 0x50071010;
            public const uint FCM2109225013 = 0x50071011;
            public const uint FCM2109225014 = 0x50071012;
            public const uint FCM2109225015 = 0x50071013;
            public const uint FCM2109225016 = 0x50071014;
            public const uint FCM2109225019 = 0x50071015;
            public const uint FCM2109225020 = 0x50071016;
            public const uint FCM2109225021 = 0x50071017;
            public const uint FCM2109225022 = 0x50071018;
            public const uint FCM2109225023 = 0x50071019;
            public const uint FCM2109225024 = 0x5007101A;
            public const uint FCM2109225035 = 0x5007101B;
            public const uint FCM2109225036 = 0x5007101C;
            public const uint FCM2109225037 = 0x5007101D;
        }
    }
}
