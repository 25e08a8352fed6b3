/*
 * Holds one user record with an ID, a name and a password string, and its setters store null as an
 * empty string under a per-instance lock. Records order by name, then password, then ID, and
 * Equals is true exactly when that comparison gives 0.
 */
using System;

using ZalroDex.Common;

namespace ZalroDex.HvmSecurity.Function
{
    public class CNsHvmUserData : ICloneable, IComparable, IComparable<CNsHvmUserData>, IEquatable<CNsHvmUserData>
    {
        object LockPropObj = new Object();
        
        string id;
        string name;
        string passwdEn;

        public string ID
        {
            get
            {
                lock (LockPropObj)
                {
                    return id;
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
                    id = value;
                }
            }
        }
        public string UserName
        {
            get
            {
                lock (LockPropObj)
                {
                    return name;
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
                    name = value;
                }
            }
        }
        public string Password
        {
            get
            {
                lock (LockPropObj)
                {
                    return (passwdEn);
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
                    passwdEn = value;
                }
            }
        }

        public CNsHvmUserData()
        {
            // The default ID is the local creation time as yyyyMMddHHmmssfff, so records made
            // within the same millisecond share an ID.
            id = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            name = "";
            passwdEn = "";
        }
 
        #region ICloneable メンバ
        /// <summary>
        /// Makes a shallow copy; the strings are immutable, and the clone shares the original's
        /// lock object because MemberwiseClone copies that reference too.
        /// </summary>
        public CNsHvmUserData Clone()
        {
            CNsHvmUserData ret = (CNsHvmUserData)this.MemberwiseClone();

            return (ret);
        }
        object ICloneable.Clone()
        {
            return (this.Clone());
        }
        #endregion

        #region IComparable<CNsHvmUserData> メンバ

        /// <summary>
        /// An argument that is not a CNsHvmUserData becomes null and so gives 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            return (CompareTo(obj as CNsHvmUserData));
        }
        /// <summary>
        /// Each key uses culture-sensitive string comparison, and a null other sorts before this
        /// record.
        /// </summary>
        public int CompareTo(CNsHvmUserData other)
        {
            if (other == null)
            {
                return 1;
            }

            // 比較
            int rc;

            rc = this.name.CompareTo(other.name);
            if (rc != 0)
            {
                return (rc);
            }
            rc = this.Password.CompareTo(other.Password);
            if (rc != 0)
            {
                return (rc);
            }
            rc = this.ID.CompareTo(other.ID);
            if (rc != 0)
            {
                return (rc);
            }

            // 等しい場合は 0
            return (0);
        }
        #endregion

        #region IEquatable<CNsHvmUserData> メンバ
        /// <summary>
        /// Because equality follows CompareTo, records that differ only by ID are not equal.
        /// </summary>
        public bool Equals(CNsHvmUserData other)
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
    }
}
