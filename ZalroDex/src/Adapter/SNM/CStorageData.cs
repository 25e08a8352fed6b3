/*
 * Plain data holders for a storage device's addresses, protection setting and login credentials,
 * with a list of WWN entries giving port and host group details.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZalroDex.Adapter.SNM
{
    public class CWWNInfo
    {
        public String PortName; //storage
        public String HostGroupNo; //storage
        public String HostGroupName; //storage
        public String WWNName; //Storage
        public String WWN_Nickname; //Storage
    }

    public class CStorageData
    {
        public String Name;
        public String Type;
        public String IPAddress0;
        public String IPAddress1;
        public String Protection;
        public String UserID;
        public String Password;

        /// <summary>
        /// No initializer is given, so this list stays null until assigned.
        /// </summary>
        public List<CWWNInfo> WWNInfoList;
    }
}
