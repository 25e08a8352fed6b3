using System;
using System.Collections.Generic;

using ZalroDex.Common;

namespace ZalroDex.Viewer.Common
{
    /// <summary>
    /// シャーシ情報 (画面表示用)
    /// </summary>
    public class CChassisData
    {
        // オブジェクトID
        public string ID;
        // シャーシID
        public string ChassisID;
        // シャーシ名
        public string Name;
        // シャーシシリアル番号
        public string SerialNo;
        // シャーシ種別
        public VirtComConst.Chassietype Type;
        // 最大ブレード数
        public int MaxBladeCnt;
        // SVP IPアドレス
        public string SvpIP;
        // SVP ユーザID
        public string SvpUserId;
        // SVP パスワード(暗号化)
        public string SvpPasswd;
        // 所属HVM
        public List<CHvmData> ListHvm = new List<CHvmData>();
    }
}
