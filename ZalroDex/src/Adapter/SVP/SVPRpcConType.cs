using System;

namespace ZalroDex.Adapter.SVP
{
    /// <summary>
    /// SVP XML-RPC 要求ヘッダの接続種別 (SVPXmlRpc.ConType → header.connectionType)
    /// </summary>
    public static class SVPRpcConType
    {
        /// <summary>ヘッダに接続種別を載せる接続 (リモートKVMのSSO)</summary>
        public const Int32 header = 1;
    }
}
