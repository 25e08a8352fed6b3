/*
 * Applies one partition's requested configuration to a hypervisor through HVMAdapter shell calls.
 * The requested state is ApplyLpar and the confirmed state is ConfLpar. LparSetting handles one
 * LPAR: it removes it, adds it, or edits it. For add and edit, it compares each setting and sends
 * only the ones that differ, copying each value into ConfLpar once its call succeeds. CPU changes
 * go to SetLparCpu, which decides how to move between the dedicated and shared pools and the
 * processor groups. SetLparName handles renames for all LPARs of a hypervisor in one pass.
 */
using System;
using System.Collections.Generic;
using ZalroDex.Common;
using ZalroDex.Adapter;
using ZalroDex.Resource;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.Function;
using System.Net.NetworkInformation;
using ZalroDex.Adapter.HVM;

namespace ZalroDex.EasyLpar.Function
{
	/// <summary>
	/// 簡単LPAR生成用機能クラス
	/// </summary>
	public partial class VirtEasyLparFunction
	{
		#region[方向転換]

		/// <summary>
		/// 追加/削除/設定 LPAR全般
		/// </summary>
		/// <param name="HvmIp">仮想マシンのハードウェア管理コンソールIP</param>
		/// <param name="ApplyLpar">パーティション設定値</param>
		/// <param name="ConfLpar">パーティション確定値</param>
		/// <param name="DicPNicPort">物理NICポート情報のディクショナリ</param>
		/// <param name="DicPHbaPort">物理HBAポート情報のディクショナリ</param>
		/// <param name="DicPUsbDev">物理USBデバイス情報のディクショナリ</param>
		/// <param name="DicPScsi">物理SCSI情報のディクショナリ</param>
		/// <param name="ConfHvm">ハードウェア管理コンソール確定値</param>
		/// <param name="vErrInfo">エラー情報</param>
		/// <param name="StopReq">Stopスレッド</param>
		/// <returns>
		///     エラー時:  EXCEPTION例外、ERR_ADD_LPAR追加失敗、ERR_DEL_LPAR削除失敗
		///     成功:      SUCCESS 
		/// </returns>
		public ZalroDex.Common.VirtResult LparSetting(string HvmIp, ZalroDex.Viewer.Common.CLparData ApplyLpar, ZalroDex.Viewer.Common.CLparData ConfLpar,
			Dictionary<string, CPhyNicPortData> DicPNicPort, Dictionary<string, CPhyHBAPortData> DicPHbaPort, Dictionary<string, CPhyUSBData> DicPUsbDev, Dictionary<string, CPhySCSIData> DicPScsi,
			ZalroDex.Viewer.Common.CHvmData ConfHvm, out ZalroDex.Common.VirtErrInfo vErrInfo, ZalroDex.Common.VirtStopReq StopReq)
		{
			// Every failure path returns at once with a specific error code. The settings applied
			// before that point stay applied, and they are already recorded in ConfLpar.
			ZalroDex.Common.VirtResult ret = ZalroDex.Common.VirtResult.SUCCESS;
			vErrInfo = null;
			string ErrMsg;
			// The LPAR number is read into a local before any adapter call, so the catch block can
			// report it. If reading ApplyLpar itself throws, the default of 1 is reported instead.
			int lparNo = 1;
			ZalroDex.Adapter.HVM.HVMAdapter adpt = null;

			try
			{
				lparNo = ApplyLpar.LparNo;
				// An unchanged LPAR returns before any adapter is created, so no shell session is
				// opened for it.
				if (ApplyLpar.ChangeFlg == ZalroDex.Viewer.Common.LparMake.Non)
				{
					return ZalroDex.Common.VirtResult.SUCCESS;
				}

				// One adapter instance serves every call below. It carries the stop request and
				// the secure settings for this hypervisor IP, so those must be set before the
				// first operation.
				adpt = new ZalroDex.Adapter.HVM.HVMAdapter(ZalroDex.Resource.CResource.option.HvmShTimeOut, ZalroDex.Resource.CResource.option.HvmShSrcIp);
				adpt.StopReq = StopReq;
				adpt.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));

				// Deletion is terminal: after the remove succeeds, no other setting is compared or
				// sent.
				if (ApplyLpar.ChangeFlg == ZalroDex.Viewer.Common.LparMake.Del)
				{
					//LPAR削除
					ret = adpt.OprLparRemove(HvmIp, ZalroDex.Resource.CResource.option.HvmShSrcIp, ApplyLpar.LparNo, out ErrMsg);
					if (ret != ZalroDex.Common.VirtResult.SUCCESS)
					{
						ErrTrace(VirtLog._FncLine(), "The deletion of LPAR failed. Status:" + ret);
						// A failed shell call gets an error code with the LPAR number and the
						// shell's error message text as arguments; the later failure branches
						// follow the same pattern.
						vErrInfo = new ZalroDex.Common.VirtErrInfo(536872961UL, ZalroDex.Common.eErrLevel.err, new object[] { ApplyLpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
						return ret;
					}

					//LPARのディレクトリも削除しておく
					ZalroDex.Viewer.Function.VirtViewerFunction function = new VirtViewerFunction();
					//削除
					function.DeleteLparInfoDir(HvmIp, ApplyLpar.LparNo);

					// ConfLpar.ChangeFlg records the operation actually applied: Del here, Add
					// after a successful add, and Edit for every other flag.
					ConfLpar.ChangeFlg = LparMake.Del;

					return VirtResult.SUCCESS;
				}
				else if (ApplyLpar.ChangeFlg == ZalroDex.Viewer.Common.LparMake.Add)
				{
					//対象LPAR新規追加
					ret = adpt.OprLparAdd(HvmIp, ZalroDex.Resource.CResource.option.HvmShSrcIp, ApplyLpar.LparNo, out ErrMsg);
					if (ret != ZalroDex.Common.VirtResult.SUCCESS)
					{
						ErrTrace(VirtLog._FncLine(), "The adding of LPAR failed. Status:" + ret);
						vErrInfo = new ZalroDex.Common.VirtErrInfo(536872962UL, ZalroDex.Common.eErrLevel.err, new object[] { ApplyLpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
						return ret;
					}

					// An add does not return here. Execution continues so the new LPAR receives
					// every setting that differs from ConfLpar.
					ConfLpar.ChangeFlg = LparMake.Add;
				}
				else
				{
					ConfLpar.ChangeFlg = LparMake.Edit;
				}

				//<LPAR基本情報>
				//  Guest NUMAの設定変更
				if (ApplyLpar.GuestNuma != ConfLpar.GuestNuma)
				{
					// The "ON"/other string is turned into a boolean for the adapter. Any value
					// other than exactly "ON" disables guest NUMA.
					ret = adpt.SetLPARGuestNUMA(HvmIp, ZalroDex.Resource.CResource.option.HvmShSrcIp, ApplyLpar.LparNo, ApplyLpar.GuestNuma == "ON", out ErrMsg);
					if (ret != ZalroDex.Common.VirtResult.SUCCESS)
					{
						ErrTrace(VirtLog._FncLine(), "The LPAR GuestNUMA change failed. Status:" + ret);
						vErrInfo = new ZalroDex.Common.VirtErrInfo(536873000UL, ZalroDex.Common.eErrLevel.err, new object[] { ApplyLpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
						return ret;
					}
					ConfLpar.GuestNuma = ApplyLpar.GuestNuma;
				}
                
				//  メモリサイズの変更
				if (ApplyLpar.MemSize != ConfLpar.MemSize)
				{
                    // This check reads ConfLpar.GuestNuma, which the NUMA step above has just
                    // updated. With guest NUMA on, plain memory size is not sent and
                    // ConfLpar.MemSize stays unchanged; memory is then set per node in the
                    // node-memory step further down.
                    if (ConfLpar.GuestNuma != "ON")
                    {
                        ret = adpt.SetLparMem(HvmIp, ZalroDex.Resource.CResource.option.HvmShSrcIp, ApplyLpar.LparNo, ApplyLpar.MemSize, out ErrMsg);
                        if (ret != ZalroDex.Common.VirtResult.SUCCESS)
                        {
                            ErrTrace(VirtLog._FncLine(), "The LPAR memory change failed. Status:" + ret);
                            vErrInfo = new ZalroDex.Common.VirtErrInfo(536872964UL, ZalroDex.Common.eErrLevel.err, new object[] { ApplyLpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
                            return ret;
                        }
                        ConfLpar.MemSize = ApplyLpar.MemSize;
                    }
				}


				//CPU情報
				ret = this.SetLparCpu(HvmIp, ApplyLpar, ConfLpar, out ErrMsg, out vErrInfo, StopReq);
				if (ret != ZalroDex.Common.VirtResult.SUCCESS)
				{
					ErrTrace(VirtLog._FncLine(), "The LPAR CPU change failed. Status:" + ret);
					// If SetLparCpu produced no coded error, for example on NOT_READY or an
					// adapter failure, a generic CPU-change error is built. A coded error from the
					// progress wait is kept as is.
					if (vErrInfo.ErrCode == 0)
					{
						vErrInfo = new ZalroDex.Common.VirtErrInfo(536872965UL, ZalroDex.Common.eErrLevel.err, new object[] { ApplyLpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
					}
					return ret;
				}

				//  MemoryBank所属ノードの設定変更
				if (ApplyLpar.MNode != ConfLpar.MNode)
				{
					ret = adpt.SetLparMn(HvmIp, ZalroDex.Resource.CResource.option.HvmShSrcIp, ApplyLpar.LparNo, ApplyLpar.MNode, out ErrMsg);
					if (ret != ZalroDex.Common.VirtResult.SUCCESS)
					{
						ErrTrace(VirtLog._FncLine(), "The LPAR MemoryNode change failed. Status:" + ret);
						vErrInfo = new ZalroDex.Common.VirtErrInfo(536872968UL, ZalroDex.Common.eErrLevel.err, new object[] { ApplyLpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
						return ret;
					}
					ConfLpar.MNode = ApplyLpar.MNode;
				}

				//<アイドル使用率LPAR管理設定>
				//  アイドル検出等の管理
				if (ApplyLpar.IdleDetect != ConfLpar.IdleDetect)
				{
					// Idle detection, cost control and capping are stored as values that are
					// translated through ChgYesNo before being sent. Automatic activation and
					// pre-boot are sent as stored.
					ret = adpt.SetLparId(HvmIp, ZalroDex.Resource.CResource.option.HvmShSrcIp, ApplyLpar.LparNo, ChgYesNo[ApplyLpar.IdleDetect], out ErrMsg);
					if (ret != ZalroDex.Common.VirtResult.SUCCESS)
					{
						ErrTrace(VirtLog._FncLine(), "The LPAR IdleDetect change failed. Status:" + ret);
						vErrInfo = new ZalroDex.Common.VirtErrInfo(536872968UL, ZalroDex.Common.eErrLevel.err, new object[] { ApplyLpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
						return ret;
					}
					ConfLpar.IdleDetect = ApplyLpar.IdleDetect;
				}
				//  自動起動の設定
				if (ApplyLpar.AutoAct != ConfLpar.AutoAct)
				{
					ret = adpt.SetLparAa(HvmIp, ZalroDex.Resource.CResource.option.HvmShSrcIp, ApplyLpar.LparNo, ApplyLpar.AutoAct, out ErrMsg);
					if (ret != ZalroDex.Common.VirtResult.SUCCESS)
					{
						ErrTrace(VirtLog._FncLine(), "The LPAR AutoAct change failed. Status:" + ret);
						vErrInfo = new ZalroDex.Common.VirtErrInfo(536872969UL, ZalroDex.Common.eErrLevel.err, new object[] { ApplyLpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
						return ret;
					}
					ConfLpar.AutoAct = ApplyLpar.AutoAct;
				}
				//  コスト制御の設定
				if (ApplyLpar.SelAC != ConfLpar.SelAC)
				{
					ret = adpt.SetLparAc(HvmIp, ZalroDex.Resource.CResource.option.HvmShSrcIp, ApplyLpar.LparNo, ChgYesNo[ApplyLpar.SelAC], out ErrMsg);
					if (ret != ZalroDex.Common.VirtResult.SUCCESS)
					{
						ErrTrace(VirtLog._FncLine(), "The LPAR SelAC change failed. Status:" + ret);
						vErrInfo = new ZalroDex.Common.VirtErrInfo(536872976UL, ZalroDex.Common.eErrLevel.err, new object[] { ApplyLpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
						return ret;
					}
					ConfLpar.SelAC = ApplyLpar.SelAC;
				}
				//  キャップの有無
				if (ApplyLpar.Capping != ConfLpar.Capping)
				{
					ret = adpt.SetLparPc(HvmIp, ZalroDex.Resource.CResource.option.HvmShSrcIp, ApplyLpar.LparNo, ChgYesNo[ApplyLpar.Capping], out ErrMsg);
					if (ret != ZalroDex.Common.VirtResult.SUCCESS)
					{
						ErrTrace(VirtLog._FncLine(), "The LPAR Capping change failed. Status:" + ret);
						vErrInfo = new ZalroDex.Common.VirtErrInfo(536872977UL, ZalroDex.Common.eErrLevel.err, new object[] { ApplyLpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
						return ret;
					}
					ConfLpar.Capping = ApplyLpar.Capping;
				}

				//<基本ソフトウェア設定>
				//  事前起動の設定変更
				if (ApplyLpar.PreBoot != ConfLpar.PreBoot)
				{
					ret = adpt.SetLparPb(HvmIp, ZalroDex.Resource.CResource.option.HvmShSrcIp, ApplyLpar.LparNo, ApplyLpar.PreBoot, out ErrMsg);
					if (ret != ZalroDex.Common.VirtResult.SUCCESS)
					{
						ErrTrace(VirtLog._FncLine(), "The LPAR PreBoot F/W change failed. Status:" + ret);
						vErrInfo = new ZalroDex.Common.VirtErrInfo(536872979UL, ZalroDex.Common.eErrLevel.err, new object[] { ApplyLpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
						return ret;
					}
					ConfLpar.PreBoot = ApplyLpar.PreBoot;
				}

				//<入出力情報>
				//  仮想NICデバイス種別
				if (ApplyLpar.VNicDevType != ConfLpar.VNicDevType)
				{
					ret = adpt.SetLparVnicDev(HvmIp, ZalroDex.Resource.CResource.option.HvmShSrcIp, ApplyLpar.LparNo, ApplyLpar.VNicDevType, out ErrMsg);
					if (ret != ZalroDex.Common.VirtResult.SUCCESS)
					{
						ErrTrace(VirtLog._FncLine(), "The LPAR VNicDevType change failed. Status:" + ret);
						vErrInfo = new ZalroDex.Common.VirtErrInfo(536872966UL, ZalroDex.Common.eErrLevel.err, new object[] { ApplyLpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
						return ret;
					}
					ConfLpar.VNicDevType = ApplyLpar.VNicDevType;
				}

				//  論理プロセッサ配置の変更
				for (int i = 0; i < ConfLpar.ListLCpu.Count; i++)
				{
					//変更ありの場合実行
					if (ApplyLpar.ListLCpu[i].Status != ConfLpar.ListLCpu[i].Status)
					{
						// The logical CPU number is sent as a string together with the requested
						// status. Only entries whose status differs are changed, one shell call
						// per changed entry.
						ret = adpt.SetLparLProc(HvmIp, ZalroDex.Resource.CResource.option.HvmShSrcIp, ApplyLpar.LparNo, ApplyLpar.ListLCpu[i].LCpuNo.ToString(), ApplyLpar.ListLCpu[i].Status, out ErrMsg);
						if (ret != ZalroDex.Common.VirtResult.SUCCESS)
						{
							ErrTrace(VirtLog._FncLine(), "The LPAR LogProc Allocate change failed. Status:" + ret);
							// This error carries both the LPAR number and the logical CPU number,
							// so the failing entry can be identified.
							vErrInfo = new ZalroDex.Common.VirtErrInfo(536872980UL, ZalroDex.Common.eErrLevel.err, new object[] { ApplyLpar.LparNo, ApplyLpar.ListLCpu[i].LCpuNo }, new object[] { GetShErrMsg(ErrMsg) });
							return ret;
						}

						ConfLpar.ListLCpu[i].Status = ApplyLpar.ListLCpu[i].Status;
					}
				}

				//NIC
				ret = this.SetLparNic(HvmIp, ApplyLpar, ConfLpar, ConfHvm, out ErrMsg, StopReq);
				if (ret != ZalroDex.Common.VirtResult.SUCCESS)
				{
					ErrTrace(VirtLog._FncLine(), "The LPAR NIC change failed. Status:" + ret);
					if (vErrInfo.ErrCode == 0)
					{
						vErrInfo = new ZalroDex.Common.VirtErrInfo(536872966UL, ZalroDex.Common.eErrLevel.err, new object[] { ApplyLpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
					}
					return ret;
				}

				//物理デバイスのアサイン
				ret = this.SetLparPci(HvmIp, ApplyLpar, ConfLpar, DicPNicPort, DicPHbaPort, DicPUsbDev, DicPScsi, out ErrMsg, StopReq);
				if (ret != ZalroDex.Common.VirtResult.SUCCESS)
				{
					ErrTrace(VirtLog._FncLine(), "The LPAR PCI change failed. Status:" + ret);
					if (vErrInfo.ErrCode == 0)
					{
						vErrInfo = new ZalroDex.Common.VirtErrInfo(536872967UL, ZalroDex.Common.eErrLevel.err, new object[] { ApplyLpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
					}
					return ret;
				}

				//  GuestNUMA有効時のNumaMemorySettingの変更
                //  不整合を防ぐためGuestNUMAがONの時の設定
                if (!VirtLib.EqualsList(ApplyLpar.ListNumaMemAssign, ConfLpar.ListNumaMemAssign) 
                    && ConfLpar.GuestNuma == "ON"
                    && (ApplyLpar.ListNumaMemAssign != null && ApplyLpar.ListNumaMemAssign.Count >0 ))
                {
					//"nodemem=0,0 nodemem=1,0"
					string strNodeMems = "";
					// Builds one argument string from the assignments. For example, node 0 with
					// 1024 and node 1 with 2048 give " nodemem=0,1024 nodemem=1,2048"; Trim then
					// removes the leading space.
					ApplyLpar.ListNumaMemAssign.ForEach(
						delegate(ZalroDex.Viewer.Common.CNumaMemAssignData x)
						{
							strNodeMems += " nodemem=" + x.NodeNo + "," + x.MemSize;
						});
					strNodeMems = strNodeMems.Trim();
					ret = adpt.SetLPARNodeMem(HvmIp, ZalroDex.Resource.CResource.option.HvmShSrcIp, ApplyLpar.LparNo, strNodeMems, out ErrMsg);
					if (ret != ZalroDex.Common.VirtResult.SUCCESS)
					{
						ErrTrace(VirtLog._FncLine(), "The LPAR Node memory set failed. Status:" + ret);
						vErrInfo = new ZalroDex.Common.VirtErrInfo(536873001UL, ZalroDex.Common.eErrLevel.err, new object[] { ApplyLpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
						return ret;
					}
					// ConfLpar's list is created or emptied and then refilled with a Clone of each
					// requested entry. It is not assigned ApplyLpar's list directly.
					if (ConfLpar.ListNumaMemAssign == null)
					{
						ConfLpar.ListNumaMemAssign = new List<CNumaMemAssignData>();
					}
					else
					{
						ConfLpar.ListNumaMemAssign.Clear();
					}
					ApplyLpar.ListNumaMemAssign.ForEach(delegate(CNumaMemAssignData x) { ConfLpar.ListNumaMemAssign.Add(x.Clone()); });
				}

                //  アイドルモードの設定
                if (ApplyLpar.IdleMode != ConfLpar.IdleMode)
                {
                    // The idle mode is the last setting. Any earlier failure returns before it is
                    // compared.
                    ret = adpt.SetLPARIdleMode(HvmIp, ZalroDex.Resource.CResource.option.HvmShSrcIp, ApplyLpar.LparNo, ApplyLpar.IdleMode, out ErrMsg);
                    if (ret != ZalroDex.Common.VirtResult.SUCCESS)
                    {
                        ErrTrace(VirtLog._FncLine(), "The LPAR Idle Mode change failed. Status:" + ret);
                        vErrInfo = new ZalroDex.Common.VirtErrInfo(536873008UL, 
                            ZalroDex.Common.eErrLevel.err, 
                            new object[] { ApplyLpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
                        return ret;
                    }
                    ConfLpar.IdleMode = ApplyLpar.IdleMode;
                }
			}
			catch (Exception e)
			{
				ErrMsg = "The setting of LPAR failed. \nMessage    : " + e.Message;
				ZalroDex.Common.VirtLog.ExceptionTrace(e, ErrMsg);
				// The exception error has an empty message-argument array, unlike the shell
				// failures, because there is no shell message to report.
				vErrInfo = new ZalroDex.Common.VirtErrInfo(536873215UL, ZalroDex.Common.eErrLevel.err, new object[] { lparNo }, new object[] { });

				ret = ZalroDex.Common.VirtResult.EXCEPTION;
				return ret;
			}
			return VirtResult.SUCCESS;
		}

		/// <summary>
		///  LPAR名前変更
		/// </summary>
		/// <param name="ApplyHvm">ハードウェア管理コンソール設定値</param>
		/// <param name="ConfHvm">ハードウェア管理コンソール確定値</param>
		/// <param name="vErrInfo">エラー情報</param>
		/// <param name="StopReq">Stopスレッド</param>
		/// <returns>
		///     エラー時:  EXCEPTION例外、LPAR名変更失敗
		///     成功:      SUCCESS 
		/// </returns>
		private ZalroDex.Common.VirtResult SetLparName(ZalroDex.Viewer.Common.CHvmData ApplyHvm, ZalroDex.Viewer.Common.CHvmData ConfHvm, out ZalroDex.Common.VirtErrInfo vErrInfo, VirtStopReq StopReq)
		{
			// Renames run over every LPAR of the hypervisor in one pass, using a single adapter.
			// The pass stops at the first failed rename, and LPARs renamed before it keep their
			// new names.
			ZalroDex.Common.VirtResult ret = ZalroDex.Common.VirtResult.SUCCESS;
			vErrInfo = ZalroDex.Common.VirtErrInfo.Success;
			string ErrMsg = "";

			try
			{
				string HVM_IP = ApplyHvm.HvmIP;
				ZalroDex.Adapter.HVM.HVMAdapter adpt = new ZalroDex.Adapter.HVM.HVMAdapter(ZalroDex.Resource.CResource.option.HvmShTimeOut, ZalroDex.Resource.CResource.option.HvmShSrcIp);
				adpt.StopReq = StopReq;
				adpt.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HVM_IP));

				int MAX_LPAR = ApplyHvm.GetMaxVal("LPAR_DEF");
				foreach (ZalroDex.Viewer.Common.CLparData applyLpar in ApplyHvm.ListLpar)
				{
					// Undefined slots, unchanged LPARs and LPARs marked for deletion are skipped.
					// Only added or edited LPARs can be renamed here.
					if (applyLpar.Defined == false)
					{
						//次のLPAR
						continue;
					}

					if (applyLpar.ChangeFlg == ZalroDex.Viewer.Common.LparMake.Non || applyLpar.ChangeFlg == ZalroDex.Viewer.Common.LparMake.Del)
					{
						//次のLPAR
						continue;
					}

					// The confirmed LPAR is matched by LparNo, not by list position. When no
					// confirmed entry exists, the name is left as is.
					ZalroDex.Viewer.Common.CLparData confLpar = ConfHvm.ListLpar.Find(delegate(ZalroDex.Viewer.Common.CLparData x) { return x.LparNo == applyLpar.LparNo; });

					//同じでなければLPAR名変更
					if (confLpar != null && applyLpar.Name != confLpar.Name)
					{
						ret = adpt.SetLparName(HVM_IP, ZalroDex.Resource.CResource.option.HvmShSrcIp, applyLpar.LparNo, applyLpar.Name, out ErrMsg);
						if (ret != ZalroDex.Common.VirtResult.SUCCESS)
						{
							ErrTrace(VirtLog._FncLine(), "The LPAR name change failed. Status:" + ret);
							vErrInfo = new ZalroDex.Common.VirtErrInfo(536872963UL, ZalroDex.Common.eErrLevel.err, new object[] { applyLpar.LparNo }, new object[] { GetShErrMsg(ErrMsg) });
							return ret;
						}

						// Updating confLpar inside ConfHvm.ListLpar keeps the confirmed hypervisor
						// data in step with each rename as it succeeds.
						confLpar.Name = applyLpar.Name;
					}
				}

				vErrInfo = ZalroDex.Common.VirtErrInfo.Success;
				return ZalroDex.Common.VirtResult.SUCCESS;
			}
			catch (Exception ex)
			{
				ErrMsg = "The LPAR Name change failed. \nMessage    : " + ex.Message;
				ZalroDex.Common.VirtLog.ExceptionTrace(ex, ErrMsg);
				// An exception maps to InternalError, not to the rename-specific error code built
				// for a failed shell call.
				vErrInfo = ZalroDex.Common.VirtErrInfo.InternalError;
				return ZalroDex.Common.VirtResult.EXCEPTION;

			}
		}
		#endregion

		#region 追加メソッド定義
		/// <summary>
		/// LPARのCPU設定を行う。
		/// </summary>
		/// <param name="HVM_IP">ハードウェア管理コンソールIP</param>
		/// <param name="ApplyLpar">パーティション設定値</param>
		/// <param name="ConfLpar">パーティション確定値</param>
		/// <param name="ErrMsg">エラーメッセージ</param>
		/// <param name="vErrInfo">エラー情報</param>
		/// <param name="StopReq">Stopスレッド</param>
		/// <returns></returns>
		private ZalroDex.Common.VirtResult SetLparCpu(string HVM_IP
						, ZalroDex.Viewer.Common.CLparData ApplyLpar
						, ZalroDex.Viewer.Common.CLparData ConfLpar
						, out string ErrMsg
						, out ZalroDex.Common.VirtErrInfo vErrInfo
						, ZalroDex.Common.VirtStopReq StopReq)
		{
			// Returns SUCCESS without any adapter call when the group, the Srv value and both CPU
			// counts all match. ConfLpar's CPU fields are updated only after each step succeeds.
			ZalroDex.Common.VirtResult ret = ZalroDex.Common.VirtResult.SUCCESS;
			ErrMsg = "";
			vErrInfo = ZalroDex.Common.VirtErrInfo.Success;
			bool chgGroup = false;
			bool chgSrv = false;
			// The value is assigned by the branches below. By the code, 0 moves the LPAR to the
			// dedicated pool ("D") with the same count, and 1 moves it to the shared pool ("S"). 2
			// sets the dedicated count, 3 sets the shared count, and 4 keeps a dedicated LPAR
			// dedicated while its group changes.
			int chgCpuType = -1;//0:Ded->Shr 1:Shr->Ded 2:Ded->Ded 3:Shr->Shr
			int cpu_num = 0;
			try
			{
				//同じかどうかチェック。同じでなければそのステージごとの設定に入る
				//Sri/Actの整合性はHVM側で。
				//整合性は事前にチェックされている。→DLPAR以外では行われていないが。
				if (ApplyLpar.ProcGroupNo != ConfLpar.ProcGroupNo)
				{
					chgGroup = true;
				}
				if (ApplyLpar.Srv != ConfLpar.Srv)
				{
					chgSrv = true;
				}
				//DED>1 or SHR>1が比較しているのと違うところ
				if ((ApplyLpar.DedCPU != ConfLpar.DedCPU) || (ApplyLpar.ShrCPU != ConfLpar.ShrCPU))
				{
                    // Example: with ConfLpar at Shr=2, Ded=0 and ApplyLpar at Ded=2, Shr=0, the
                    // dedicated count equals the old shared count, so case 0 sets cpu_num to 2 and
                    // only the pool changes.
                    if ((ApplyLpar.DedCPU != 0) && (ApplyLpar.DedCPU == ConfLpar.ShrCPU))
					{
						cpu_num = ApplyLpar.DedCPU;
						chgCpuType = 0;
					}
					else if ((ApplyLpar.ShrCPU != 0) && (ApplyLpar.ShrCPU == ConfLpar.DedCPU))
					{
						cpu_num = ApplyLpar.ShrCPU;
						chgCpuType = 1;
					}
					else if ((ApplyLpar.DedCPU != 0) && (ConfLpar.ShrCPU != 0))
					{
						cpu_num = ApplyLpar.DedCPU;
						chgCpuType = 2;
					}
					else if ((ApplyLpar.ShrCPU != 0) && (ConfLpar.DedCPU != 0))
					{
						cpu_num = ApplyLpar.ShrCPU;
						chgCpuType = 3;
					}
					else if (ApplyLpar.DedCPU != 0)
					{
						cpu_num = ApplyLpar.DedCPU;
						chgCpuType = 2;
					}
					else if (ApplyLpar.ShrCPU != 0)
					{
						cpu_num = ApplyLpar.ShrCPU;
						chgCpuType = 3;
					}
					else
					{
						// If both requested counts are zero, the shared count is set to 0 through
						// case 3.
						cpu_num = 0;
						chgCpuType = 3;
					}
				
				}
				else if (chgGroup)
				{
					if (ApplyLpar.DedCPU > 0)
					{
						cpu_num = ApplyLpar.DedCPU;
						chgCpuType = 4;
					}
				}

				//変更しないなら終了
				if (!chgGroup && chgCpuType == -1 && !chgSrv)
				{
					return ZalroDex.Common.VirtResult.SUCCESS;
				}

				// On an active LPAR, cases 2 and 3 stop here with NOT_READY before any adapter
				// call. ErrMsg and vErrInfo are left empty, so the caller supplies the error.
				if (ApplyLpar.Status == "ACT")
				{
					//ApplyLPARがActivate状態でCPUのCHG=2or3（Shr/Ded割り当て数を変更）はエラー
					if (chgCpuType == 2 || chgCpuType == 3)
					{
						ErrTrace(VirtLog._FncLine(), "CPU change failed because of LPAR ACT.");
						return ZalroDex.Common.VirtResult.NOT_READY;
					}
				}


				ZalroDex.Adapter.HVM.HVMAdapter adpt = new ZalroDex.Adapter.HVM.HVMAdapter(ZalroDex.Resource.CResource.option.HvmShTimeOut, ZalroDex.Resource.CResource.option.HvmShSrcIp);
				adpt.StopReq = StopReq;
				adpt.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HVM_IP));

				// Case 4 runs in three steps: move to shared, change group, move back to
				// dedicated. For example, Ded=4 with a new group ends as Ded=4 in the new group,
				// with the group change made while the LPAR is in the shared pool.
				if (chgCpuType == 1 || chgCpuType == 4)
				{
					// グループ指定せず、パーティションを Shared Pool へ移行
					ret = adpt.OprLparSchd(HVM_IP, ZalroDex.Resource.CResource.option.HvmShSrcIp, ApplyLpar.LparNo, "S", out ErrMsg, out int progress);
					if (ret != ZalroDex.Common.VirtResult.SUCCESS)
					{
						ErrTrace(VirtLog._FncLine(), "The LPAR ShrCPU change failed. Status:" + ret);
						return ret;
					}
					//待機
					ret = this.GetHvmResult(HVM_IP, progress, 1000, 1200, out vErrInfo, StopReq);
					if (ret != ZalroDex.Common.VirtResult.SUCCESS)
					{
						ErrTrace(VirtLog._FncLine(), "The LPAR ShrCPU Check failed. Status:" + ret);
						return ret;
					}
					// For case 4 this briefly records the LPAR as shared in ConfLpar. The step
					// below reverses it if it succeeds, so a failure in between leaves ConfLpar
					// showing the shared state.
					ConfLpar.ShrCPU = cpu_num;
					ConfLpar.DedCPU = 0;
				}
				if (chgGroup)
				{//622指定のみの場合は該当しないはず
					// Like the pool moves, the group change is asynchronous and is waited on
					// through its progress handle before ConfLpar.ProcGroupNo is updated.
					ret = adpt.OprLparPrcGrup(HVM_IP, ZalroDex.Resource.CResource.option.HvmShSrcIp, ApplyLpar.LparNo, ApplyLpar.ProcGroupNo, out ErrMsg, out int progress);
					if (ret != ZalroDex.Common.VirtResult.SUCCESS)
					{
						ErrTrace(VirtLog._FncLine(), "The LPAR CPU group change failed. Status:" + ret);
						return ret;
					}
					//待機
					ret = this.GetHvmResult(HVM_IP, progress, 1000, 1200, out vErrInfo, StopReq);
					if (ret != ZalroDex.Common.VirtResult.SUCCESS)
					{
						ErrTrace(VirtLog._FncLine(), "The LPAR group Check failed. Status:" + ret);
						return ret;
					}
					ConfLpar.ProcGroupNo = ApplyLpar.ProcGroupNo;
				}
				if (chgCpuType == 0 || chgCpuType == 4)
				{
					// グループ指定せず、パーティションを Dedicated Pool へ戻す
					ret = adpt.OprLparSchd(HVM_IP, ZalroDex.Resource.CResource.option.HvmShSrcIp, ApplyLpar.LparNo, "D", out ErrMsg, out int progress);
					if (ret != ZalroDex.Common.VirtResult.SUCCESS)
					{
						ErrTrace(VirtLog._FncLine(), "The LPAR DedCPU change failed. Status:" + ret);
						return ret;
					}
					//待機
					ret = this.GetHvmResult(HVM_IP, progress, 1000, 1200, out vErrInfo, StopReq);
					if (ret != ZalroDex.Common.VirtResult.SUCCESS)
					{
						ErrTrace(VirtLog._FncLine(), "The LPAR DedCPU Check failed. Status:" + ret);
						return ret;
					}
					ConfLpar.ShrCPU = 0;
					ConfLpar.DedCPU = cpu_num;
				}
				if (chgCpuType == 2 || chgCpuType == 3)
				{
					//専用LPARの割り当てCPU数を変更
					if (chgCpuType == 2)
					{
						// The count changes in cases 2 and 3 are direct calls with no progress
						// wait, unlike the pool and group operations above.
						ret = adpt.SetLparDedProc(HVM_IP, ZalroDex.Resource.CResource.option.HvmShSrcIp, ApplyLpar.LparNo, cpu_num, out ErrMsg);
					}
					//共用LPARの割り当てCPU数を変更
					else
					{
						ret = adpt.SetLPARShrProc(HVM_IP, ZalroDex.Resource.CResource.option.HvmShSrcIp, ApplyLpar.LparNo, cpu_num, out ErrMsg);
					}
					if (ret != ZalroDex.Common.VirtResult.SUCCESS)
					{
						ErrTrace(VirtLog._FncLine(), "The LPAR CPU num change failed. Status:" + ret);
						return ret;
					}
					if (chgCpuType == 2)
					{
						ConfLpar.DedCPU = cpu_num;
						ConfLpar.ShrCPU = 0;
					}
					else
					{
						ConfLpar.ShrCPU = cpu_num;
						ConfLpar.DedCPU = 0;
					}

				}
				// Srv is applied last and independently, so it can change alone even when no CPU
				// count or group change was found.
				if (chgSrv)
				{
					ret = adpt.SetLparSrv(HVM_IP, ZalroDex.Resource.CResource.option.HvmShSrcIp, ApplyLpar.LparNo, ApplyLpar.Srv, out ErrMsg);
					if (ret != ZalroDex.Common.VirtResult.SUCCESS)
					{
						ErrTrace(VirtLog._FncLine(), "The LPAR CpuSrv change failed. Status:" + ret);
						return ret;
					}
					ConfLpar.Srv = ApplyLpar.Srv;
				}
			}
			catch (Exception ex)
			{
				// Only ErrMsg is set here; vErrInfo keeps whatever it held, so the caller's check
				// for a coded error decides which error is reported.
				ErrMsg = "The LPAR CPU change failed. \nMessage    : " + ex.Message;
				ZalroDex.Common.VirtLog.ExceptionTrace(ex, ErrMsg);
				return VirtResult.EXCEPTION;
			}

			return VirtResult.SUCCESS;
		}

		#endregion
	}
}
