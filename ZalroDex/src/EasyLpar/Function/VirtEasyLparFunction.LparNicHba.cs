/*
 * Pushes an edited LPAR layout to an HVM by comparing a desired model (the Apply side) with the
 * current configuration model (the Conf side). For each difference it issues HVM shell commands
 * through HVMAdapter: virtual NIC slots and their VLAN, promiscuous and TxRate settings, NIC MAC
 * addresses, system NIC packet filters, logical HBA (VFC) assignments and the virtual COM setting.
 * Each method builds its own adapter with the configured timeout, source IP, stop request and
 * per-HVM secure settings, and skips entries whose SchMod is "D". After each successful command
 * the matching Conf object is updated, so Conf keeps mirroring what the HVM was told even if a
 * later command fails. A failing command returns at once and leaves earlier commands in effect; an
 * exception is logged and returned as VirtResult.EXCEPTION.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalroDex.Common;
using ZalroDex.Resource;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;
using ZalroDex.HvmConf.Function;
using ZalroDex.Adapter.HVM;
using System.Windows.Forms;
namespace ZalroDex.EasyLpar.Function
{
    /// <summary>
    /// EasyLpar構築処理
    /// </summary>
    public partial class VirtEasyLparFunction
    {
        /// <summary>
        /// LPARのNIC装着
        /// </summary>
        /// <param name="HVM_IP"></param>
        /// <param name="ApplyLpar"></param>
        /// <param name="ConfLpar"></param>
        /// <param name="ConfHvm"></param>
        /// <param name="ErrMsg"></param>
        /// <param name="StopReq"></param>
        /// <returns></returns>
        private VirtResult SetLparNic(string HVM_IP, CLparData ApplyLpar, CLparData ConfLpar, CHvmData ConfHvm, out string ErrMsg, VirtStopReq StopReq)
        {
            //↓RAMPにて取得したLPARがLPAR単位のため
            VirtResult result = VirtResult.SUCCESS;
            ErrMsg = "";
            string buf = null;
            // One slot per possible virtual NIC number, sized by the HVM's VIR_NIC maximum. "*"
            // marks an empty slot, and each Apply NIC writes its segment ID into the slot at its
            // VNicNum. The finished array is the full assignment sent in the allocation command.
            string[] VNic_List = new string[ConfHvm.GetMaxVal("VIR_NIC")];
            int i;
            for (i = 0; i < VNic_List.Length; i++)
            {
                VNic_List[i] = "*";
            }
            // VNIC numbers of NICs that are new on the Apply side. Each of them is first freed
            // with an unassign entry before the full assignment is sent.
            List<string> Change_VNicNo = new List<string>();
            // Pending per-NIC setting rows, each holding NIC ID, VNicNum and SegID followed by the
            // new value. They are sent only after the slot assignment, and the ID is used
            // afterwards to update the matching Conf NIC.
            List<string[]> _VLanOptions = new List<string[]>();
            List<string[]> _VNICPrmOptions = new List<string[]>();
            List<string[]> _VM_MacAddrOptions = new List<string[]>();
            List<string[]> _VM_VNicTXRATEOptions = new List<string[]>();
            // Set true when a Conf NIC still has a counterpart on the Apply side; Conf NICs left
            // false are dropped from ConfLpar.
            bool Del_Flg = false;
            HVMAdapter AdpHvm = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
            AdpHvm.StopReq = StopReq;
            AdpHvm.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HVM_IP));
            bool NeedAllocCmd;
            bool VNicUpdate;
            try
            {
                // Detects a Conf NIC, other than a "D" one, whose ID is absent from ApplyLpar,
                // that is, a NIC removed by the edit. The flag is set per NIC and cleared on a
                // match, so the break keeps it true only when such a NIC is found. If every Conf
                // NIC matches, it ends false.
                NeedAllocCmd = false;
                foreach (CLogNicPortData tmp_AL in ConfLpar.ListLNic)
                {
                    // Conf NICs marked "D" never count as removed.
                    if (tmp_AL.SchMod == "D")
                    {
                        continue;
                    }
                    NeedAllocCmd = true;
                    foreach (CLogNicPortData tmp_AL2 in ApplyLpar.ListLNic)
                    {
                        if (tmp_AL.ID == tmp_AL2.ID)
                        {
                            NeedAllocCmd = false;
                            break;
                        }
                    }
                    if (NeedAllocCmd)
                    {
                        //1つでも追加or削除ならばallocを発行しなければならない
                        break;
                    }
                }

                // VNicUpdate becomes true when an Apply NIC is new or its VNicNum differs from its
                // Conf copy. Together with NeedAllocCmd it decides whether the slot commands are
                // sent.
                VNicUpdate = false;
                foreach (CLogNicPortData tmp_AL in ApplyLpar.ListLNic)
                {
                    // Each change flag starts true and is cleared only when the Conf NIC with the
                    // same ID holds an equal value. For a new NIC they stay true but are not used,
                    // since the isNew branch decides instead.
                    bool isNew = true;
                    Boolean Vlanchg = true;
                    Boolean Promichg = true;
                    Boolean Pcpchg = true;
                    Boolean TxRatechg = true;

                    //EasyLparでの装着NIC情報を取得
                    if (tmp_AL.SchMod == "D")
                    {
                        continue;
                    }
                    // Apply and Conf NICs are paired only by ID, never by position or VNicNum.
                    foreach (CLogNicPortData tmp_AL2 in ConfLpar.ListLNic)
                    {
                        if (tmp_AL.ID == tmp_AL2.ID)
                        {
                            isNew = false;
                            //VNIC、VLAN、プロミスキャス情報一致チェックは機能追加仕様書21章リストビュー、LPARata作る画面で行う。

                            if (tmp_AL2.VNicNum != tmp_AL.VNicNum)
                            {
                                // A renumbered NIC still has its settings compared, but this also
                                // forces the slot commands below.
                                VNicUpdate = true;
                            }

                            // VLAN counts as unchanged only when both the mode and the ID list are
                            // equal as strings.
                            if (tmp_AL2.VLanMode == tmp_AL.VLanMode && tmp_AL2.VLanIDs == tmp_AL.VLanIDs)
                            {
                                Vlanchg = false;
                            }

                            if (tmp_AL2.Promiscuous == tmp_AL.Promiscuous)
                            {
                                Promichg = false;
                            }

                            if (tmp_AL2.Pcp == tmp_AL.Pcp)
                            {
                                Pcpchg = false;
                            }

                            if (tmp_AL2.TxRate == tmp_AL.TxRate)
                            {
                                TxRatechg = false;
                            }

                            break;
                        }
                    }

                    // Parse throws on a non-numeric VNicNum, and the index throws beyond the
                    // VIR_NIC maximum. Both end in the catch with EXCEPTION before any command has
                    // been sent. Example: VIR_NIC 4 and one NIC with VNicNum "2" and SegID "S"
                    // leave the array as *, *, S, *.
                    VNic_List[System.Int32.Parse(tmp_AL.VNicNum)] = tmp_AL.SegID;
                    // A new NIC queues a value only when it differs, case-insensitively, from
                    // VLanMode "OFF", Promiscuous "Through", Pcp "0" or TxRate "10000"; a TxRate
                    // of "*" is also not queued. An existing NIC queues every changed value,
                    // including a change back to one of these.
                    if (isNew)
                    {
                        //VLAN情報登録用
                        VNicUpdate = true;

                        if (!String.IsNullOrEmpty(tmp_AL.VLanMode))
                        {
                            if (String.Compare(tmp_AL.VLanMode, "OFF", true) != 0)
                            {
                                _VLanOptions.Add(new string[] { tmp_AL.ID, tmp_AL.VNicNum, tmp_AL.SegID, tmp_AL.VLanMode, tmp_AL.VLanIDs });
                            }
                        }
                        //プロミスキャス情報登録用
                        if (!String.IsNullOrEmpty(tmp_AL.Promiscuous))
                        {
                            if (String.Compare(tmp_AL.Promiscuous, "Through", true) != 0)
                            {
                                _VNICPrmOptions.Add(new string[] { tmp_AL.ID, tmp_AL.VNicNum, tmp_AL.SegID, tmp_AL.Promiscuous });
                            }
                        }
                        //Pcp情報登録用
                        if (!String.IsNullOrEmpty(tmp_AL.Pcp))
                        {
                            if (String.Compare(tmp_AL.Pcp, "0", true) != 0)
                            {
                                _VM_MacAddrOptions.Add(new string[] { tmp_AL.ID, tmp_AL.VNicNum, tmp_AL.SegID, tmp_AL.Pcp });
                            }
                        }
                        //TxRate情報登録用
                        if (!String.IsNullOrEmpty(tmp_AL.TxRate))
                        {
                            if (String.Compare(tmp_AL.TxRate, "10000", true) != 0 && !tmp_AL.TxRate.Equals("*"))
                            {
                                _VM_VNicTXRATEOptions.Add(new string[] { tmp_AL.ID, tmp_AL.VNicNum, tmp_AL.SegID, tmp_AL.TxRate });
                            }
                        }
                        // Only new NICs are freed first. A NIC whose VNicNum merely changed is
                        // moved by the full assignment alone, because its old slot is already "*"
                        // in VNic_List.
                        Change_VNicNo.Add(tmp_AL.VNicNum);
                    }
                    else
                    {
                        if (Vlanchg)
                        {
                            //VLAN情報登録用
                            _VLanOptions.Add(new string[] { tmp_AL.ID, tmp_AL.VNicNum, tmp_AL.SegID, tmp_AL.VLanMode, tmp_AL.VLanIDs });
                        }
                        if (Promichg)
                        {
                            //プロミスキャス情報登録用
                            _VNICPrmOptions.Add(new string[] { tmp_AL.ID, tmp_AL.VNicNum, tmp_AL.SegID, tmp_AL.Promiscuous });
                        }
                        if (Pcpchg)
                        {
                            //Pcp情報登録用
                            _VM_MacAddrOptions.Add(new string[] { tmp_AL.ID, tmp_AL.VNicNum, tmp_AL.SegID, tmp_AL.Pcp });
                        }
                        if (TxRatechg)
                        {
                            //TxRate情報登録用
                            _VM_VNicTXRATEOptions.Add(new string[] { tmp_AL.ID, tmp_AL.VNicNum, tmp_AL.SegID, tmp_AL.TxRate });
                        }
                    }
                }

                // Slot commands are sent only when a NIC was removed, added or renumbered;
                // otherwise only the queued setting commands further down run.
                if (NeedAllocCmd || VNicUpdate)
                {
                    // VNicのUnAlocCmd発行
                    buf = "";
                    // Example: new NICs at numbers 1 and 3 build "vnicno=1,* vnicno=3,* ".
                    foreach (string vl in Change_VNicNo)
                    {
                        buf += "vnicno=" + vl + ",* ";
                    }

                    // With no new NICs the string stays empty and the unassign command is skipped.
                    if (!string.IsNullOrEmpty(buf))
                    {
                        // All new slots are freed in one command. On failure ErrMsg holds the
                        // adapter's message and ConfLpar has not been changed yet.
                        result = AdpHvm.SetLparVnic(HVM_IP, CResource.option.HvmShSrcIp, ApplyLpar.LparNo, buf, out ErrMsg);
                        if (result != VirtResult.SUCCESS)
                        {
                            ErrTrace(VirtLog._FncLine(), "The LPAR VNIC UnAlloc failed. Status:" + result);
                            return result;
                        }
                    }

                    buf = "";
                    // Lists every slot, empty ones included, so the slots of removed NICs are
                    // cleared in the same command. Example with VIR_NIC 3 and one NIC "S" at
                    // number 1: "vnicno=0,* vnicno=1,S vnicno=2,* ".
                    for (i = 0; i < VNic_List.Count(); i++)
                    {
                        buf += "vnicno=" + i + "," + VNic_List[i] + " ";
                    }

                    // VNicのAlocCmd発行
                    result = AdpHvm.SetLparVnic(HVM_IP, CResource.option.HvmShSrcIp, ApplyLpar.LparNo, buf, out ErrMsg);
                    if (result != VirtResult.SUCCESS)
                    {
                        ErrTrace(VirtLog._FncLine(), "The LPAR VNIC change failed. Status:" + result);
                        return result;
                    }

                    //EasyLparで削除した場合の処理
                    for (i = ConfLpar.ListLNic.Count - 1; i >= 0; i--)
                    {
                        // Walking ConfLpar.ListLNic backwards lets Remove drop entries without
                        // shifting the ones not yet visited. Conf NICs marked "D" are kept, and
                        // every other Conf NIC whose ID no longer appears in ApplyLpar is removed
                        // to match the assignment just sent.
                        Del_Flg = false;
                        if (ConfLpar.ListLNic[i].SchMod == "D")
                        {
                            continue;
                        }
                        foreach (CLogNicPortData tmp_AL in ApplyLpar.ListLNic)
                        {
                            if (tmp_AL.ID == ConfLpar.ListLNic[i].ID)
                            {
                                Del_Flg = true;
                                break;
                            }
                        }
                        if (!Del_Flg)
                        {
                            ConfLpar.ListLNic.Remove(ConfLpar.ListLNic[i]);
                        }
                    }

                    //EasyLparでの装着NIC情報を取得
                    foreach (CLogNicPortData TmpAL in ApplyLpar.ListLNic)
                    {
                        // Here isNew means the opposite of its name: it becomes true when a Conf
                        // NIC with the same ID exists, and that NIC takes the Apply segment ID.
                        // When none exists, the Apply NIC is cloned onto the end of
                        // ConfLpar.ListLNic.
                        Boolean isNew = false;

                        //EasyLparでの装着NIC情報を取得
                        if (TmpAL.SchMod == "D")
                        {
                            continue;
                        }
                        foreach (CLogNicPortData TmpAL2 in ConfLpar.ListLNic)
                        {
                            if (TmpAL.ID != TmpAL2.ID)
                            {
                                continue;
                            }
                            else
                            {
                                // An existing NIC may have moved to another segment, so only SegID
                                // is refreshed here; its other fields are updated by the setting
                                // commands below.
                                TmpAL2.SegID = TmpAL.SegID;
                                isNew = true;
                                break;
                            }
                        }
                        if (isNew == false)
                        {
                            //シミュレート元LPARを処理する時にシミュレート先LPARのListLNicに反映する
                            //ListLNicにnewListLNicの新規情報を追加
                            ConfLpar.ListLNic.Insert(ConfLpar.ListLNic.Count, TmpAL.Clone());
                            // The appended Conf entry takes VLAN mode, MAC, promiscuous, Pcp and
                            // TxRate from the HVM's logical NIC list for this LPAR number and
                            // VNicNum. It therefore holds what the HVM assigned, not the requested
                            // values, and VLanIDs is reset to "*". The queued setting commands
                            // below then overwrite the fields they change, and the list is read
                            // again for each new NIC.
                            VirtHvmConfFunction AdpHvmConf = new VirtHvmConfFunction();
                            //ListLNicの設定値のNeedAllocCmdがfalseならば、BIOSの値格納
                            List<CLogNicInfoData> TmpData;
                            VirtErrInfo errors_HVMLogNic;
                            AdpHvmConf.GetLogNicInfoList(ConfHvm.HvmIP, out TmpData, out errors_HVMLogNic);
                            // Find returns null when the HVM list has no entry for this LPAR and
                            // VNicNum; the field reads below would then throw and end in the
                            // catch.
                            CLogNicInfoData vLogNic = TmpData.Find(x => x.LparNo == ConfLpar.LparNo && x.VNicNum == TmpAL.VNicNum);
                            ConfLpar.ListLNic[ConfLpar.ListLNic.Count - 1].VLanMode = vLogNic.VLanMode;
                            ConfLpar.ListLNic[ConfLpar.ListLNic.Count - 1].VLanIDs = "*";
                            ConfLpar.ListLNic[ConfLpar.ListLNic.Count - 1].MacAddr = vLogNic.MAC;
                            ConfLpar.ListLNic[ConfLpar.ListLNic.Count - 1].Promiscuous = vLogNic.Promiscuous;
                            ConfLpar.ListLNic[ConfLpar.ListLNic.Count - 1].Pcp = vLogNic.Pcp;
                            ConfLpar.ListLNic[ConfLpar.ListLNic.Count - 1].TxRate = vLogNic.TxRate;
                        }
                    }
                }

                // Setting commands run after the slot assignment, so new NICs already occupy their
                // VNIC numbers. Each row is sent with VNicNum, SegID and its values, then copied
                // into the Conf NIC with the same ID.
                foreach (string[] options in _VLanOptions)
                {
                    result = AdpHvm.SetLparVLan(HVM_IP, CResource.option.HvmShSrcIp, ApplyLpar.LparNo,
                        options[1], options[2], options[3], options[4], out ErrMsg);
                    if (result != VirtResult.SUCCESS)
                    {
                        ErrTrace(VirtLog._FncLine(), "The LPAR VLAN change failed. Status:" + result);
                        return result;
                    }

                    // If no Conf NIC has this ID, the command stays applied but Conf is not
                    // updated.
                    foreach (CLogNicPortData Lans in ConfLpar.ListLNic)
                    {
                        if (options[0] == Lans.ID)
                        {
                            Lans.VLanMode = options[3];
                            Lans.VLanIDs = options[4];
                            break;
                        }
                    }
                }

                //プロミス
                foreach (string[] options in _VNICPrmOptions)
                {
                    // Promiscuous and TxRate commands address the NIC as "VNicNum,SegID", for
                    // example "1,S".
                    result = AdpHvm.SetLparVNicPrm(HVM_IP, CResource.option.HvmShSrcIp, ApplyLpar.LparNo,
                        options[1] + "," + options[2], options[3], out ErrMsg);
                    if (result != VirtResult.SUCCESS)
                    {
                        ErrTrace(VirtLog._FncLine(), "The LPAR Promiscuous Mode change failed. Status:" + result);
                        return result;
                    }

                    foreach (CLogNicPortData Lans in ConfLpar.ListLNic)
                    {
                        if (options[0] == Lans.ID)
                        {
                            Lans.Promiscuous = options[3];
                            break;
                        }
                    }
                }

                //VNicTXRATE
                foreach (string[] options in _VM_VNicTXRATEOptions)
                {
                    result = AdpHvm.SetLprVfTxRate(HVM_IP, CResource.option.HvmShSrcIp, ApplyLpar.LparNo,
                        options[1] + "," + options[2], options[3], out ErrMsg);
                    if (result != VirtResult.SUCCESS)
                    {
                        ErrTrace(VirtLog._FncLine(), "The LPAR TXRATE change failed. Status:" + result);
                        return result;
                    }

                    foreach (CLogNicPortData Lans in ConfLpar.ListLNic)
                    {
                        if (options[0] == Lans.ID)
                        {
                            Lans.TxRate = options[3];
                            break;
                        }
                    }
                }
            }
            catch (System.Exception exp)
            {
                // Covers the parse and index failures above as well as adapter exceptions.
                // Commands already sent stay in effect, and ConfLpar keeps the updates made so
                // far.
                ErrMsg = "The LPAR VNIC or VLAN or Mac or Promiscuous change failed. " 
                    + "\nMessage    : " + exp.Message;
                VirtLog.ExceptionTrace(exp, ErrMsg);
                return VirtResult.EXCEPTION;
            }
            // SUCCESS is also returned when no difference was found and nothing was sent.
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// LPARのMac変更実行
        /// </summary>
        /// <param name="ApplyHvm"></param>
        /// <param name="ConfHvm"></param>
        /// <param name="vErrInfo"></param>
        /// <param name="StopReq"></param>
        /// <returns></returns>

        //↓処理がLPAR単位で取得されてしまうため、LPAR単位で処理できるようにした
        private VirtResult SetLparMac(CHvmData ApplyHvm, CHvmData ConfHvm, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            VirtResult result = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            string ErrMsg = "";
            try
            {
                string hvmIP = ApplyHvm.HvmIP;
                HVMAdapter AdpHvm = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                AdpHvm.StopReq = StopReq;
                AdpHvm.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(hvmIP));
                VirtViewerFunction NicFnc = new VirtViewerFunction();
                int MaxNic = ApplyHvm.GetMaxVal("VIR_NIC");
                int MaxLpar = ApplyHvm.GetMaxVal("LPAR_DEF");
                foreach (CLparData tmpApplyLpar in ApplyHvm.ListLpar)
                {
                    // Skips LPARs that are not defined, unchanged (Non) or being deleted (Del).
                    // Only added or edited LPARs that also exist in ConfHvm are compared.
                    if (!tmpApplyLpar.Defined)
                        continue;

                    if (tmpApplyLpar.ChangeFlg != LparMake.Non && tmpApplyLpar.ChangeFlg != LparMake.Del)
                    {
                        CLparData tmpConfLpar = ConfHvm.ListLpar.Find(x => x.LparNo == tmpApplyLpar.LparNo);
                        //変更監視フラグが追加or編集ならばアロケート
                        if (tmpConfLpar != null)
                        {
                            foreach (CLogNicPortData tmcApplyLogNic in tmpApplyLpar.ListLNic)
                            {
                                // NICs are paired by ID. When SetLparNic has already run, a Conf
                                // NIC it appended carries the MAC read back from the HVM, so a
                                // requested MAC different from that is sent here.
                                CLogNicPortData tmcConfLogNic = tmpConfLpar.ListLNic.Find(x => x.ID == tmcApplyLogNic.ID);
                                if (tmcApplyLogNic.SchMod == "D")
                                    continue;

                                if (tmpConfLpar != null)
                                {
                                    // Example: the Conf and Apply MACs differ for VNicNum "0" on
                                    // segment "S". The command addresses "0,S" with the Apply MAC,
                                    // and on success the Conf NIC takes that MAC, so a repeat run
                                    // sends nothing.
                                    if (tmcApplyLogNic.MacAddr != tmcConfLogNic.MacAddr)
                                    {
                                        //MACアドレス変更処理
                                        result = AdpHvm.SetLparVNicMac(hvmIP, CResource.option.HvmShSrcIp, tmpApplyLpar.LparNo, tmcApplyLogNic.VNicNum + "," + tmcApplyLogNic.SegID, tmcApplyLogNic.MacAddr, out ErrMsg);
                                        if (result != VirtResult.SUCCESS)
                                        {
                                            ErrTrace(VirtLog._FncLine(), "The LPAR VNIC MAC Address change failed. Status:" + result);
                                            // The error carries the LPAR number and the shell
                                            // message extracted by GetShErrMsg. MAC changes
                                            // already made for earlier NICs and LPARs remain.
                                            vErrInfo = new VirtErrInfo(0x20000806UL,
                                                                          eErrLevel.err,
                                                                         new object[] { tmpApplyLpar.LparNo },
                                                                          new object[] { GetShErrMsg(ErrMsg) }

                                                                         );
                                            return result;
                                        }

                                        tmcConfLogNic.MacAddr = tmcApplyLogNic.MacAddr;
                                    }
                                }
                            }
                        }
                    }
                }
                vErrInfo = VirtErrInfo.Success;
                return VirtResult.SUCCESS;
            }
            catch (Exception exp)
            {
                ErrMsg = "The LPAR MAC Address change failed. "
                    + "\nMessage    : " + exp.Message;
                VirtLog.ExceptionTrace(exp, ErrMsg);

                //例外処理
                vErrInfo = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }
        }


        /// <summary>
        /// Sends packet filter changes for physical NIC ports. For each Apply port it finds the
        /// Conf port with the same ID across all Conf adapters. When the Apply filter is set and
        /// differs, it issues a system NIC filter command and copies the filter into the Conf port.
        /// </summary>
        private VirtResult SetSysSNICFilter(CHvmData ApplyHvm, CHvmData ConfHvm, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            VirtResult ret = VirtResult.SUCCESS;
            vErrInfo = VirtErrInfo.Success;
            string ErrMsg = "";
            CPhyNicPortData ConfNICPort;
            try
            {
                HVMAdapter AdpHvm = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                AdpHvm.StopReq = StopReq;
                AdpHvm.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(ApplyHvm.HvmIP));
                // Adapters marked "D" and entries whose PciNo is "VNIC" are skipped entirely, so
                // none of their ports are compared.
                foreach (CPhyNICData tmpNewPNic in ApplyHvm.ListPNic)
                {
                    //新たに変更を加えているアダプタ・ポートだけを対象とする。
                    if (tmpNewPNic.SchMod == "D" || tmpNewPNic.PciNo == "VNIC")
                    {
                        continue;
                    }

                    foreach (CPhyNicPortData newSNicPort in tmpNewPNic.ListPNicPort)
                    {
                        // Reset for each port so that a match from the previous port cannot carry
                        // over. The inner break and the check below end both searches on the first
                        // ID match.
                        ConfNICPort = null;

                        foreach (CPhyNICData tmpPNic in ConfHvm.ListPNic)
                        {
                            foreach (CPhyNicPortData tmpPNicPort in tmpPNic.ListPNicPort)
                            {
                                if (newSNicPort.ID == tmpPNicPort.ID)
                                {
                                    ConfNICPort = tmpPNicPort;
                                    break;
                                }
                            }
                            if (ConfNICPort != null)
                                break;
                        }
                        // A port with no Conf counterpart stops the method with INVALID_DATA and
                        // reports the port's SegId. Ports already processed keep their new
                        // filters.
                        if (ConfNICPort == null)
                        {
                            //こないはず
                            ret = VirtResult.INVALID_DATA;
                            ErrTrace(VirtLog._FncLine(), "The LPAR Packet Filter change failed. Status:" + ret);
                            vErrInfo = new VirtErrInfo(0x20000819UL,
                                                              eErrLevel.err,
                                                              new object[] { newSNicPort.SegId },
                                                              new object[0]);//「装置内リソースの指定に誤りがあります。（内部）リソース=%1」
                            return ret;
                        }
                        // "*" means no filter is requested for the port, so nothing is compared or
                        // sent. A filter equal to the Conf one is also skipped.
                        if ((newSNicPort.SegFilter != "*"))
                        {
                            //変更判定
                            if (newSNicPort.SegFilter == ConfNICPort.SegFilter)
                                continue;
                            string SpanID;
                            // Takes the second character of SegId as the span argument; for
                            // example "1a" gives "a". A SegId shorter than two characters throws
                            // and ends in the catch with EXCEPTION.
                            SpanID = newSNicPort.SegId.Substring(1, 1);
                            //SNICはLANコントローラのポート数だけ存在し、それぞれに対して個別に設定しなければならないため
                            //光ⅢではSNIC x 2ポート分を変更することになる
                            ret = AdpHvm.SetSysSNICFilter(ApplyHvm.HvmIP, CResource.option.HvmShSrcIp, newSNicPort.SNicNo, SpanID, newSNicPort.SegFilter, out ErrMsg);
                            // VirtResult.SHELL_EXEC_ERR or VirtResult.INVALID_DATA or VirtResult.TIMEOUT
                            // SetPacketFilterCommand.cs内で設定
                            if (ret != VirtResult.SUCCESS)
                            {
                                ErrTrace(VirtLog._FncLine(), "The LPAR Packet Filter change failed. Status:" + ret);
                                // The shell message from ErrMsg is attached; filters changed for
                                // earlier ports remain in effect.
                                vErrInfo = new VirtErrInfo(0x20000818UL,
                                                              eErrLevel.err,
                                                             new object[] { newSNicPort.SegId },
                                                              new object[] { GetShErrMsg(ErrMsg) }
                                                             );//「装置内リソースの割り当て要求を装置に反映できませんでした。リソース=%1」
                                return ret;
                            }
                            // Updating the Conf port keeps a later run from sending the same
                            // filter again.
                            ConfNICPort.SegFilter = newSNicPort.SegFilter;
                        }
                    }
                }
                vErrInfo = VirtErrInfo.Success;
                return VirtResult.SUCCESS;
            }
            catch (Exception exp)
            {
                ErrMsg = "The Packet Filter change failed. " + "\nMessage    : " + exp.Message;
                VirtLog.ExceptionTrace(exp, ErrMsg);

                //例外処理
                vErrInfo = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// LPARのHBA変更実行
        /// </summary>
        /// <param name="ApplyHvm"></param>
        /// <param name="ConfHvm"></param>
        /// <param name="vErrInfo"></param>
        /// <param name="StopReq"></param>
        /// <returns></returns>
        //↓以下処理は、LPAR単位に修正した
        private VirtResult SetLparHba(CHvmData ApplyHvm, CHvmData ConfHvm, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            // Unlike the other methods here, vErrInfo stays null on success and is set only when
            // an error is returned.
            vErrInfo = null;
            VirtResult ret = VirtResult.SUCCESS;
            bool flg;
            string ErrMsg = "";
            // Tracks the LPAR being processed so that any error, including one from the catch,
            // names it. It stays 1 only if the failure comes before the first LPAR is reached.
            int tmpLparNo = 1;

            //値獲得用
            Dictionary<string, CPhyHBAPortData> PhyPortDic = ApplyHvm.GetPhyHbaPortDictionary();

            // The physical HBA port lookup is built from ApplyHvm before this try, so an exception
            // while building it is not caught here. A PhyPortID missing from it raises
            // KeyNotFoundException inside the try, which the catch reports as EXCEPTION.
            try
            {
                HVMAdapter AdpHvm = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                AdpHvm.StopReq = StopReq;
                AdpHvm.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(ApplyHvm.HvmIP));
                // The first pass frees logical HBAs of added or edited LPARs. It runs over every
                // LPAR before the second pass, so every unassignment is done before any
                // assignment.
                foreach (CLparData ConfLpar in ConfHvm.ListLpar)
                {
                    //致命度error(%1 Lpar定義できないor解除できない)
                    tmpLparNo = ConfLpar.LparNo;

                    //Apply側のConfLparを特定
                    foreach (CLparData ApplyLpar in ApplyHvm.ListLpar)
                    {
                        // The Apply LPAR is found by number. A Conf LPAR with no added or edited
                        // counterpart keeps all its HBAs.
                        if (ConfLpar.LparNo == ApplyLpar.LparNo)
                        {
                            if (ApplyLpar.ChangeFlg == LparMake.Add || ApplyLpar.ChangeFlg == LparMake.Edit)
                            {
                                int i;
                                // Reverse order lets Remove drop the current entry without
                                // skipping the next one.
                                for (i = ConfLpar.ListLHba.Count - 1; i >= 0; i--)
                                {
                                    if (ConfLpar.ListLHba[i].SchMod == "D")
                                        continue;
                                    // flg starts true (unassign) and is cleared only by an exact
                                    // ID and VfcId match. An ID match with a different VfcId also
                                    // unassigns; the second pass then reassigns that HBA with the
                                    // new VfcId, because its ID is no longer in the Conf list.
                                    flg = true;
                                    foreach (CLogHBAPortData tmp in ApplyLpar.ListLHba)
                                    {
                                        if (ConfLpar.ListLHba[i].ID == tmp.ID)
                                        {
                                            if (ConfLpar.ListLHba[i].VfcId == tmp.VfcId)
                                            {
                                                flg = false;
                                                break;
                                            }
                                            else
                                            {
                                                //VFC ID update (need unalloc)
                                                break;
                                            }
                                        }
                                    }
                                    // The VFC ID "*" releases the port given by the Conf HBA's
                                    // physical location and port number.
                                    if (flg)
                                    {
                                        //未使用の物理HBAポートID(Location、PortNo取得先)
                                        ret = AdpHvm.SetLparVfc(ApplyHvm.HvmIP, CResource.option.HvmShSrcIp, ApplyLpar.LparNo,
                                            PhyPortDic[ConfLpar.ListLHba[i].PhyPortID].Location, PhyPortDic[ConfLpar.ListLHba[i].PhyPortID].PortNo, "*", out ErrMsg);
                                        //VirtResult.SHELL_EXEC_ERR or VirtResult.INVALID_DATA or VirtResult.TIMEOUT
                                        //SetLparVfc.cs内で設定
                                        if (ret != VirtResult.SUCCESS)
                                        {
                                            ErrTrace(VirtLog._FncLine(), "The unallocation of LPAR logical HBA device failed. Status:" + ret);
                                            vErrInfo = new VirtErrInfo(0x20000901UL,
                                                                             eErrLevel.err,
                                                                             new object[] { tmpLparNo },
                                                                              new object[] { GetShErrMsg(ErrMsg) }
                                                                            );
                                            return ret;
                                        }

                                        // The entry is removed only after a successful command, so
                                        // ConfLpar still matches the HVM if the command fails.
                                        ConfLpar.ListLHba.Remove(ConfLpar.ListLHba[i]);
                                    }
                                }
                            }
                        }
                    }
                }

                // The second pass assigns each Apply HBA, other than a "D" one, whose ID has no
                // Conf HBA in the same LPAR, then adds a clone to the Conf LPAR. Example: Conf HBA
                // A has VfcId 1 and Apply HBA A has VfcId 2. The first pass frees A and drops it,
                // and this pass assigns A with 2.
                foreach (CLparData tmpApplyLpar in ApplyHvm.ListLpar)
                {
                    //EasyLparで一時的にLPAR無しに設定した場合の対応
                    //変更監視フラグが追加or編集ならばアロケート処理を行う。
                    tmpLparNo = tmpApplyLpar.LparNo;
                    if (tmpApplyLpar.ChangeFlg == LparMake.Add || tmpApplyLpar.ChangeFlg == LparMake.Edit)
                    {
                        foreach (CLparData tmpConfLpar in ConfHvm.ListLpar)
                        {
                            if (tmpConfLpar.LparNo == tmpApplyLpar.LparNo)
                            {
                                //EasyLparで追加した場合の判定
                                foreach (CLogHBAPortData tmpNewLHba in tmpApplyLpar.ListLHba)
                                {
                                    if (tmpNewLHba.SchMod == "D")
                                        continue;
                                    flg = true;
                                    foreach (CLogHBAPortData tmpConfLHba in tmpConfLpar.ListLHba)
                                    {
                                        if (tmpNewLHba.ID == tmpConfLHba.ID)
                                        {
                                            flg = false;
                                            break;
                                        }
                                    }
                                    if (flg)
                                    {
                                        // Same SetLparVfc call as the unassignment, but with the
                                        // HBA's own VfcId instead of "*".
                                        ret = AdpHvm.SetLparVfc(ApplyHvm.HvmIP, CResource.option.HvmShSrcIp, tmpApplyLpar.LparNo,
                                            PhyPortDic[tmpNewLHba.PhyPortID].Location, PhyPortDic[tmpNewLHba.PhyPortID].PortNo, tmpNewLHba.VfcId, out ErrMsg);
                                        //VirtResult.SHELL_EXEC_ERR or VirtResult.INVALID_DATA or VirtResult.TIMEOUT
                                        //SetLparVfc.cs内で設定
                                        if (ret != VirtResult.SUCCESS)
                                        {
                                            // The same error code as the unassignment is used;
                                            // assignments already made in this pass stay in
                                            // effect.
                                            ErrTrace(VirtLog._FncLine(), "The allocation of LPAR logical HBA device failed. Status:" + ret);
                                            vErrInfo = new VirtErrInfo(0x20000901UL,
                                                                             eErrLevel.err,
                                                                             new object[] { tmpLparNo },
                                                                              new object[] { GetShErrMsg(ErrMsg) }
                                                                            );
                                            return ret;
                                        }
                                        tmpConfLpar.ListLHba.Add(tmpNewLHba.Clone());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                ErrMsg = "The LPAR VFC change failed. " 
                    + "\nMessage    : " + exp.Message;
                VirtLog.ExceptionTrace(exp, ErrMsg);
                // Any exception in either pass, such as an unknown PhyPortID, is reported with
                // this code and the LPAR number last stored in tmpLparNo.
                vErrInfo = new VirtErrInfo(0x200009FFUL,
                                                   eErrLevel.err,
                                                   new object[] { tmpLparNo },
                                                   new object[0]);
                //カスタムエラー配置前の「このエラーコードが定義されていません」
                //致命度は「エラー」とした
                //LPAR番号の挿入は行った


                //例外処理
                return VirtResult.EXCEPTION;
            }
            return VirtResult.SUCCESS;

        }

        /// <summary>
        /// LPARの仮想COM装着変更実行
        /// </summary>
        /// <param name="ApplyHvm"></param>
        /// <param name="ConfHvm"></param>
        /// <param name="vErrInfo"></param>
        /// <param name="StopReq"></param>
        /// <returns></returns>
        private VirtResult SetLparVcom(CHvmData ApplyHvm, CHvmData ConfHvm, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            vErrInfo = VirtErrInfo.Success;
            VirtResult result = VirtResult.SUCCESS;

            string ErrMsg = "";
            string hvmIP = ApplyHvm.HvmIP;
            try
            {
                HVMAdapter AdpHvm = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                AdpHvm.StopReq = StopReq;
                AdpHvm.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(hvmIP));
                // The first pass switches off the virtual COM of each added or edited LPAR whose
                // setting changes and whose Conf value is not already "OFF". It sends "No" and
                // records "OFF" in the Conf LPAR, and it finishes for every LPAR before any new
                // value is sent.
                foreach (CLparData tmpApplyLpar in ApplyHvm.ListLpar)
                {
                    if (tmpApplyLpar.ChangeFlg == LparMake.Add || tmpApplyLpar.ChangeFlg == LparMake.Edit)
                    {
                        foreach (CLparData tmpConfLpar in ConfHvm.ListLpar)
                        {
                            if (tmpApplyLpar.LparNo == tmpConfLpar.LparNo)
                            {
                                // The break leaves the Conf search once the matching LPAR number
                                // is handled, whether or not a command was sent.
                                if (tmpApplyLpar.VCom == tmpConfLpar.VCom || tmpConfLpar.VCom == "OFF")
                                    break;
                                // "No" detaches the current setting before the second pass applies
                                // the new one.
                                result = AdpHvm.SetLparVc(hvmIP, CResource.option.HvmShSrcIp, tmpApplyLpar.LparNo, "No", out ErrMsg);
                                if (result != VirtResult.SUCCESS)
                                {
                                    ErrTrace(VirtLog._FncLine(), "The LPAR virtual COM change1 failed. Status:" + result);
                                    // Both passes report this code with the LPAR number. A failure
                                    // here leaves LPARs handled earlier switched off without their
                                    // new value.
                                    vErrInfo = new VirtErrInfo(0x20000812UL,
                                                                       eErrLevel.err,
                                                                         new object[] { tmpApplyLpar.LparNo },
                                                                          new object[] { GetShErrMsg(ErrMsg) }
                                                                        );
                                    return result;
                                }

                                //反映用値更新
                                tmpConfLpar.VCom = "OFF";
                            }
                        }
                    }
                }

                // The second pass sends the Apply value to each added or edited LPAR whose value
                // still differs from Conf. Example: Conf "1" and Apply "2": the first pass sends
                // "No" and Conf becomes "OFF", then this pass sends "2" and Conf becomes "2". With
                // Apply "OFF" and Conf "1", work ends after the first pass, because Conf is then
                // "OFF" too.
                foreach (CLparData tmpApplyLpar in ApplyHvm.ListLpar)
                {
                    if (tmpApplyLpar.ChangeFlg == LparMake.Add || tmpApplyLpar.ChangeFlg == LparMake.Edit)
                    {
                        foreach (CLparData tmpConfLpar in ConfHvm.ListLpar)
                        {
                            if (tmpApplyLpar.LparNo == tmpConfLpar.LparNo)
                            {
                                if (tmpApplyLpar.VCom == tmpConfLpar.VCom)
                                    break;
                                string VComAfsEd = tmpApplyLpar.VCom;
                                int nm;
                                //0~2,OFFはそのまま。YES、NOはその値に修正（YES→0、NO→OFF）
                                if (!int.TryParse(tmpApplyLpar.VCom, out nm))
                                {
                                    // Non-numeric values are mapped through ChgYesNo. A value that
                                    // is not one of its keys throws KeyNotFoundException and ends
                                    // in the catch with EXCEPTION. An Apply value of "OFF" never
                                    // reaches this point, since the first pass has already left
                                    // Conf at "OFF".
                                    VComAfsEd = ChgYesNo[tmpApplyLpar.VCom];
                                }

                                // The mapped value is sent, but Conf then stores the Apply
                                // spelling, so a repeat run compares equal and sends nothing.
                                result = AdpHvm.SetLparVc(hvmIP, CResource.option.HvmShSrcIp, tmpApplyLpar.LparNo, VComAfsEd, out ErrMsg);
                                if (result != VirtResult.SUCCESS)
                                {
                                    ErrTrace(VirtLog._FncLine(), "The LPAR virtual COM change2 failed. Status:" + result);
                                    vErrInfo = new VirtErrInfo(0x20000812UL,
                                                                       eErrLevel.err,
                                                                         new object[] { tmpApplyLpar.LparNo },
                                                                          new object[] { GetShErrMsg(ErrMsg) }
                                                                        );
                                    return result;
                                }

                                //反映用値更新
                                tmpConfLpar.VCom = tmpApplyLpar.VCom;
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                ErrMsg = "The LPAR VCom change failed. "
                    + "\nMessage    : " + exp.Message;
                VirtLog.ExceptionTrace(exp, ErrMsg);

                //例外処理
                vErrInfo = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }

            // SUCCESS is also returned when no LPAR needed a change.
            return VirtResult.SUCCESS;
        }
    }
}
