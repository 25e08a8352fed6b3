/*
 * Converts HVM configurations between three shapes: the live configuration that HVMAdapter reads
 * from an HVM, the CHvmData the screens work on, and CConfFileData written out as an XML file.
 * GetHvmData fills a CHvmData from the HVM. MakePlanData lays a configuration file's LPAR entries
 * over a CHvmData to get the planned state. MakeConfFileData turns a CHvmData back into
 * CConfFileData, taking the sections CHvmData does not hold from an existing file, and OutPutXml
 * writes the result. The methods share no state, so each call depends only on its parameters.
 */
using System;
using System.Collections.Generic;

using ZalroDex.Adapter.HVM;
using ZalroDex.Common;
using ZalroDex.Resource;
using ZalroDex.Viewer.Common;

namespace ZalroDex.HvmConf
{
    /// <summary>
    /// HVM構成と外部IFファイル(HVM設定ファイル)の変換（Easy Start・移行の構成出力）
    /// Reads an HVM's configuration through HvmSh into CHvmData, builds the planned configuration
    /// from a configuration file, and writes a configuration back out as CConfFileData (the
    /// evidence ES5 saves).
    /// </summary>
    public class HvmExternal
    {
        /// <summary>
        /// HVMから現在の構成を取得する（get ConfigAll）
        /// </summary>
        public VirtResult GetHvmData(string HvmIp, out CHvmData hvm, out VirtErrInfo vErrInfo, VirtStopReq StopReq)
        {
            // The outputs are assigned first so every return path leaves them set; on failure hvm
            // stays null.
            hvm = null;
            vErrInfo = VirtErrInfo.Success;
            string ErrMsg;
            CHvmConfigData config;

            // A new adapter is built for each call, with the HvmSh timeout and source IP from the
            // options. StopReq lets the caller cancel the HvmSh call, and the secure settings are
            // looked up for this HVM's address.
            HVMAdapter cHvm = new HVMAdapter(CResource.option.HvmShTimeOut, CResource.option.HvmShSrcIp);
            cHvm.StopReq = StopReq;
            cHvm.SetSecureProperties(VirtLib.GetHvmAdpSecureSettings(HvmIp));
            VirtResult ret = cHvm.GetHvmAllConfig(HvmIp, VirtLib.GetHvmShSrcIp(), out config, out ErrMsg);
            // Any result other than SUCCESS is logged and returned unchanged, with the adapter's
            // message wrapped into vErrInfo.
            if (ret != VirtResult.SUCCESS)
            {
                VirtLog.OpeTrace(LogLevel.Error, "HvmExternal::GetHvmData HVM IP={0} Result={1} {2}", HvmIp, ret, ErrMsg);
                vErrInfo = VirtErrInfo.InternalErrorOpe("get ConfigAll : " + ret.ToString() + " " + ErrMsg);
                return ret;
            }

            // Only the HVM's network, identity, CPU and memory totals are copied here; BladeType
            // and Location are not set by this method.
            hvm = new CHvmData();
            hvm.HvmIP = config.Hvm.HvmIP;
            hvm.SubMask = config.Hvm.SubMask;
            hvm.DefGW = config.Hvm.DefGW;
            hvm.HvmID = config.Hvm.HvmID;
            hvm.VNicSystemNo = config.Hvm.VNicSystemNo;
            hvm.TotalCpu = config.Hvm.TotalCpu;
            hvm.TotalMem = config.Hvm.TotalMem;
            hvm.SysMem = config.Hvm.SysMem;
            hvm.UserMem = config.Hvm.UserMem;
            hvm.MaxLPARCnt = config.Hvm.MaxLparCount;
            hvm.ListLpar = new List<CLparData>();
            // Every LPAR the HVM reports is copied whether defined or not, so the list also keeps
            // undefined slots.
            foreach (CLpar l in config.Lpar)
            {
                CLparData lpar = new CLparData();
                lpar.LparNo = l.LparNo;
                lpar.Defined = l.isDefine;
                lpar.Name = l.LparName;
                lpar.Status = l.Status;
                lpar.MemSize = l.MemSize;
                lpar.DedCPU = l.DedCPU;
                lpar.ShrCPU = l.ShrCPU;
                lpar.AutoAct = l.AutoAct;
                lpar.VCom = l.VCom;
                hvm.ListLpar.Add(lpar);
            }
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 設定ファイルと現在の構成から、設定後の計画構成を作る
        /// LPARs whose EditMode is AddEdit are defined with the file's values, Delete removes
        /// them; every other LPAR keeps its current values. ChangeFlg marks what changes.
        /// </summary>
        public static CHvmData MakePlanData(CConfFileData ExtData, CHvmData Before)
        {
            CHvmData plan = new CHvmData();
            plan.HvmIP = ExtData.HvmConf.HvmIP;
            plan.SubMask = ExtData.HvmConf.SubMask;
            plan.DefGW = ExtData.HvmConf.DefGW;
            // The file's HvmID is used unless it is empty. For example, a file value of "" and a
            // Before.HvmID of "H1" give "H1". When Before is null, the empty file value is kept.
            plan.HvmID = string.IsNullOrEmpty(ExtData.HvmConf.HvmID) && Before != null ? Before.HvmID : ExtData.HvmConf.HvmID;
            plan.VNicSystemNo = ExtData.HvmConf.VNicSystemNo;
            plan.BladeType = ExtData.HvmConf.BladeType;
            // Location is converted to a number with ChkExtData.isParse, the same helper used
            // below for LPAR numbers and sizes.
            plan.Location = ChkExtData.isParse(ExtData.HvmConf.Location);
            plan.ListLpar = new List<CLparData>();
            // The plan starts from copies of the current LPARs so the edits below never change
            // Before's objects. A null Before or list gives an empty starting list.
            if (Before != null && Before.ListLpar != null)
            {
                foreach (CLparData l in Before.ListLpar)
                {
                    plan.ListLpar.Add(CopyLpar(l));
                }
            }

            // Each file entry is matched by LPAR number. A number not yet in the list gets a new
            // CLparData appended, which the sort at the end moves into place.
            foreach (CLparConfData c in ExtData.LparList)
            {
                int no = ChkExtData.isParse(c.LparNo);
                CLparData lpar = plan.ListLpar.Find(x => x.LparNo == no);
                if (lpar == null)
                {
                    lpar = new CLparData();
                    lpar.LparNo = no;
                    plan.ListLpar.Add(lpar);
                }
                // Edit modes are compared case-insensitively with the enum names. Delete marks the
                // LPAR with Del only if it was defined; deleting an undefined number just leaves
                // it undefined with no change mark.
                if (c.EditMode.ToLower() == ConfEditMode.Delete.ToString().ToLower())
                {
                    if (lpar.Defined)
                    {
                        lpar.ChangeFlg = LparMake.Del;
                    }
                    lpar.Defined = false;
                    continue;
                }
                // Any mode other than Delete or AddEdit leaves the LPAR as it was copied from
                // Before.
                if (c.EditMode.ToLower() != ConfEditMode.AddEdit.ToString().ToLower())
                {
                    continue;
                }
                // Add or Edit depends on whether the LPAR is defined at this point. LPAR 3,
                // defined in Before, becomes Edit; LPAR 5, absent, becomes Add. A second entry for
                // the same number sees the first one's Defined and becomes Edit.
                lpar.ChangeFlg = lpar.Defined ? LparMake.Edit : LparMake.Add;
                lpar.Defined = true;
                lpar.Name = c.Name;
                // Negative parsed sizes are raised to 0, so a parsed value of -256 becomes 0.
                lpar.MemSize = Math.Max(0, ChkExtData.isParse(c.MemSize));
                lpar.DedCPU = Math.Max(0, ChkExtData.isParse(c.DedCPU));
                lpar.ShrCPU = Math.Max(0, ChkExtData.isParse(c.ShrCPU));
                // An empty AutoAct keeps the value copied from Before.
                if (!string.IsNullOrEmpty(c.AutoAct))
                {
                    lpar.AutoAct = c.AutoAct;
                }
            }
            // LPARs appended above come last, so the list is sorted back into LPAR number order.
            plan.ListLpar.Sort((a, b) => a.LparNo.CompareTo(b.LparNo));
            return plan;
        }

        /// <summary>
        /// Copies the fields that GetHvmData fills. ChangeFlg is not carried over, so Before's
        /// change marks do not reach the plan.
        /// </summary>
        private static CLparData CopyLpar(CLparData l)
        {
            CLparData lpar = new CLparData();
            lpar.LparNo = l.LparNo;
            lpar.Defined = l.Defined;
            lpar.Name = l.Name;
            lpar.Status = l.Status;
            lpar.MemSize = l.MemSize;
            lpar.DedCPU = l.DedCPU;
            lpar.ShrCPU = l.ShrCPU;
            lpar.AutoAct = l.AutoAct;
            lpar.VCom = l.VCom;
            return lpar;
        }

        /// <summary>
        /// HVM構成から外部IFファイルのデータを作る
        /// </summary>
        /// <param name="HvmData">HVM構成</param>
        /// <param name="LparNos">出力するLPAR番号（0 は全LPAR）</param>
        /// <param name="Generator">生成元プログラム</param>
        /// <param name="ExtData">元の設定ファイル（ファイル・シャーシ・BIOS・I/Oの情報を引き継ぐ）</param>
        /// <param name="cfg">作成したデータ</param>
        public VirtResult MakeConfFileData(CHvmData HvmData, int[] LparNos, GeneratorProgram Generator, CConfFileData ExtData, out CConfFileData cfg)
        {
            // cfg is assigned before the work starts. After an exception it can hold a partly
            // filled object, so callers must go by the returned result.
            cfg = null;
            if (HvmData == null || ExtData == null)
            {
                return VirtResult.INVALID_PARAM;
            }
            try
            {
                VirtLog.OpeTrace(LogLevel.Info, "HvmExternal::MakeConfFileData HVM IP={0} Generator={1}", HvmData.HvmIP, Generator);
                cfg = new CConfFileData();
                // The sections CHvmData does not model are taken from ExtData as they are.
                cfg.FileInfo = ExtData.FileInfo;
                cfg.ChassisInfo = ExtData.ChassisInfo;
                cfg.HvmBiosConf = ExtData.HvmBiosConf;
                cfg.HvmOptConf = ExtData.HvmOptConf;
                cfg.PNicList = ExtData.PNicList;
                cfg.PHbaList = ExtData.PHbaList;

                // Network and identity values come from HvmData. Power control, location, blade
                // and operating mode come from the original file.
                cfg.HvmConf.HvmIP = HvmData.HvmIP;
                cfg.HvmConf.SubMask = HvmData.SubMask;
                cfg.HvmConf.DefGW = HvmData.DefGW;
                cfg.HvmConf.HvmID = HvmData.HvmID;
                cfg.HvmConf.VNicSystemNo = HvmData.VNicSystemNo;
                cfg.HvmConf.PowerControl = ExtData.HvmConf.PowerControl;
                cfg.HvmConf.Location = ExtData.HvmConf.Location;
                cfg.HvmConf.BladeType = ExtData.HvmConf.BladeType;
                cfg.HvmConf.BladeSerialNo = ExtData.HvmConf.BladeSerialNo;
                cfg.HvmConf.HVMOperatingMode = ExtData.HvmConf.HVMOperatingMode;
                // The totals are written as decimal text.
                cfg.HvmConf.TotalCpu = HvmData.TotalCpu.ToString();
                cfg.HvmConf.TotalMem = HvmData.TotalMem.ToString();
                cfg.HvmConf.SysMem = HvmData.SysMem.ToString();
                cfg.HvmConf.UserMem = HvmData.UserMem.ToString();

                // A null LparNos is treated as {0}. A 0 anywhere in the list selects every LPAR.
                // For example, {2,4} writes only LPARs 2 and 4, while {0,2} writes all of them.
                List<int> nos = new List<int>(LparNos == null ? new int[] { 0 } : LparNos);
                if (HvmData.ListLpar != null)
                {
                    foreach (CLparData l in HvmData.ListLpar)
                    {
                        // Undefined LPARs are never written, even when their number is requested.
                        if (!l.Defined || !(nos.Contains(0) || nos.Contains(l.LparNo)))
                        {
                            continue;
                        }
                        CLparConfData c = new CLparConfData();
                        // Every written entry is AddEdit, so reading the file back through
                        // MakePlanData defines or edits these LPARs and deletes none.
                        c.EditMode = ConfEditMode.AddEdit.ToString();
                        c.LparNo = l.LparNo.ToString();
                        c.Name = l.Name;
                        c.MemSize = l.MemSize.ToString();
                        c.DedCPU = l.DedCPU.ToString();
                        c.ShrCPU = l.ShrCPU.ToString();
                        c.AutoAct = l.AutoAct;
                        c.VCom = l.VCom;
                        cfg.LparList.Add(c);
                    }
                }
                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "HvmExternal::MakeConfFileData()");
                return VirtResult.EXCEPTION;
            }
        }
        /// <summary>
        /// 外部IFファイルを出力する
        /// </summary>
        /// <param name="cfg">出力するデータ</param>
        /// <param name="FilePath">出力先パス（上書きしない場合に同名ファイルがあれば "_N" を付けた名前に変わる）</param>
        /// <param name="isOverWrite">同名ファイルを上書きするか</param>
        /// <param name="Msg">エラー内容</param>
        /// <returns>SUCCESS / INVALID_PARAM / FILE_SAVE_ERROR</returns>
        public VirtResult OutPutXml(CConfFileData cfg, ref string FilePath, bool isOverWrite, ref string Msg)
        {
            if (cfg == null || string.IsNullOrEmpty(FilePath))
            {
                return VirtResult.INVALID_PARAM;
            }
            try
            {
                // Each candidate name is built from the base name. If out.xml and out_1.xml both
                // exist, the result is out_2.xml. Because FilePath is passed by ref, the caller
                // gets the name actually used.
                if (!isOverWrite)
                {
                    string dir = System.IO.Path.GetDirectoryName(FilePath);
                    string name = System.IO.Path.GetFileNameWithoutExtension(FilePath);
                    string ext = System.IO.Path.GetExtension(FilePath);
                    for (int i = 1; System.IO.File.Exists(FilePath); i++)
                    {
                        FilePath = System.IO.Path.Combine(dir, name + "_" + i + ext);
                    }
                }
                // When isOverWrite is true, the path is passed on unchanged.
                cfg.OutPutXml(FilePath);
                return VirtResult.SUCCESS;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "HvmExternal::OutPutXml()");
                // Msg is set only on failure; on success it keeps the caller's value.
                Msg = ex.Message;
                return VirtResult.FILE_SAVE_ERROR;
            }
        }
    }
}
