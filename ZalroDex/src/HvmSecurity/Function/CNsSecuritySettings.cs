/*
 * Holds the settings for one target host: an address, an ID, a protocol, a verify flag, a user
 * file name and a sorted list of user records. Setters run under a per-instance lock and store
 * null as an empty string; the address setter also stores an empty string for anything
 * VirtLib.isValidIP rejects. CompareTo orders by each field and then element by element through
 * the user list, and Equals is CompareTo returning 0. The SetHvmUser overloads edit the list in
 * place, while GetHvmUser hands out a copy of its first entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZalroDex.Common;

namespace ZalroDex.HvmSecurity.Function
{
    public class CNsSecuritySettings : ICloneable, IComparable<CNsSecuritySettings>, IEquatable<CNsSecuritySettings>
    {
        object LockPropObj = new Object();

        string hvmIP;
        string hvmID;
        string protocolSh;
        bool verifySh;
        string fileUserSh;

        List<CNsHvmUserData> lstUser;

        public string HvmIP
        {
            get
            {
                lock (LockPropObj)
                {
                    return hvmIP;
                }
            }
            set
            {
                lock (LockPropObj)
                {
                    if (!VirtLib.isValidIP(value))
                    {
                        value = "";
                    }
                    hvmIP = value;
                }
            }
        }
        public string HvmID
        {
            get
            {
                lock (LockPropObj)
                {
                    return hvmID;
                }
            }
            set
            {
                lock (LockPropObj)
                {
                    if (value == null)
                    {
                        value = "";
                    }
                    hvmID = value;
                }
            }
        }
        public string ProtocolSh
        {
            get
            {
                lock (LockPropObj)
                {
                    return protocolSh;
                }
            }
            set
            {
                lock (LockPropObj)
                {
                    if (value == null)
                    {
                        value = "";
                    }
                    protocolSh = value;
                }
            }
        }
        public bool VerifySh
        {
            get
            {
                lock (LockPropObj)
                {
                    return verifySh;
                }
            }
            set
            {
                lock (LockPropObj)
                {
                    verifySh = value;
                }
            }
        }
        public string FileUserSh
        {
            get
            {
                lock (LockPropObj)
                {
                    return fileUserSh;
                }
            }
            set
            {
                lock (LockPropObj)
                {
                    if (value == null)
                    {
                        value = "";
                    }
                    
                    fileUserSh = value;
                }
            }
        }
        /// <summary>
        /// The getter returns the live list, so callers can change it outside the lock. The setter
        /// stores the result of CloneList, or empties the current list when given null, and then
        /// sorts by CNsHvmUserData.CompareTo.
        /// </summary>
        public List<CNsHvmUserData> ListUser
        {
            get
            {
                lock (LockPropObj)
                {
                    return lstUser;
                }
            }
            set
            {
                lock (LockPropObj)
                {
                    if (value != null)
                    {
                        lstUser = value.CloneList();
                    }
                    else
                    {
                        lstUser.Clear();
                    }

                    lstUser.Sort(delegate(CNsHvmUserData x, CNsHvmUserData y)
                    {
                        return (x.CompareTo(y));
                    }
                    );
                }
            }
        }

        public CNsSecuritySettings()
        {
            hvmIP = "";
            hvmID = "";
            // Protocol defaults to "auto", and the user list starts empty.
            protocolSh = "auto";
            verifySh = false;
            fileUserSh = "";
            lstUser = new List<CNsHvmUserData>();
        }
        /// <summary>
        /// These assignments go through the property setters, so an invalid address or a null ID is
        /// stored as an empty string.
        /// </summary>
        public CNsSecuritySettings(string hvmIp, string hvmId)
        :this()
        {
            HvmIP = hvmIp;
            HvmID = hvmId;
        }

        #region ICloneable メンバ
        /// <summary>
        /// MemberwiseClone alone would leave both objects sharing one list, so the copy's list is
        /// replaced through the ListUser setter, which clones it again and sorts it. The copy still
        /// shares this object's lock object.
        /// </summary>
        public CNsSecuritySettings Clone()
        {
            CNsSecuritySettings ret = (CNsSecuritySettings)this.MemberwiseClone();

            if (this.ListUser != null)
            {
                ret.ListUser = this.ListUser.CloneList();
            }

            return (ret);
        }
        object ICloneable.Clone()
        {
            return (this.Clone());
        }
        #endregion

        #region IComparable<CNsSecuritySettings> メンバ

        /// <summary>
        /// The first field that differs decides the result. Addresses are compared through
        /// VirtLib.MakeIpZeroExtend rather than as raw strings, VerifySh orders false before true,
        /// and a shorter user list sorts first by the difference in counts.
        /// </summary>
        public int CompareTo(CNsSecuritySettings other)
        {
            if (other == null)
            {
                return 1;
            }

            // 比較
            int rc;

            rc = VirtLib.MakeIpZeroExtend(this.HvmIP).CompareTo(VirtLib.MakeIpZeroExtend(other.HvmIP));
            if (rc != 0)
            {
                return (rc);
            }

            rc = this.HvmID.CompareTo(other.HvmID);
            if (rc != 0)
            {
                return (rc);
            }

            rc = this.ProtocolSh.CompareTo(other.ProtocolSh);
            if (rc != 0)
            {
                return (rc);
            }
            rc = this.VerifySh.CompareTo(other.VerifySh);
            if (rc != 0)
            {
                return (rc);
            }

            rc = this.FileUserSh.CompareTo(other.FileUserSh);
            if (rc != 0)
            {
                return (rc);
            }

            rc = this.lstUser.Count - other.lstUser.Count;
            if (rc != 0)
            {
                return (rc);
            }
            // The lists have equal length here. A null entry sorts before a non-null one, two
            // nulls count as equal, and a non-null entry against null gives 1.
            for (int i = 0; i < this.lstUser.Count; i++)
            {
                if (this.lstUser[i] == null)
                {
                    if (other.lstUser[i] != null)
                    {
                        return (-1);
                    }
                }
                else
                {
                    rc = this.lstUser[i].CompareTo(other.lstUser[i]);
                    if (rc != 0)
                    {
                        return (rc);
                    }
                }
            }
            
            // 等しい場合は 0
            return (0);
        }
        #endregion

        #region IEquatable<CNsSecuritySettings> メンバ
        public bool Equals(CNsSecuritySettings other)
        {
            if (other == null)
            {
                return (false);
            }

            if (CompareTo(other) == (int)0)
            {
                return (true);
            }
            else
            {
                return (false);
            }
        }
        #endregion


        /// <summary>
        /// Returns a clone of the first user record for any non-empty login name, without matching
        /// the name. It returns null when the name is null or empty or the list is empty.
        /// </summary>
        public CNsHvmUserData GetHvmUser(string NaviLoginUser)
        {
            CNsHvmUserData ret = null;

            if (String.IsNullOrEmpty(NaviLoginUser))
            {
                return (ret);
            }

            if (lstUser == null ||
                lstUser.Count < 1)
            {
                return (ret);
            }

            ret = lstUser[0].Clone();

            return (ret);
        }
        /// <summary>
        /// With an empty list, adds a new record that gets a timestamp ID. Otherwise it overwrites
        /// the first record's name and password in place, keeping its ID and not re-sorting.
        /// </summary>
        public void SetHvmUser(string User, string Passwd)
        {
            if (this.lstUser.Count < 1)
            {
                CNsHvmUserData dat = new CNsHvmUserData();
                dat.UserName = User;
                dat.Password = Passwd;
                lock (LockPropObj)
                {
                    this.lstUser.Add(dat);
                }
            }
            else
            {
                this.ListUser[0].UserName = User;
                this.ListUser[0].Password = Passwd;
            }
        }
        /// <summary>
        /// Finds a record with the same user name and replaces it, in place, with a clone of dat. A
        /// new name instead appends dat itself and re-sorts with the default comparer, which uses
        /// CNsHvmUserData's ordering. Returns INVALID_PARAM only for a null dat.
        /// </summary>
        public VirtResult SetHvmUser(CNsHvmUserData dat)
        {
            VirtResult rc = VirtResult.SUCCESS;
            int i;

            if (dat == null)
            {
                return (VirtResult.INVALID_PARAM);
            }
            lock (LockPropObj)
            {
                i = this.lstUser.FindIndex(delegate(CNsHvmUserData x)
                    {
                        return (x.UserName == dat.UserName);
                    }
                );

                if (i >= 0)
                {
                    this.lstUser[i] = null;
                    this.lstUser[i] = dat.Clone();
                }
                else
                {
                    this.lstUser.Add(dat);
                    this.lstUser.Sort();
                }
            }
            return (rc);
        }
    }
}
