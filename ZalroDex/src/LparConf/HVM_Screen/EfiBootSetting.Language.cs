namespace ZalroDex.LparConf.HVM_Screen
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ZalroDex.HvmConf;
    using ZalroDex.Common;
    using ZalroDex.Configuration;
    using ZalroDex.LparConf;
    using ZalroDex.Viewer;
    using ZalroDex.HvmConf.Function;
    using ZalroDex.Viewer.Common;


    public partial class EfiBootSetting : ConfigCommonUC
    {
        /// <summary>
        /// Display language for the panel's texts; the explicit values 0 and 1 let a language be
        /// used directly as an index, so keep JP first and EN second.
        /// </summary>
        private enum BootSettingLng
        {
            JP = 0,
            EN = 1,
        }


        #region 列Index (Column Name->Index, set in the constructor)
        private int ClmId_BootBusNo = 0;
        private int ClmId_BootDev = 0;
        private int ClmId_BootDevNo = 0;
        private int ClmId_BootFunc = 0;
        private int ClmId_BootFuncNo = 0;
        private int ClmId_BootIndex = 0;
        private int ClmId_BootLuNo = 0;
        private int ClmId_BootName = 0;
        private int ClmId_BootNo = 0;
        private int ClmId_BootPath = 0;
        private int ClmId_BootPort = 0;
        private int ClmId_BootSegNo = 0;
        private int ClmId_BootSlot = 0;
        private int ClmId_BootStatus = 0;
        private int ClmId_BootStatusStr = 0;
        private int ClmId_BootWwn = 0;
        private int ClmId_CHAPName = 0;
        private int ClmId_CHAPReverseName = 0;
        private int ClmId_CHAPReverseSecret = 0;
        private int ClmId_CHAPSecret = 0;
        private int ClmId_CHAPType = 0;
        private int ClmId_ConnectType = 0;
        private int ClmId_DHCPBootLUN = 0;
        private int ClmId_DHCPGateway = 0;
        private int ClmId_DHCPIPAddress = 0;
        private int ClmId_DHCPSubnetMask = 0;
        private int ClmId_DHCPTargetIPAddress = 0;
        private int ClmId_DHCPTargetName = 0;
        private int ClmId_DHCPTargetPort = 0;
        private int ClmId_DataRate = 0;
        private int ClmId_EnableDHCP = 0;
        private int ClmId_EnableiSCSI = 0;
        private int ClmId_ExcBootBusNo = 0;
        private int ClmId_ExcBootDev = 0;
        private int ClmId_ExcBootDevNo = 0;
        private int ClmId_ExcBootFuncNo = 0;
        private int ClmId_ExcBootLuNo = 0;
        private int ClmId_ExcBootName = 0;
        private int ClmId_ExcBootPath = 0;
        private int ClmId_ExcBootPort = 0;
        private int ClmId_ExcBootSegNo = 0;
        private int ClmId_ExcBootSlot = 0;
        private int ClmId_ExcBootStatus = 0;
        private int ClmId_ExcBootWwn = 0;
        private int ClmId_ExcSortStatus = 0;
        private int ClmId_ForceDefault = 0;
        private int ClmId_LoginDelay = 0;
        private int ClmId_MACAddress = 0;
        private int ClmId_MultiplePortId = 0;
        private int ClmId_Persistent = 0;
        private int ClmId_Ping = 0;
        private int ClmId_PortNo = 0;
        private int ClmId_SelectDevEnable = 0;
        private int ClmId_SlotNo = 0;
        private int ClmId_SpinupDelay = 0;
        private int ClmId_TargetInfoviaDHCP = 0;
        private int ClmId_WWN = 0;
        private int ClmId_iSCSIPortNo = 0;
        private int ClmId_iSCSISegment = 0;
        private int ClmId_iSCSIStatus = 0;
        private int ClmId_iSCSIStatusStr = 0;
        private int Clmid_ExcBootNo = 0;
        #endregion

        #region 状態フラグ
        /// <summary>Set while Refresh fills the grids, so the filling is not taken for an edit.</summary>
        private bool RefreshNowFlg = false;
        /// <summary>Set while the F11 commit runs.</summary>
        private bool CommitFlg = false;
        /// <summary>Set by the input checks when a value is wrong.</summary>
        private bool ErrDataFlg = false;
        /// <summary>Set while the default parameters are being put back.</summary>
        private bool DefaultSettingFlg = false;
        /// <summary>Set while the boot order rows are being moved.</summary>
        private bool BootOrderChengeFlg = false;
        /// <summary>Set while the boot order selection is being changed by the code.</summary>
        private bool OrderSelectChengeFlg = false;
        /// <summary>Set while a cancelled LPAR switch puts the combo box back.</summary>
        private bool chancelLparChengeFlg = false;
        /// <summary>0: easy view, 1: FC detail view, 2: iSCSI detail view.</summary>
        private int viewMode = 0;
        /// <summary>Border colour of the grid rows.</summary>
        private Color myColor = Color.PaleGreen;
        /// <summary>The HVM data as last committed (or refreshed).</summary>
        private CHvmData CommitResultHvm = null;
        /// <summary>Language of the tooltips and messages.</summary>
        private BootSettingLng NowLanMode = BootSettingLng.JP;
        #endregion

        #region メッセージ (JP/EN)
        private const string SelectBootDeviceNotSetJP = "Select Boot Device が設定されていません。";
        private const string SelectBootDeviceNotSetEN = "Select Boot Device is not set.";
        private const string BootDeviceListNotSetJP = "ブートデバイスリストが設定されていません。";
        private const string BootDeviceListNotSetEN = "The boot device list is not set.";
        private const string LUErrorMsgJP = "LU の設定に誤りがあります。";
        private const string LUErrorMsgEN = "The LU setting is wrong.";
        private const string iSCSIErrorMsgjP = "iSCSI の設定に誤りがあります。";
        private const string iSCSIErrorMsgEN = "The iSCSI setting is wrong.";
        private const string USBErrorMsgJP = "USB デバイスはブートデバイスに設定できません。";
        private const string USBErrorMsgEN = "A USB device cannot be set as a boot device.";
        #endregion

    }
}
