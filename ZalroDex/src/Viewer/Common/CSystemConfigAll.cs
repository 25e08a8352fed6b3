using System;
using System.Collections.Generic;

namespace ZalroDex.Viewer.Common
{
    /// <summary>
    /// システムの全構成 (シャーシ→HVM の一覧)
    /// </summary>
    public class CSystemConfigAll
    {
        public List<CChassisData> ListChassis = new List<CChassisData>();
    }

    /// <summary>
    /// システム (システム名とノート)
    /// </summary>
    public class CSystemData
    {
        public string SystemName = "";
        public string Note = "";
    }

    /// <summary>
    /// 構成図上のオブジェクトの表示位置
    /// </summary>
    public class CPositionData
    {
        public int X;
        public int Y;
    }
}
