/*
 * Turns a hypervisor status snapshot into one row per reported status item and converts rows to
 * and from the viewer's CHvmStatusData. The list converter expands the adapter's CHvmStatus into
 * up to twelve named rows, each carrying the same system log number and time. The other two
 * converters copy a single row, and the caller supplies HvmIP when a row comes back from the
 * viewer. New rows from the snapshot start unchecked.
 */
using System;
using System.Collections.Generic;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Resource
{
    public class CRscHvmStatus
    {
        // ハイパーバイザIP
        public string HvmIP;
        // 最終システムログNo.
        public string LastSysLogNo;
        // 最終システムログ取得日時
        public string LastSysLogTime;
        // 状態項目名
        public string Name;
        // 状態の値
        public string Status;
        // 確認フラグ
        public bool IsCheck;
        // 確認日時
        public string CheckTime = "";

        /// <summary>
        /// Returns null for a null snapshot. It returns an empty list when either the last system
        /// log number or its time is null or empty, so no rows are built without both.
        /// </summary>
        static internal List<CRscHvmStatus> ConvertData(string HvmIp, ZalroDex.Adapter.HVM.CHvmStatus m)
        {
            if (m == null)
            {
                return null;
            }

            // The list is created before the log check, so the early return below hands back an
            // empty list rather than null.
            List<CRscHvmStatus> mylist = new List<CRscHvmStatus>();

            if (String.IsNullOrEmpty(m.LastSysLogNo) || String.IsNullOrEmpty(m.LastSysLogTime))
            {
                return mylist;
            }

            // Each value of cnt from 0 to 11 picks one fixed status property and its display name.
            // A null or empty property skips its row through continue, so the Add below never runs
            // for it. Row order is fixed: with only BMC and NTP set, the list is BMC then NTP.
            for(int cnt = 0; cnt < 12; cnt ++)
            {
                CRscHvmStatus nstatus = new CRscHvmStatus();
                nstatus.HvmIP = HvmIp;
                nstatus.LastSysLogNo = m.LastSysLogNo;
                nstatus.LastSysLogTime = m.LastSysLogTime;
                // New rows are always unchecked with an empty check time, whatever the snapshot
                // holds.
                nstatus.IsCheck = false;
                nstatus.CheckTime = "";

                // cnt 0 and cnt 10 read different shortage properties, CodLicShort and
                // CoDLiceShortageCore, and give separate rows.
                if (cnt == 0)
                {
                    if (String.IsNullOrEmpty(m.CodLicShort))
                    {
                        continue;
                    }
                    nstatus.Name = "CoD License Shortage";
                    nstatus.Status = m.CodLicShort;
                }
                else if(cnt == 1)
                {
                    if (String.IsNullOrEmpty(m.CodAveCoreShort))
                    {
                        continue;
                    }
                    nstatus.Name = "CoD Available Cores Shortage";
                    nstatus.Status = m.CodAveCoreShort;
                }
                else if(cnt == 2)
                {
                    if (String.IsNullOrEmpty(m.ErrorEvtDetect))
                    {
                        continue;
                    }
                    nstatus.Name = "Error Event Detected";
                    nstatus.Status = m.ErrorEvtDetect;
                }
                else if(cnt == 3)
                {
                    if (String.IsNullOrEmpty(m.SVPAccess))
                    {
                        continue;
                    }
                    nstatus.Name = "SVPAccess";
                    nstatus.Status = m.SVPAccess;
                }
                else if (cnt == 4)
                {
                    if (String.IsNullOrEmpty(m.BSMAccess))
                    {
                        continue;
                    }
                    nstatus.Name = "BSMAccess";
                    nstatus.Status = m.BSMAccess;
                }
                else if (cnt == 5)
                {
                    if (String.IsNullOrEmpty(m.HAMonitor))
                    {
                        continue;
                    }
                    nstatus.Name = "HAMonitor";
                    nstatus.Status = m.HAMonitor;
                }
                else if (cnt == 6)
                {
                    if (String.IsNullOrEmpty(m.BMC))
                    {
                        continue;
                    }
                    nstatus.Name = "BMC";
                    nstatus.Status = m.BMC;
                }
                else if (cnt == 7)
                {
                    if (String.IsNullOrEmpty(m.InternalPathConnect))
                    {
                        continue;
                    }
                    nstatus.Name = "InternalPathConnect";
                    nstatus.Status = m.InternalPathConnect;
                }
                else if (cnt == 8)
                {
                    if (String.IsNullOrEmpty(m.InternalPathLink))
                    {
                        continue;
                    }
                    nstatus.Name = "InternalPathLink";
                    nstatus.Status = m.InternalPathLink;
                }
                else if (cnt == 9)
                {
                    if (String.IsNullOrEmpty(m.InternalPathPort))
                    {
                        continue;
                    }
                    nstatus.Name = "InternalPathPort";
                    nstatus.Status = m.InternalPathPort;
                }
                else if (cnt == 10)
                {
                    if (String.IsNullOrEmpty(m.CoDLiceShortageCore))
                    {
                        continue;
                    }
                    nstatus.Name = "CoDLiceShortageCore";
                    nstatus.Status = m.CoDLiceShortageCore;
                }
                else if (cnt == 11)
                {
                    if (String.IsNullOrEmpty(m.NTP))
                    {
                        continue;
                    }
                    nstatus.Name = "NTP";
                    nstatus.Status = m.NTP;
                }

                // Reached only when the branch for cnt has set Name and Status.
                mylist.Add(nstatus);
            }

            return mylist;
        }

        /// <summary>
        /// Null gives null. HvmIP is not part of the viewer record, so it is lost on this side.
        /// </summary>
        static internal CHvmStatusData ConvertData(CRscHvmStatus s)
        {
            if (s == null)
            {
                return null;
            }
            else
            {
                return new CHvmStatusData
                {
                    LastSysLogNo = s.LastSysLogNo,
                    LastSysLogTime = s.LastSysLogTime,
                    Name = s.Name,
                    Status = s.Status,
                    IsCheck = s.IsCheck,
                    CheckTime = s.CheckTime,
                };
            }
        }

        /// <summary>
        /// Rebuilds a row from viewer data and takes HvmIP from the argument, since the viewer
        /// record lacks it. IsCheck and CheckTime keep the viewer's values.
        /// </summary>
        static internal CRscHvmStatus ConvertData(string HvmIp, CHvmStatusData s)
        {
            if (s == null)
            {
                return null;
            }
            else
            {
                return new CRscHvmStatus
                {
                    HvmIP = HvmIp,
                    LastSysLogNo = s.LastSysLogNo,
                    LastSysLogTime = s.LastSysLogTime,
                    Name = s.Name,
                    Status = s.Status,
                    IsCheck = s.IsCheck,
                    CheckTime = s.CheckTime,
                };
            }
        }
    }
}
