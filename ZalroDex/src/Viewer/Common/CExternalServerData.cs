/*
 * Holds one external server's display settings, filled by copying them from the resource layer's
 * external server record.
 */
using System;
using System.Collections.Generic;

using ZalroDex.Resource;

namespace ZalroDex.Viewer.Common
{
    /// <summary>
    /// 外部サーバ情報 (画面表示用)
    /// </summary>
    public class CExternalServerData
    {
        public string ID;
        public string Name;
        public string IpAddr;
        public string HostName;
        public string SubMask;
        public string OSType;
        public string ServerType;
        public string LoginName;
        public string LoginPassword;
        public bool AutoAdd;

        /// <summary>
        /// リソースの外部サーバ情報から作る
        /// </summary>
        internal void ConvFromRsc(CRscExtServer Ext)
        {
            // Each field is copied directly from the record, so Ext must not be null. Later
            // changes to this object do not alter the record's fields.
            ID = Ext.ID;
            Name = Ext.Name;
            IpAddr = Ext.IpAddr;
            HostName = Ext.HostName;
            SubMask = Ext.SubMask;
            OSType = Ext.OSType;
            ServerType = Ext.ServerType;
            LoginName = Ext.LoginName;
            LoginPassword = Ext.LoginPassword;
            AutoAdd = Ext.AutoAdd;
        }
    }
}
