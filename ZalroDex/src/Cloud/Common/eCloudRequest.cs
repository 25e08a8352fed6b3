namespace ZalroDex.Cloud.Common
{
    /// <summary>
    /// クラウド要求種別 (VirtCloudFunction.ChgCloudRequest_DtoG に渡す値)
    /// 0-8 は ChgCloudRequest_DtoG の表にある要求。表にない値は数値のまま表示される。
    /// </summary>
    public static class eCloudRequest
    {
        public const int HBAzanEmergenySwitchover = 9;     // HBA残 緊急切替
        public const int OnlineNextHBADataCreate = 10;     // オンライン 次HBAデータ作成
    }
}
