/*
 * Applies a requested LPAR setup to an HVM through HVMAdapter by comparing the requested model
 * (the Apply arguments) with the current one (the Conf arguments) and sending only the commands
 * needed to close the difference. SetLparPci releases and assigns physical NIC, HBA, USB and SCSI
 * devices; SetLparUsb changes USB attach states in two passes; SetLparMn updates the MNode value;
 * SetEfiBootOrder writes a boot-order file, sends it, runs an LPAR action and waits for its
 * result. Each method builds its own adapter from the option timeout, source IP, the caller's stop
 * request and secure settings for the target IP. After successful commands the Conf object is
 * updated to match. The first failing command ends the method with its status, and any exception
 * becomes VirtResult.EXCEPTION.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalroDex.Adapter.HVM;
using ZalroDex.Common;
using ZalroDex.Viewer.Common;
using ZalroDex.Resource;
using ZalroDex.Viewer.Function;


namespace ZalroDex.EasyLpar.Function
{
    /// <summary>
    /// LPAR操作処理群
    /// </summary>
    public partial class VirtEasyLparFunction
    {
        /// <summary>
        /// LPARのPCI設定、USB設定、SCSI設定をシャットダウン後に実行する。
        /// </summary>
        /// <param name="HVM_IP">HVMのIPアドレス</param>
        /// <param name="ApplyLpar">LPARの適用前の情報</param>
        /// <param name="ConfLpar">LPARの適用後の情報</param>
        /// <param name="DicPNicPort">物理NICポート情報リスト</param>
        /// <param name="DicPHbaPort">物理HBAポート情報リスト</param>
        /// <param name="DicPUsbDev">物理USBデバイス情報リスト</param>
        /// <param name="DicPScsi">物理SCSI情報リスト</param>
        /// <param name="ErrMsg">エラーメッセージ</param>
        /// <returns>処理状態</returns>
        VirtResult SetLparPci(string HVM_IP, CLparData ApplyLpar, CLparData ConfLpar,
            Dictionary<string, CPhyNicPortData> DicPNicPort, Dictionary<string, CPhyHBAPortData> DicPHbaPort,
            Dictionary<string, CPhyUSBData> DicPUsbDev, Dictionary<string, CPhySCSIData> DicPScsi,  out string ErrMsg, VirtStopReq StopReq)
        {
            // ErrMsg and ret are set before the try block so the out parameter holds a value on
            // every return path.
            ErrMsg = "";
            VirtResult ret = VirtResult.SUCCESS;
            // LstPci holds the PCI numbers already sent during the current phase. Several logical
            // ports can sit on one PciNo, and the PCI device must get only one command per phase.
            List<string> LstPci = new List<string>();

            try
            {
                HVMAdapter HVM;
                // The adapter gets the option timeout and source IP, the caller's stop request and
                // the secure settings looked up for HVM_IP, before any command is sent.
                HVM = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                HVM.StopReq = StopReq;
                HVM.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HVM_IP));

                // The release loops run from the last index down because matching entries are
                // removed from ConfLpar's list while the loop is still using indexes into it.
                LstPci.Clear();

                //LPARのLAN情報を解除
                for (int Chk = ConfLpar.ListLNic.Count - 1; Chk >= 0; Chk--)
                {
                    // Entries whose SchMod is "S" are skipped by both the release and the assign
                    // loops, so they stay in ConfLpar and no command is sent for them.
                    if (ConfLpar.ListLNic[Chk].SchMod == "S") continue;
                    // Entries are matched by ID only, so an entry whose ID is still requested is
                    // left alone even if its other fields changed.
                    bool Flg = false;
                    foreach (CLogNicPortData Nic in ApplyLpar.ListLNic)
                    {
                        if (ConfLpar.ListLNic[Chk].ID == Nic.ID)
                        {
                            Flg = true;
                            break;
                        }
                    }

                    if (!Flg)
                    {
                        // A PhyPortID missing from DicPNicPort makes the dictionary indexer throw
                        // KeyNotFoundException, which ends in the catch block with EXCEPTION.
                        if (LstPci.IndexOf(DicPNicPort[ConfLpar.ListLNic[Chk].PhyPortID].PciNo) < 0) //同一PCIの重複解除回避
                        {
                            // Release uses ConfLpar.LparNo and the "*" request, while assignment
                            // further down uses ApplyLpar.LparNo and "Assign".
                            ret = HVM.SetLparPci(HVM_IP, CResource.option.HvmShSrcIp, ConfLpar.LparNo, DicPNicPort[ConfLpar.ListLNic[Chk].PhyPortID].PciNo, "*", out ErrMsg);
                            if (ret != VirtResult.SUCCESS)
                            {
                                ErrTrace(VirtLog._FncLine(), "The unallocation of LPAR physical NIC device failed. Status:" + ret);
                                // Returning here leaves ConfLpar with the earlier removals already
                                // made, so it still matches the releases the HVM has accepted.
                                return ret;
                            }
                            LstPci.Add(DicPNicPort[ConfLpar.ListLNic[Chk].PhyPortID].PciNo);
                        }
                        // The entry is removed even when its PCI was already released earlier in
                        // this phase. Example: ports B1 and B2 both on PCI "X" are dropped; only
                        // the first sends "*" for "X", and both leave ConfLpar.
                        ConfLpar.ListLNic.Remove(ConfLpar.ListLNic[Chk]);
                    }
                }

                // Clearing between release and assign lets a PCI number released above be assigned
                // again. Otherwise a new port on the same PciNo would find it in LstPci and skip
                // the "Assign" command.
                LstPci.Clear();

                //LPARのLAN情報を割り当て
                foreach (CLogNicPortData Nic in ApplyLpar.ListLNic)
                {
                    // The current list scanned here already lacks the released entries and
                    // includes clones added earlier in this loop. Any requested ID not found in it
                    // is new.
                    if (Nic.SchMod == "S") continue;
                    bool Flg = false;
                    foreach (CLogNicPortData CN in ConfLpar.ListLNic)
                    {
                        if (Nic.ID == CN.ID)
                        {
                            Flg = true;
                            break;
                        }
                    }

                    // Example: current NIC IDs {A, B} and requested {A, C}. B is released above
                    // and C is assigned here, so ConfLpar ends as {A, C}.
                    if (!Flg)
                    {
                        if (LstPci.IndexOf(DicPNicPort[Nic.PhyPortID].PciNo) < 0)               //同一PCIの重複割り当て回避
                        {
                            ret = HVM.SetLparPci(HVM_IP, CResource.option.HvmShSrcIp, ApplyLpar.LparNo, DicPNicPort[Nic.PhyPortID].PciNo, "Assign", out ErrMsg);
                            if (ret != VirtResult.SUCCESS)
                            {
                                ErrTrace(VirtLog._FncLine(), "The allocation of LPAR physical NIC device failed. Status:" + ret);
                                return ret;
                            }
                            LstPci.Add(DicPNicPort[Nic.PhyPortID].PciNo);
                        }
                        // A Clone of the requested entry is added, not the ApplyLpar entry itself.
                        ConfLpar.ListLNic.Add(Nic.Clone());
                    }
                }

                // The HBA phases repeat the NIC logic against DicPHbaPort, with LstPci again
                // cleared so NIC PCI numbers do not suppress HBA commands.
                LstPci.Clear();

                //LPARのHBA情報を解除
                for (int Chk = ConfLpar.ListLHba.Count - 1; Chk >= 0; Chk--)
                {
                    // HBA entries with SchMod "S" are neither released nor assigned.
                    if (ConfLpar.ListLHba[Chk].SchMod == "S") continue;
                    bool Flg = false;
                    foreach (CLogHBAPortData Hba in ApplyLpar.ListLHba)
                    {
                        if (ConfLpar.ListLHba[Chk].ID == Hba.ID)
                        {
                            Flg = true;
                            break;
                        }
                    }

                    if (!Flg)
                    {
                        // Only the first released HBA port on a given PciNo sends "*"; later ports
                        // on it are just removed from ConfLpar.
                        if (LstPci.IndexOf(DicPHbaPort[ConfLpar.ListLHba[Chk].PhyPortID].PciNo) < 0) //同一PCIの重複解除回避
                        {
                            ret = HVM.SetLparPci(HVM_IP, CResource.option.HvmShSrcIp, ConfLpar.LparNo, DicPHbaPort[ConfLpar.ListLHba[Chk].PhyPortID].PciNo, "*", out ErrMsg);
                            if (ret != VirtResult.SUCCESS)
                            {
                                ErrTrace(VirtLog._FncLine(), "The unallocation of LPAR physical HBA device failed. Status:" + ret);
                                return ret;
                            }
                            LstPci.Add(DicPHbaPort[ConfLpar.ListLHba[Chk].PhyPortID].PciNo);
                        }
                        // Removal follows the successful command, or the skip for an
                        // already-released PCI, so a failure above leaves this entry in ConfLpar.
                        ConfLpar.ListLHba.Remove(ConfLpar.ListLHba[Chk]);
                    }

                }

                // Cleared so an HBA PCI released above can be assigned again in the next loop.
                LstPci.Clear();

                //LPARのHBA情報を割り当て
                foreach (CLogHBAPortData Hba in ApplyLpar.ListLHba)
                {
                    if (Hba.SchMod == "S") continue;
                    bool Flg = false;
                    foreach (CLogHBAPortData CH in ConfLpar.ListLHba)
                    {
                        if (Hba.ID == CH.ID)
                        {
                            Flg = true;
                            break;
                        }
                    }

                    if (!Flg)
                    {
                        // Only the first new HBA port on a given PciNo sends "Assign".
                        if (LstPci.IndexOf(DicPHbaPort[Hba.PhyPortID].PciNo) < 0)                      //同一PCIの重複割り当て回避
                        {
                            ret = HVM.SetLparPci(HVM_IP, CResource.option.HvmShSrcIp, ApplyLpar.LparNo, DicPHbaPort[Hba.PhyPortID].PciNo, "Assign", out ErrMsg);
                            if (ret != VirtResult.SUCCESS)
                            {
                                ErrTrace(VirtLog._FncLine(), "The allocation of LPAR physical HBA device failed. Status:" + ret);
                                return ret;
                            }
                            LstPci.Add(DicPHbaPort[Hba.PhyPortID].PciNo);
                        }
                        // The clone is added after the PCI command succeeds or is skipped as a
                        // duplicate.
                        ConfLpar.ListLHba.Add(Hba.Clone());
                    }

                }


                //USBの解除
                for (int Chk = ConfLpar.ListLUsb.Count - 1; Chk >= 0; Chk--)
                {
                    // The USB and SCSI phases do not use LstPci, so each released or assigned
                    // entry sends its own command.
                    if (ConfLpar.ListLUsb[Chk].SchMod == "S") continue;
                    bool Flg = false;
                    foreach (CLogUSBData Usb in ApplyLpar.ListLUsb)
                    {
                        if (ConfLpar.ListLUsb[Chk].ID == Usb.ID)
                        {
                            Flg = true;
                            break;
                        }
                    }
                    //旧PCIと現旧PCIが同じか判定済みなので同一Pci重複解除チェックなしでOK
                    if (!Flg)
                    {
                        // The PCI number comes from DicPUsbDev through the entry's PhyPortID; a
                        // missing key ends in the catch block.
                        ret = HVM.SetLparPci(HVM_IP, CResource.option.HvmShSrcIp, ConfLpar.LparNo, DicPUsbDev[ConfLpar.ListLUsb[Chk].PhyPortID].PciNo, "*", out ErrMsg);
                        if (ret != VirtResult.SUCCESS)
                        {
                            ErrTrace(VirtLog._FncLine(), "The unallocation of LPAR physical USB device failed. Status:" + ret);
                            return ret;
                        }
                        // ConfLpar loses the USB entry only after its release succeeded.
                        ConfLpar.ListLUsb.Remove(ConfLpar.ListLUsb[Chk]);
                    }
                }

                //USBの割り当て
                foreach (CLogUSBData Usb in ApplyLpar.ListLUsb)
                {
                    // USB entries with SchMod "S" are never assigned here.
                    if (Usb.SchMod == "S") continue;
                    bool Flg = false;
                    foreach (CLogUSBData CU in ConfLpar.ListLUsb)
                    {
                        if (Usb.ID == CU.ID)
                        {
                            Flg = true;
                            break;
                        }
                    }

                    if (!Flg)
                    {
                        // Each new USB entry sends "Assign" for its own PciNo against
                        // ApplyLpar.LparNo.
                        ret = HVM.SetLparPci(HVM_IP, CResource.option.HvmShSrcIp, ApplyLpar.LparNo, DicPUsbDev[Usb.PhyPortID].PciNo, "Assign", out ErrMsg);
                        if (ret != VirtResult.SUCCESS)
                        {
                            ErrTrace(VirtLog._FncLine(), "The allocation of LPAR physical USB device failed. Status:" + ret);
                            return ret;
                        }
                        // The cloned USB entry joins ConfLpar only after the command succeeded.
                        ConfLpar.ListLUsb.Add(Usb.Clone());
                    }

                }

                //SCSIの解除
                for (int Chk = ConfLpar.ListLScsi.Count - 1; Chk >= 0; Chk--)
                {
                    // SCSI entries follow the same rules as USB, using DicPScsi for the PCI
                    // number.
                    if (ConfLpar.ListLScsi[Chk].SchMod == "S") continue;
                    bool Flg = false;
                    foreach (CLogSCSIData Scsi in ApplyLpar.ListLScsi)
                    {
                        if (ConfLpar.ListLScsi[Chk].ID == Scsi.ID)
                        {
                            Flg = true;
                            break;
                        }
                    }

                    //旧PCIと現旧PCIが同じか判定済みなので同一Pci重複解除チェックなしでOK
                    if (!Flg)
                    {
                        // Every SCSI entry missing from the request sends its own "*" command.
                        ret = HVM.SetLparPci(HVM_IP, CResource.option.HvmShSrcIp, ConfLpar.LparNo, DicPScsi[ConfLpar.ListLScsi[Chk].PhyPortID].PciNo, "*", out ErrMsg);
                        if (ret != VirtResult.SUCCESS)
                        {
                            ErrTrace(VirtLog._FncLine(), "The unallocation of LPAR physical SCSI device failed. Status:" + ret);
                            return ret;
                        }
                        // The SCSI entry leaves ConfLpar only after a successful release.
                        ConfLpar.ListLScsi.Remove(ConfLpar.ListLScsi[Chk]);
                    }
                }

                //SCSIの割り当て
                foreach (CLogSCSIData Scsi in ApplyLpar.ListLScsi)
                {
                    // SCSI entries with SchMod "S" are skipped.
                    if (Scsi.SchMod == "S") continue;
                    bool Flg = false;
                    foreach (CLogSCSIData CS in ConfLpar.ListLScsi)
                    {
                        if (Scsi.ID == CS.ID)
                        {
                            Flg = true;
                            break;
                        }
                    }

                    if (!Flg)
                    {
                        // Each new SCSI entry sends "Assign" against ApplyLpar.LparNo.
                        ret = HVM.SetLparPci(HVM_IP, CResource.option.HvmShSrcIp, ApplyLpar.LparNo, DicPScsi[Scsi.PhyPortID].PciNo, "Assign", out ErrMsg);
                        if (ret != VirtResult.SUCCESS)
                        {
                            ErrTrace(VirtLog._FncLine(), "The allocation of LPAR physical SCSI device failed. Status:" + ret);
                            return ret;
                        }
                        // The clone is added after success, so ConfLpar reflects every SCSI device
                        // the HVM has accepted.
                        ConfLpar.ListLScsi.Add(Scsi.Clone());
                    }

                }

                // Reached only when every release and assignment in all eight loops succeeded or
                // was skipped.
                return VirtResult.SUCCESS;

            }
            catch (Exception ex)
            {
                // Any exception, such as a missing dictionary key, lands here with ex.Message
                // appended to ErrMsg.
                ErrMsg = "he allocation of LPAR PCI device failed. \nMessage    : " + ex.Message;
                VirtLog.ExceptionTrace(ex, ErrMsg);
                return VirtResult.EXCEPTION;
            }


        }



        /// <summary>
        /// LPARのUSBデバイス接続通知を実行する。
        /// </summary>
        /// <param name="ApplyHvm">HVMの適用前の情報</param>
        /// <param name="ConfHvm">HVMの適用後の情報</param>
        /// <param name="DicPUsbDev">物理USBデバイス情報リスト</param>
        /// <param name="vErrInfo">エラー情報</param>
        /// <returns>処理状態</returns>
        VirtResult SetLparUsb(CHvmData ApplyHvm, CHvmData ConfHvm,
            Dictionary<string, CPhyUSBData> DicPUsbDev, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            // vErrInfo starts as success and is replaced only when a command fails or an exception
            // is caught.
            vErrInfo = VirtErrInfo.Success;

            string ErrMsg = "";
            VirtResult ret = VirtResult.SUCCESS;
            // All commands go to the HVM address held in ApplyHvm.
            string HVM_IP = ApplyHvm.HvmIP;

            // i and j are declared outside their search loops so their final value shows whether a
            // match was found. A value equal to ConfHvm.ListLpar.Count means no LPAR with that
            // LparNo exists.
            int i, j;
            try
            {

                HVMAdapter hvmadp;
                // The adapter is configured with the option timeout, source IP, the stop request
                // and the secure settings for HVM_IP.
                hvmadp = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmadp.StopReq = StopReq;
                hvmadp.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HVM_IP));


                //USBの解除
                foreach (CLparData apply_lpar in ApplyHvm.ListLpar)
                {
                    // Only LPARs flagged Add or Edit are checked; USB states of other LPARs are
                    // not changed.
                    if (((apply_lpar.ChangeFlg == LparMake.Add) ||
                         (apply_lpar.ChangeFlg == LparMake.Edit)))
                    {
                        //適用前のLPARの検索
                        for ( i = 0; i < ConfHvm.ListLpar.Count; i++)
                        {
                            if (apply_lpar.LparNo == ConfHvm.ListLpar[i].LparNo)
                                break;
                        }
                        // A requested LPAR with no match in ConfHvm is skipped in both passes.
                        if (i < ConfHvm.ListLpar.Count)
                        {
                            //該当のLPARが見つかった
                            foreach (CLogUSBData apply_lusb in apply_lpar.ListLUsb)
                            {
                                foreach (CLogUSBData conf_lusb in ConfHvm.ListLpar[i].ListLUsb)
                                {
                                    // The break after handling a matching ID stops the scan of the
                                    // current USB list for that requested device.
                                    if (apply_lusb.ID == conf_lusb.ID)
                                    {
                                        // A detach is sent only when the current status is "R" and
                                        // the requested status differs. Any other current status
                                        // waits for the second pass.
                                        if ((apply_lusb.AssignStatus == conf_lusb.AssignStatus) ||
                                            (conf_lusb.AssignStatus != "R"))
                                            //ステータスが変更されていない
                                            //or 接続状態以外からの変更の場合は無視
                                            break;

                                        //設定変更
                                        ret = hvmadp.SetLparPci(HVM_IP, CResource.option.HvmShSrcIp, apply_lpar.LparNo, DicPUsbDev[apply_lusb.PhyPortID].PciNo, "Detach", out ErrMsg);
                                        // A failed Detach returns at once with an error carrying
                                        // the LparNo and the shell message from GetShErrMsg.
                                        if (ret != VirtResult.SUCCESS)
                                        {
                                            ErrTrace(VirtLog._FncLine(), "The LPAR USB Detach  failed. Status:" + ret);
                                            vErrInfo = new VirtErrInfo(536872995UL, eErrLevel.err,
                                                new object[] { apply_lpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
                                            return ret;
                                        }
                                        //適用前に現在状態を反映する
                                        conf_lusb.AssignStatus = "A";
                                        // The current status has just been set to "A", so the
                                        // second pass compares the requested status against "A"
                                        // rather than "R".
                                        break;

                                    }
                                }
                            }
                        }
                    }
                }



                //USBの接続
                foreach (CLparData apply_lpar in ApplyHvm.ListLpar)
                {
                    // The second pass runs only after all detaches above have finished, for the
                    // same Add and Edit LPARs.
                    if (((apply_lpar.ChangeFlg == LparMake.Add) ||
                            (apply_lpar.ChangeFlg == LparMake.Edit)))
                    {
                        //適用前のLPARの検索
                        for (j = 0; j < ConfHvm.ListLpar.Count; j++)
                        {
                            if (apply_lpar.LparNo == ConfHvm.ListLpar[j].LparNo)
                                break;
                        }
                        // The LPAR lookup is repeated with j because the first pass's index is not
                        // kept per LPAR.
                        if (j < ConfHvm.ListLpar.Count)
                        {
                            //該当のLPARが見つかった
                            foreach (CLogUSBData apply_lusb in apply_lpar.ListLUsb)
                            {
                                foreach (CLogUSBData conf_lusb in ConfHvm.ListLpar[j].ListLUsb)
                                {
                                    if (apply_lusb.ID == conf_lusb.ID)
                                    {
                                        // Example: current "R", requested "X". The first pass
                                        // detaches and sets "A"; here "A" differs from "X", so the
                                        // command ChgPciDev["X"] is sent. If the requested status
                                        // were "A", nothing more is sent.
                                        if (apply_lusb.AssignStatus == conf_lusb.AssignStatus)
                                            //ステータスが変更されていない
                                            break;

                                        //設定変更
                                        ret = hvmadp.SetLparPci(HVM_IP, CResource.option.HvmShSrcIp, apply_lpar.LparNo, DicPUsbDev[apply_lusb.PhyPortID].PciNo, ChgPciDev[apply_lusb.AssignStatus], out ErrMsg);
                                        // A failure reports the same error code as the detach
                                        // failure, with the LparNo and the shell message.
                                        if (ret != VirtResult.SUCCESS)
                                        {
                                            ErrTrace(VirtLog._FncLine(), "The LPAR USB Assign failed. Status:" + ret);
                                            vErrInfo = new VirtErrInfo(536872995UL, eErrLevel.err,
                                                new object[] { apply_lpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
                                            return ret;
                                        }
                                        //適用前に現在状態を反映する
                                        conf_lusb.AssignStatus = apply_lusb.AssignStatus;
                                        // The current status is updated after success, so running
                                        // the method again with the same request sends no command.
                                        break;

                                    }
                                }
                            }
                        }
                    }
                }


                // Returned after both passes finish with no failing command.
                return VirtResult.SUCCESS;

            }
            catch (Exception ex)
            {
                // Any exception, including a status or PhyPortID missing from a lookup, yields
                // InternalError and EXCEPTION.
                ErrMsg = "he allocation of LPAR USB device failed. \nMessage    : " + ex.Message;
                VirtLog.ExceptionTrace(ex, ErrMsg);
                vErrInfo = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }
        }

        /// <summary>
        /// LPARの仮想COMポート設定を実行します
        /// </summary>
        /// <param name="ApplyHvm">適用前HVM情報</param>
        /// <param name="ConfHvm">適用後HVM情報</param>
        /// <param name="vErrInfo">エラー情報</param>
        /// <returns>実行結果</returns>
        VirtResult SetLparMn(CHvmData ApplyHvm, CHvmData ConfHvm, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            // vErrInfo stays success unless a command fails or an exception occurs.
            vErrInfo = VirtErrInfo.Success;
            VirtResult ret = VirtResult.SUCCESS;
            string ErrMsg = "";
            // The command target is taken from ApplyHvm.
            string HVM_IP = ApplyHvm.HvmIP;

            try
            {
                HVMAdapter hvmadp;
                // The adapter is set up the same way as in the other methods of this class.
                hvmadp = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                hvmadp.StopReq = StopReq;
                hvmadp.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HVM_IP));

                // Only Add and Edit LPARs are compared with their current counterpart by LparNo.
                foreach (CLparData apply_lpar in ApplyHvm.ListLpar)
                {
                    if (((apply_lpar.ChangeFlg == LparMake.Add) ||
                            (apply_lpar.ChangeFlg == LparMake.Edit)))
                    {
                        foreach (CLparData conf_lpar in ConfHvm.ListLpar)
                        {
                            // A requested LPAR with no current LPAR of the same LparNo sends
                            // nothing.
                            if (apply_lpar.LparNo == conf_lpar.LparNo)
                            {
                                // Equal MNode values end the scan for this LPAR without sending a
                                // command.
                                if (apply_lpar.MNode == conf_lpar.MNode)
                                    break;

                                //設定変更
                                ret = hvmadp.SetLparMn(HVM_IP, CResource.option.HvmShSrcIp, apply_lpar.LparNo, apply_lpar.MNode, out ErrMsg);
                                // A failed change returns at once with an error carrying the
                                // LparNo and the shell message.
                                if (ret != VirtResult.SUCCESS)
                                {
                                    ErrTrace(VirtLog._FncLine(), "The LPAR virtual COM change1 failed. Status:" + ret);
                                    vErrInfo = new VirtErrInfo(536872978UL, eErrLevel.err,
                                        new object[] { apply_lpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
                                    return ret;
                                }
                                // The current MNode is updated only after the HVM accepted the new
                                // value.
                                conf_lpar.MNode = apply_lpar.MNode;
                            }
                        }
                    }
                }

                // Returned when every needed MNode change succeeded.
                return VirtResult.SUCCESS;

            }
            catch (Exception ex)
            {
                // Any exception yields InternalError and EXCEPTION.
                ErrMsg = "The LPAR VCom change failed. \nMessage    : " + ex.Message;
                VirtLog.ExceptionTrace(ex, ErrMsg);
                vErrInfo = VirtErrInfo.InternalError;
                return VirtResult.EXCEPTION;
            }
        }

        #region #2659対応 LPARのEFI Boot Order設定を追加

        /// <summary>
        /// EFI Boot Orderの設定を実行する
        /// </summary>
        /// <param name="ApplyLpar">適用前LPARのEFI Boot Order情報</param>
        /// <param name="ConfLpar">適用後LPAR情報</param>
        /// <param name="vErrInfo">エラー情報</param>
        /// <returns>処理状態</returns>
        VirtResult SetEfiBootOrder(
            string HVM_IP,
            CLparData ApplyLpar,
            CLparData ConfLpar,
            out string ErrMsg,
            out VirtErrInfo vErrInfo,
            VirtStopReq StopReq)
        {
            ErrMsg = "";
            vErrInfo = VirtErrInfo.Success;
            VirtResult ret = VirtResult.SUCCESS;

            // modified decides whether anything is sent to the HVM; it becomes true on the first
            // difference found.
            bool modified = false;  // 変更ありフラグ

            try
            {
                // EfiBootOrderが存在しない場合は、処理を終了する
                if (ApplyLpar.ListEfiBootOrder == null)
                {
                    // A null requested boot list means there is nothing to apply, so success is
                    // returned without checking the LPAR status.
                    return VirtResult.SUCCESS;
                }
                else
                {
                    // An empty requested list is treated the same as a null one.
                    int efiBootOrderCount = ApplyLpar.ListEfiBootOrder.Count();
                    if (efiBootOrderCount == 0)
                    {
                        return VirtResult.SUCCESS;
                    }
                }

                // LPARの状態チェック
                if (ApplyLpar.Status != "DEACT")
                {
                    // Boot order is changed only when the LPAR status is "DEACT"; any other status
                    // returns NOT_READY with an error naming the LPAR.
                    vErrInfo = new VirtErrInfo(805442358UL, eErrLevel.err, new object[] { ApplyLpar.LparNo });
                    ErrTrace(VirtLog._FncLine(), "The LPAR Efi Boot Order change failed. LPAR status error. LPAR Status:" + ApplyLpar.Status);
                    return VirtResult.NOT_READY;
                }

                #region 変更有無チェック

                // A null current list always counts as a change.
                if (ConfLpar.ListEfiBootOrder == null)
                {
                    modified = true;
                }
                else
                {
                    // BootNo、BootIndexが-1のものを再定義
                    List<CEfiBootOrderData> ConfList = new List<CEfiBootOrderData>();
                    // The two lists are filtered on different fields: current entries with BootNo
                    // -1 and requested entries with BootIndex -1 are dropped.
                    List<CEfiBootOrderData> ApplyList = new List<CEfiBootOrderData>();
                    // Current and requested entries are both sorted by BootIndex (current ones
                    // read from the HVM carry no BootIndex and keep their BootNo order);
                    // entries with -1 are dropped. Two lists are then equal only if, position by
                    // position, BootNo and BootName match, e.g. current BootNo 1,3 against
                    // requested entries whose BootIndex order yields BootNo 1,3.
                    foreach (CEfiBootOrderData ced in ConfLpar.ListEfiBootOrder.OrderBy(Ce => Ce.BootIndex).ThenBy(Ce => Ce.BootNo))
                    {
                        if (ced.BootNo != -1)
                        {
                            ConfList.Add(ced);
                        }
                    }

                    // OrderBy is stable, so requested entries that share a BootIndex keep their
                    // list order.
                    foreach (CEfiBootOrderData apd in ApplyLpar.ListEfiBootOrder.OrderBy(Ap => Ap.BootIndex))
                    {
                        if (apd.BootIndex != -1)
                        {
                            ApplyList.Add(apd);
                        }
                    }

                    // アイテム数が異なっていたら変更ありフラグを有効にする
                    if (ConfList.Count() != ApplyList.Count())
                    {
                        // A different number of kept entries is a change without comparing fields.
                        modified = true;
                    }
                    else
                    {
                        // Here both lists have the same length, so the same index is valid in
                        // each.
                        for (int i = 0; i < ApplyList.Count(); i++)
                        {
                            CEfiBootOrderData applyRec = ApplyList[i];
                            CEfiBootOrderData confRec = ConfList[i];

                            // Only BootNo and BootName are compared; differences in other fields
                            // do not count as a change.
                            if (applyRec.BootNo != confRec.BootNo ||
                                applyRec.BootName != confRec.BootName)
                            {
                                // 1件でも違いが合った時点で変更ありフラグを有効にする
                                modified = true;
                                break;
                            }
                        }
                    }
                }

                // With no change, success is returned without contacting the HVM and without
                // touching ConfLpar.
                if (modified == false)
                {
                    return VirtResult.SUCCESS;
                }

                #endregion

                HVMAdapter HVM;
                // The adapter is created only after a change has been found.
                HVM = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
                HVM.StopReq = StopReq;
                HVM.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HVM_IP));

                string wifename = "";

                // File creation and upload run under Lock_SetEfiBootOrder, so callers holding the
                // same lock object perform these two steps one at a time.
                lock (Lock_SetEfiBootOrder)
                {
                    // EFI設定情報をファイルに保存
                    wifename = MakeSetBootOrderFile(HVM_IP, ApplyLpar);
                    // A null or empty file name returns EXCEPTION before any HVM command is sent.
                    if (String.IsNullOrEmpty(wifename))
                    {
                        ret = VirtResult.EXCEPTION;
                        ErrTrace(VirtLog._FncLine(), "SetBootOrderInfo failed. Status:" + ret);
                        vErrInfo = new VirtErrInfo(536873215UL, eErrLevel.err, new object[] { ApplyLpar.LparNo });
                        return ret;
                    }

                    //Boot設定をHVMに発行する
                    ret = HVM.SetBootOrder(HVM_IP, CResource.option.HvmShSrcIp, ApplyLpar.LparNo, wifename, out ErrMsg);
                    // A failed upload returns with an error carrying the LparNo and the shell
                    // message; the LPAR action below is not run.
                    if (ret != VirtResult.SUCCESS)
                    {
                        ErrTrace(VirtLog._FncLine(), "The LPAR Efi Boot Order change failed. Status:" + ret);
                        vErrInfo = new VirtErrInfo(805442357UL, eErrLevel.err,
                                        new object[] { ApplyLpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
                        return ret;
                    }
                }

                //「BootOrder変更開始」コマンドを実行する
                int ret2, ticket;

                // The action returns a ticket for the queued work and ret2, which is subtracted
                // from the 1200 budget in the wait that follows.
                ret = HVM.OprLparAct_BootOpt(HVM_IP, CResource.option.HvmShSrcIp, ApplyLpar.LparNo, "SetBootOrder", 1000, 1200, out ret2, out ErrMsg, out ticket);
                if (ret != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "SetEfiBootOrder LPAR Statas change failed. ChgStatus:SetBootOrder LparNo:" + ApplyLpar.LparNo + " Status:" + ret);
                    vErrInfo = new VirtErrInfo(805442357UL, eErrLevel.err,
                                    new object[] { ApplyLpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
                    return ret;
                }

                // Example: ret2 of 300 leaves 900 for GetHvmResult. That call sets vErrInfo
                // itself, so no error is built here.
                ret = GetHvmResult(HVM_IP, ticket, 1000, (1200 - ret2), out vErrInfo, StopReq);
                if (ret != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "SetEfiBootOrder LPAR Statas change Timeout. ChgStatus:SetBootOrder LparNo:" + ApplyLpar.LparNo + " Status:" + ret);
                    return ret;
                }

                // The local time is written as "yyyy/MM/dd HH:mm:ss" and stored with the file
                // path.
                string nowDate = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                //前回の設定状態をファイル最終保存時間で更新
                VirtViewerFunction fc = new VirtViewerFunction();
                // The stored path is the written file name with ".View" appended.
                ret = fc.SetBootOrderPath(HVM_IP, ApplyLpar.LparNo, wifename + ".View", nowDate, out ErrMsg);
                if (ret != VirtResult.SUCCESS)
                {
                    ErrTrace(VirtLog._FncLine(), "SetBootOrderPath change failed. LparNo:" + ApplyLpar.LparNo + " Status:" + ret);
                    // A failure to record the path returns after the HVM has already applied the
                    // new order, and ConfLpar is left unchanged.
                    vErrInfo = new VirtErrInfo(805442361UL, eErrLevel.err, new object[] { ApplyLpar.LparNo });
                    return ret;
                }

                // 設定値の更新を行う
                CLparData buffer = ApplyLpar.Clone();
                // ConfLpar takes the list from a clone of ApplyLpar rather than from ApplyLpar
                // itself, and only after every step succeeded.
                ConfLpar.ListEfiBootOrder = buffer.ListEfiBootOrder;

            }
            catch (Exception ex)
            {
                // Any exception returns EXCEPTION with the same error code used when the file
                // cannot be written.
                ErrMsg = "he allocation of LPAR PCI device failed. \nMessage    : " + ex.Message;
                VirtLog.ExceptionTrace(ex, ErrMsg);
                vErrInfo = new VirtErrInfo(536873215UL, eErrLevel.err, new object[] { ApplyLpar.LparNo });
                return VirtResult.EXCEPTION;
            }

            // Reached only after the upload, the action, the wait and the path update all
            // succeeded.
            return VirtResult.SUCCESS;
        }

        #endregion
    }
}
