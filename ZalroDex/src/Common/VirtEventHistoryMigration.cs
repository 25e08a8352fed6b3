/*
 * Stores one migration history record, fills it from a migration request and status, from a
 * parameter bundle or from a recovery status, and renders it as a one-line header, a multi-line
 * detail text and a short type label. The base class's SetCommonData sets the shared time,
 * function and level data. One of the SetMigrationData or SetRecoveryData overloads then fills the
 * migration fields, and GetHeaderMessage, GetDetailMessage and GetMigraType read those fields
 * back. NIC port data is copied into a history-owned snapshot class. A separate class parses a
 * BIOS firmware version string to decide whether it accepts HVM settings.
 */
using System;
using System.Linq;
using System.Text;
using ZalroDex.Migration.Common;
namespace ZalroDex.Common
{
    /// <summary>
    /// 移行履歴複製
    /// </summary>
    public class CMigrationHistoryEntry : VirtEventHistoryEntry
    {
        public int LocalDataVersion = 1;

        /// <summary>
        /// 移行履歴形態
        /// </summary>
        public MigOpeType OpeType;
        /// <summary>
        /// LPAR名
        /// </summary>
        public string LparName;
        /// <summary>
        /// 移行元HVM_ID
        /// </summary>
        public string SrcHvmId;
        /// <summary>
        /// 移行元HVM_IP
        /// </summary>
        public string SrcHvmIp;
        /// <summary>
        /// 移行元HVM_Lpar番号
        /// </summary>
        public int SrcLparNo;
        /// <summary>
        /// 移行先HVM_ID
        /// </summary>
        public string DstHvmId;
        /// <summary>
        /// 移行先HVM_IP
        /// </summary>
        public string DstHvmIp;
        /// <summary>
        /// 移行先HVM_Lpar番号
        /// </summary>
        public int DstLparNo;

        /// <summary>
        /// 移行結果
        /// </summary>
        public VirtResult Status;
        /// <summary>
        /// 最終フェーズ
        /// </summary>
        public string StageInfo;
        /// <summary>
        /// 詳細コード
        /// </summary>
        public uint ErrorCode;
        /// <summary>
        /// 詳細メッセージ
        /// </summary>
        public string ErrorMsg;

        /// <summary>
        /// 移行動作種別
        /// </summary>
        public MigrationAction Action;
        /// <summary>
        /// 移行方式
        /// </summary>
        public MigrationMethod Method;
        /// <summary>
        /// 強制シャットダウンの制御
        /// </summary>
        public bool ForceShutdown;
        /// <summary>
        /// プロセッサグループ番号
        /// </summary>
        public string ProcGroupNo;
        /// <summary>
        /// プロセッサグループ番号(移行元のLPARに設定されていた値)
        /// </summary>
        public string ProcGroupNoSrc;

        /// <summary>
        /// 作業終了後のリソースの状態
        /// </summary>
        public AfterHVMAction AfterHvmAction;

        /// <summary>
        /// 移行元LPAR状態
        /// </summary>
        public string SrcLparStatus;

        /// <summary>
        /// GuestOSをシャットダウンした場合はTrue
        /// </summary>
        public bool GuestOSShutdown;

        /// <summary>
        /// 移行パス(移行元)
        /// </summary>
        public  Viewer.Common.CMigraPathData SrcMigraPath;
        /// <summary>
        /// 移行パス(移行先)
        /// </summary>
        public  Viewer.Common.CMigraPathData DstMigraPath;

        /// <summary>
        /// 移行パス(移行元)に割り当てるpnicポート情報(移行実施前の情報)
        /// </summary>
        public CMigraPathPhyNicPortData SrcMigraPathPortDat;

        /// <summary>
        /// 移行パス(移行先)に割り当てるpnicポート情報(移行実施前の情報)
        /// </summary>
        public CMigraPathPhyNicPortData DstMigraPathPortDat;

        /// <summary>
        /// 移行処理に使用したポリシー名
        /// </summary>
        public string PolicyName;

        /// <summary>
        /// CPUIDチェックがスキップされたか
        /// </summary>
        public bool IngoreCPUID;

        /// <summary>
        /// 移行警告情報
        /// </summary>
        public string WarningMsg;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CMigrationHistoryEntry()
            : base()
        {
        }

        /// <summary>
        /// 移行履歴データの設定
        /// </summary>
        /// <param name="Time">出力時刻</param>
        /// <param name="Type">機能種別</param>
        /// <param name="Level">履歴出力レベル</param>
        public override void SetCommonData(DateTime Time, FunctionType Type, HistoryLevel Level)
        {
            //基幹の保持データ
            base.SetCommonData(Time, Type, Level);
        }

        /// <summary>
        /// 移行履歴データの設定
        /// </summary>
        /// <param name="OpeType">移行履歴形態</param>
        /// <param name="ErrorCode">戻りコード(異常時のみ)</param>
        /// <param name="stat">移行状態</param>
        /// <param name="req">移行要求</param>
        /// <param name="SrcHvmId">移行元HVM_ID</param>
        /// <param name="DstHvmId">移行先HVM_ID</param>
        /// <param name="LparName">LPAR名</param>
        /// <param name="ProcGrpNoSrc">移行元プロセッサグループ番号</param>
        public void SetMigrationData(                
                MigOpeType OpeType,
                UInt32 ErrorCode,
                MigrationStatus stat,
                MigrationRequest req,
                string SrcHvmId, string DstHvmId,
                string LparName,
                string ProcGrpNoSrc
            )
        {
            //履歴固有設定
            this.OpeType = OpeType;
            // IDs and the LPAR name come from the caller, while IPs and LPAR numbers come from
            // req. This overload leaves AfterHvmAction, SrcLparStatus, GuestOSShutdown, the path
            // and port fields, PolicyName, IngoreCPUID and WarningMsg untouched, so on a new entry
            // they keep their defaults. For example, the header then shows no policy, and a
            // cmaintenance path prints as "Path:-(-:-)".
            this.SrcHvmId = SrcHvmId;
            this.SrcHvmIp = req.SrcIp;
            this.SrcLparNo = req.SrcLpar;
            this.LparName = LparName;
            this.DstHvmId = DstHvmId;
            this.DstHvmIp = req.DstIp;
            this.DstLparNo = req.DstLpar;
            // Status, stage and message are read from stat, but the error code is taken from the
            // separate ErrorCode argument.
            this.Status = stat.Status;
            this.StageInfo = stat.Stage;
            this.ErrorCode = ErrorCode;
            this.ErrorMsg = stat.Message;
            this.Action = req.action;
            this.Method = req.method;
            this.ForceShutdown = req.forceshutdown;
            this.ProcGroupNo = req.PrcGrp;
            this.ProcGroupNoSrc = ProcGrpNoSrc;
        }

                /// <summary>
                /// 移行履歴データの設定
                /// </summary>
                /// <param name="param">情報格納用構造体</param>
        public void SetMigrationData(CMigrationHistoryEntryParam param)
        {
            // Copies every migration field from param one to one. The port data objects are class
            // instances, so the entry and param end up referring to the same objects.
            this.OpeType = param.OpeType;
            this.SrcHvmId = param.SrcHvmId;
            this.SrcHvmIp = param.SrcHvmIp;
            this.SrcLparNo = param.SrcLparNo;
            this.LparName = param.LparName;
            this.DstHvmId = param.DstHvmId;
            this.DstHvmIp = param.DstHvmIp;
            this.DstLparNo = param.DstLparNo;
            this.Status = param.Status;
            this.StageInfo = param.StageInfo;
            this.ErrorCode = param.ErrorCode;
            this.ErrorMsg = param.ErrorMsg;
            this.Action = param.Action;
            this.Method = param.Method;
            this.ForceShutdown = param.ForceShutdown;
            this.ProcGroupNo = param.ProcGroupNo;
            this.ProcGroupNoSrc = param.ProcGroupNoSrc;
            this.AfterHvmAction = param.AfterHvmAction;
            this.SrcLparStatus = param.SrcLparStatus;
            this.GuestOSShutdown = param.GuestOSShutdown;
            this.SrcMigraPath = param.SrcMigraPath;
            this.DstMigraPath = param.DstMigraPath;
            this.SrcMigraPathPortDat = param.SrcMigraPathPortDat;
            this.DstMigraPathPortDat = param.DstMigraPathPortDat;
            this.PolicyName = param.PolicyName;
            // The param field IgnoreCPUID lands in this class's field spelled IngoreCPUID.
            this.IngoreCPUID = param.IgnoreCPUID;
            this.WarningMsg = param.WarningMsg;
        }


        /// <summary>
        /// 移行履歴データの設定
        /// </summary>
        /// <param name="OpeType">移行履歴形態</param>
        /// <param name="ErrorCode">戻りコード(異常時のみ)</param>
        /// <param name="args">移行復旧状態通知用引数</param>
        /// <param name="HvmIp">対象HVM IP</param>
        /// <param name="HvmId">対象HVM ID</param>
        /// <param name="LparNo">対象LPAR</param>
        /// <param name="LparName">LPAR名</param>
        public void SetRecoveryData(
                MigOpeType OpeType,
                UInt32 ErrorCode,
                MigrationRecoveryStatus args,
                String HvmIp, String HvmId, Int32 LparNo, String LparName
            )
        {
            //履歴固有設定
            this.OpeType = OpeType;
            // A recovery has only one target, so it is stored in the Src fields, which is where
            // the Recovery branches of GetHeaderMessage and GetDetailMessage read it. StageInfo,
            // Method, Action and the path fields are not touched.
            this.SrcHvmId = HvmId;
            this.SrcHvmIp = HvmIp;
            this.SrcLparNo = LparNo;
            this.LparName = LparName;
            // The destination is cleared to empty strings and 0 rather than null, so a later Trim
            // on DstHvmId does not throw.
            this.DstHvmId = "";
            this.DstHvmIp = "";
            this.DstLparNo = 0;
            this.Status = args.Status;
            this.ErrorCode = ErrorCode;
            this.ErrorMsg = args.ErrMessage;
        }

        /// <summary>
        /// 履歴ヘッダ出力メッセージ
        /// </summary>
        /// <returns>出力用メッセージ</returns>
        public override string GetHeaderMessage()
        {
            // Builds one line in this order: operation type, result, optional policy, then a
            // layout chosen by OpeType. For example, Migration with SUCCESS and policy "P1" starts
            // "Migration Complete.  <Policy> Name:P1 [Source] ID:...", with a double space because
            // both pieces carry a space.
            StringBuilder sb = new StringBuilder();

            //種別
            switch (this.OpeType)
            {
                case MigOpeType.Migration:
                case MigOpeType.Rehearsal:
                case MigOpeType.Recovery:
                case MigOpeType.UnKnown:
                    // These four types print their enum name followed by a space. An OpeType value
                    // not listed in this switch adds nothing at all.
                    sb.Append(OpeType.ToString() + " ");
                    break;
                case MigOpeType.ConnectivityTest:
                    sb.Append("Connectivity Test ");
                    break;
            }
            //結果
            if (this.Status == VirtResult.SUCCESS)
            {
                sb.Append("Complete. ");
            }
            else if (this.Status == VirtResult.ABORTED)
            {
                // "Complete. ", "Cancel.   " and "Fail.     " are each padded to 10 characters, so
                // whatever follows lines up in every row.
                sb.Append("Cancel.   ");
            }
            else
            {
                // Every status other than SUCCESS and ABORTED is reported as Fail.
                sb.Append("Fail.     ");
            }
            //移行ポリシー
            if (!string.IsNullOrEmpty(this.PolicyName))
            {
                sb.Append(" <Policy> Name:" + this.PolicyName + " ");
            }
            if ((this.OpeType == MigOpeType.Migration) || (this.OpeType == MigOpeType.Rehearsal))
            {
                //移行元
                sb.Append("[Source] ");
                // Trim is called here, so SrcHvmId must not be null on Migration and Rehearsal
                // entries. The Recovery branch prints the ID untrimmed.
                sb.Append("ID:" + this.SrcHvmId.Trim() + " ");
                // D2 pads to at least two digits: 3 becomes "03", 12 stays "12", and 123 stays
                // "123".
                sb.Append("Lpar#:" + this.SrcLparNo.ToString("D2") + " ");
                sb.Append("(" + this.LparName + ") ");
                // The group is printed only when it is non-empty and is not exactly "*".
                if (!string.IsNullOrEmpty(this.ProcGroupNoSrc) && string.Compare(this.ProcGroupNoSrc.ToString(), "*") != 0)
                {
                    sb.Append("Group#:" + this.ProcGroupNoSrc.ToString() +" ");
                }
                if (this.Method == MigrationMethod.cmaintenance)
                {
                    // Paths are shown only for the cmaintenance method, in the form
                    // Name(SegId:IPAddress). Each missing object becomes "-", so with no path and
                    // no port data the text is "Path:-(-:-)". A port object built from null input
                    // has a null SegId, which concatenates as an empty string, giving "(:"
                    // followed by the IP.
                    sb.Append("Path:" + ((this.SrcMigraPath!=null)? this.SrcMigraPath.Name : "-") + "(" + ((this.SrcMigraPathPortDat != null) ? this.SrcMigraPathPortDat.SegId : "-")+":" + ((this.SrcMigraPath != null) ? this.SrcMigraPath.IPAddress : "-")  + ")");
                }
                // " => " separates the source half from the destination half.
                sb.Append(" => ");
                //移行先
                sb.Append("[Destination] ");
                // The same non-null requirement on DstHvmId applies here; SetRecoveryData stores
                // "" rather than null.
                sb.Append("ID:" + this.DstHvmId.Trim() + " ");
                sb.Append("Lpar#:" + this.DstLparNo.ToString("D2") + " ");
                // This uses ProcGroupNo, the requested destination group, whereas the source side
                // uses ProcGroupNoSrc.
                if (!string.IsNullOrEmpty(this.ProcGroupNo) && string.Compare(this.ProcGroupNo.ToString(), "*") != 0)
                {
                    sb.Append("Group#:" + this.ProcGroupNo.ToString() + " ");
                }
                if (this.Method == MigrationMethod.cmaintenance)
                {
                    sb.Append("Path:" + ((this.DstMigraPath != null) ? this.DstMigraPath.Name : "-") + "(" + ((this.DstMigraPathPortDat != null) ? this.DstMigraPathPortDat.SegId : "-") + ":" + ((this.DstMigraPath != null) ? this.DstMigraPath.IPAddress : "-") + ")");
                }
            }
            else if (this.OpeType == MigOpeType.Recovery)
            {
                //復旧対象
                sb.Append("[Target] ");
                // Recovery prints the target stored in the Src fields and shows no destination and
                // no path.
                sb.Append("ID:" + this.SrcHvmId + " ");
                sb.Append("Lpar#:" + this.SrcLparNo.ToString("D2") + " ");
                sb.Append("(" + this.LparName + ") ");
                if (!string.IsNullOrEmpty(this.ProcGroupNoSrc) && string.Compare(this.ProcGroupNoSrc.ToString(),"*")!=0)
                {
                    sb.Append("Group#:" + this.ProcGroupNoSrc.ToString() + " ");
                }
            }
            else if (this.OpeType == MigOpeType.ConnectivityTest)
            {
                //接続性テスト
                //移行元
                sb.Append("[Source] ");
                // A connectivity test always prints both paths, whatever Method is, and shows no
                // LPAR number, LPAR name or group.
                sb.Append("ID:" + this.SrcHvmId.Trim() + " ");
                sb.Append("Path:" + ((this.SrcMigraPath != null) ? this.SrcMigraPath.Name : "-") + "(" + ((this.SrcMigraPathPortDat != null) ? this.SrcMigraPathPortDat.SegId : "-") + ":" + ((this.SrcMigraPath != null) ? this.SrcMigraPath.IPAddress : "-") + ")");
                
                sb.Append(" => ");
                //移行先
                sb.Append("[Destination] ");
                sb.Append("ID:" + this.DstHvmId.Trim() + " ");
                sb.Append("Path:" + ((this.DstMigraPath != null) ? this.DstMigraPath.Name : "-") + "(" + ((this.DstMigraPathPortDat != null) ? this.DstMigraPathPortDat.SegId : "-") + ":" + ((this.DstMigraPath != null) ? this.DstMigraPath.IPAddress : "-") + ")");
            }
            else
            {
                // This branch is reached for UnKnown and for any other value not handled above.
                sb.Append("[UnKnown]");
            }
            string strRet = sb.ToString();

            return strRet;
        }
        /// <summary>
        /// 履歴詳細出力メッセージ
        /// </summary>
        /// <returns>出力用メッセージ</returns>
        public override string GetDetailMessage()
        {
            // Builds a multi-line text. Recovery entries get one fixed line, and every other type
            // gets method, action, guest OS, path and LPAR status lines. After that come error
            // lines when the status is not SUCCESS, and the warning block whenever WarningMsg is
            // set.
            StringBuilder sb = new StringBuilder();

            //操作種別
            if (this.OpeType != MigOpeType.Recovery)
            {
                // Method and Action are printed with their enum names.
                sb.AppendLine("[Method] : " + Method.ToString() + " ");
                if (Action == MigrationAction.rehersal)
                {
                    // Rewrites the entry's own Action field, not just the text, so after this call
                    // the entry keeps rehearsal. GetMigraType maps both values to the same label,
                    // so its result does not change.
                    Action = MigrationAction.rehearsal;
                }
                sb.AppendLine("[Action] : " + this.Action.ToString() + " ");
                if ((this.Method == MigrationMethod.inactive) || (this.Method == MigrationMethod.shutdown))
                {
                    // The guest OS shutdown flags are printed only for the inactive and shutdown
                    // methods.
                    sb.AppendLine("[Guest OS] Shutdown : "+ this.GuestOSShutdown.ToString() +", Force Shutdown : " + this.ForceShutdown.ToString() + " ");
                }
                //移行パス(移行元)
                string PathString1 = "";
                // The source path line is built only when a path object exists. Otherwise
                // PathString1 stays empty and the check below skips the line.
                if (this.SrcMigraPath != null)
                {
                    PathString1 = "[Migration Path (Source)] Name : " + this.SrcMigraPath.Name;
                    if (this.SrcMigraPath.isManagePath)
                    {
                        PathString1 += "<Use Management Path>";
                    }
                    // A missing segment prints as "*" here, while the header uses "-".
                    PathString1 += ", Segment : " + ((this.SrcMigraPathPortDat != null) ? this.SrcMigraPathPortDat.SegId : "*");
                    PathString1 += ", IP Address : " + this.SrcMigraPath.IPAddress;
                    // The PCI address is joined with dots as segment.bus.device.function.
                    PathString1 += ", PCI Address : " + this.SrcMigraPath.PCI_Seg + "." + this.SrcMigraPath.PCI_Bus + "." + this.SrcMigraPath.PCI_Dev + "." + this.SrcMigraPath.PCI_Fnc;
                    // An empty or null VLAN ID prints as "-".
                    PathString1 += ", VLANID : " + ((!string.IsNullOrEmpty(this.SrcMigraPath.VLanID)) ? this.SrcMigraPath.VLanID : "-");
                }
                if (!string.IsNullOrEmpty(PathString1))
                {
                    sb.AppendLine(PathString1 + " ");
                }
                //移行パス(移行先)
                string PathString2 = "";
                // Same construction as the source path line, built from the destination fields.
                if (this.DstMigraPath != null)
                {
                    PathString2 = "[Migration Path (Destination)] Name : " + this.DstMigraPath.Name;
                    if (this.DstMigraPath.isManagePath)
                    {
                        PathString2 += "<Use Management Path>";
                    }
                    PathString2 += ", Segment : " + ((this.DstMigraPathPortDat != null) ? this.DstMigraPathPortDat.SegId : "*");
                    PathString2 += ", IP Address : " + this.DstMigraPath.IPAddress;
                    PathString2 += ", PCI Address : " + this.DstMigraPath.PCI_Seg + "." + this.DstMigraPath.PCI_Bus + "." + this.DstMigraPath.PCI_Dev + "." + this.DstMigraPath.PCI_Fnc;
                    PathString2 += ", VLANID : " + ((!string.IsNullOrEmpty(this.DstMigraPath.VLanID)) ? this.DstMigraPath.VLanID : "-");
                }
                if (!string.IsNullOrEmpty(PathString2))
                {
                    sb.AppendLine(PathString2 + " ");
                }

                //移行元LPAR状態
                if (this.Method != MigrationMethod.pathtest)
                {
                    // This line is omitted for pathtest. A null SrcLparStatus still prints the
                    // label with nothing after it.
                    sb.AppendLine("[Source LPAR Status] : " + this.SrcLparStatus + " ");
                }

            }
            else
            {
                // Recovery entries print only this line, followed by any error or warning lines
                // below.
                sb.AppendLine("Execute recovery ");
            }            
            // ABORTED entries also get the error block, because only SUCCESS skips it.
            if (this.Status != VirtResult.SUCCESS)
            {
                //詳細コード
                if (ErrorCode != 0)
                {
                    // X8 gives eight upper-case hex digits, so 31 prints as "0x0000001F". A code
                    // of 0 is not printed.
                    sb.AppendLine("[ErrorCode] : 0x" + this.ErrorCode.ToString("X8") + " ");
                }
                //最終フェーズ
                if (!string.IsNullOrEmpty(this.StageInfo))
                {
                    sb.AppendLine("[LastStage] : " + this.StageInfo + " ");
                }
                //詳細メッセージ
                if (!string.IsNullOrEmpty(this.ErrorMsg))
                {
                    // The label sits on its own line and the message follows verbatim, so a
                    // multi-line message keeps its line breaks.
                    sb.AppendLine("[Message]    ");
                    sb.AppendLine(this.ErrorMsg);
                }
            }
            //警告メッセージ
            if (!string.IsNullOrEmpty(this.WarningMsg))
            {
                // The warning is printed whatever the result, including on success.
                sb.AppendLine("[Warning] ");
                sb.AppendLine(this.WarningMsg);
            }
            
            string strRet = sb.ToString();

            return strRet;
        }

        /// <summary>
        /// Returns the label for the MigraType column by checking OpeType, then Method, then
        /// Action. For example, OpeType Rehearsal with Method cmaintenance and Action rehersal
        /// gives "Rehearsal (Concurrent Maintenance)". An OpeType outside the listed cases returns
        /// "".
        /// </summary>
        public string GetMigraType()
        {

            //MigraType列に表示する文字列を判定、作成
            string MigraType = "";

            switch (OpeType)
            {
                case MigOpeType.Migration:
                case MigOpeType.Rehearsal:
                case MigOpeType.ConnectivityTest:

                    // For these three operation types the label depends on Method, not on OpeType.
                    // For example, a Rehearsal entry with Method standby is labelled "Standby".
                    switch (Method)
                    {
                        case MigrationMethod.cmaintenance:
                            switch (Action)
                            {
                                case MigrationAction.migration:
                                    MigraType = "Concurrent Maintenance";
                                    break;
                                // Both spellings of the rehearsal action map to the same label.
                                case MigrationAction.rehersal:
                                case MigrationAction.rehearsal:
                                    MigraType = "Rehearsal (Concurrent Maintenance)";
                                    break;
                                // Any other cmaintenance action leaves the label as "".
                                default:
                                    break;
                            }
                            break;
                        case MigrationMethod.pathtest:
                            MigraType = "Connectivity Test";
                            break;
                        case MigrationMethod.shutdown:
                        case MigrationMethod.inactive:
                            // shutdown and inactive share the label "Shutdown".
                            MigraType = "Shutdown";
                            break;
                        case MigrationMethod.standby:
                            MigraType = "Standby";
                            break;
                        default:
                            // A Method outside the listed cases is labelled "unknown", unlike an
                            // unmatched Action, which gives "".
                            MigraType = "unknown";
                            break;

                    }
                    break;

                case MigOpeType.Recovery:
                    MigraType = "Recovery";
                    break;

                case MigOpeType.UnKnown:
                    MigraType = "unknown";
                    break;
                default:
                    break;
            }   // end of switch

            return MigraType;
        }
    }

    /// <summary>
    /// GetMigrationHistory()のオプションパラメータ用プロパティ
    /// </summary>
    public class CMigrationHistoryEntryParam
    {
        /// <summary>
        /// 移行履歴形態
        /// </summary>
        public MigOpeType OpeType;
        /// <summary>
        /// LPAR名
        /// </summary>
        public string LparName;
        /// <summary>
        /// 移行元HVM_ID
        /// </summary>
        public string SrcHvmId;
        /// <summary>
        /// 移行元HVM_IP
        /// </summary>
        public string SrcHvmIp;
        /// <summary>
        /// 移行元HVM_Lpar番号
        /// </summary>
        public int SrcLparNo;
        /// <summary>
        /// 移行先HVM_ID
        /// </summary>
        public string DstHvmId;
        /// <summary>
        /// 移行先HVM_IP
        /// </summary>
        public string DstHvmIp;
        /// <summary>
        /// 移行先HVM_Lpar番号
        /// </summary>
        public int DstLparNo;

        /// <summary>
        /// 移行結果
        /// </summary>
        public VirtResult Status;
        /// <summary>
        /// 最終フェーズ
        /// </summary>
        public string StageInfo;
        /// <summary>
        /// 詳細コード
        /// </summary>
        public uint ErrorCode;
        /// <summary>
        /// 詳細メッセージ
        /// </summary>
        public string ErrorMsg;

        /// <summary>
        /// 移行動作種別
        /// </summary>
        public MigrationAction Action;
        /// <summary>
        /// 移行方式
        /// </summary>
        public MigrationMethod Method;
        /// <summary>
        /// 強制シャットダウンの制御
        /// </summary>
        public bool ForceShutdown;
        /// <summary>
        /// プロセッサグループ番号
        /// </summary>
        public string ProcGroupNo;
        /// <summary>
        /// プロセッサグループ番号(移行元のLPARに設定されていた値)
        /// </summary>
        public string ProcGroupNoSrc;

        /// <summary>
        /// 作業終了後のリソースの状態
        /// </summary>
        public AfterHVMAction AfterHvmAction;

        /// <summary>
        /// 移行元LPAR状態
        /// </summary>
        public string SrcLparStatus;

        /// <summary>
        /// GuestOSをシャットダウンした場合はTrue
        /// </summary>
        public bool GuestOSShutdown;

        /// <summary>
        /// 移行パス(移行元)
        /// </summary>
        public  Viewer.Common.CMigraPathData SrcMigraPath;
        /// <summary>
        /// 移行パス(移行先)
        /// </summary>
        public  Viewer.Common.CMigraPathData DstMigraPath;

        /// <summary>
        /// 移行パス(移行元)に割り当てるpnicポート情報(移行実施前の情報)
        /// </summary>
        public CMigraPathPhyNicPortData SrcMigraPathPortDat;

        /// <summary>
        /// 移行パス(移行先)に割り当てるpnicポート情報(移行実施前の情報)
        /// </summary>
        public CMigraPathPhyNicPortData DstMigraPathPortDat;

        /// <summary>
        /// 移行処理に使用したポリシー名
        /// </summary>
        public string PolicyName;

        /// <summary>
        /// CPUIDチェックがスキップされたか
        /// </summary>
        public bool IgnoreCPUID;

        /// <summary>
        /// 移行警告情報
        /// </summary>
        public string WarningMsg;

    }

    /// <summary>
    /// 移行履歴に出力する移行パス・割り当てポートの情報
    /// </summary>
	public class CMigraPathPhyNicPortData
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name;
        /// <summary>
        /// pci
        /// </summary>
        public string PciNo;
        /// <summary>
        /// Port
        /// </summary>
        public string PortNo;
        /// <summary>
        /// Scheduling
        /// </summary>
        public string SchMod;
        /// <summary>
        /// Mac address1
        /// </summary>
        public string MacAddr1;
        /// <summary>
        /// Mac address2
        /// </summary>
        public string MacAddr2;
        /// <summary>
        /// SNic番号
        /// </summary>
        public string SNicNo;	//BMC版_履歴出力機能追加
        /// <summary>
        /// Segment
        /// </summary>
        public string SegId;	//BMC版_履歴出力機能追加
        /// <summary>
        /// 実装位置
        /// </summary>
        public string Location;
        /// <summary>
        /// Vender Name
        /// </summary>
        public string VendorName;
        /// <summary>
        /// Device Name
        /// </summary>
        public string DevName;
        /// <summary>
        /// Firmware Version
        /// </summary>
        public string FWVersion;
        /// <summary>
        /// Status
        /// </summary>
        public string DevStatus;

        //pnp対応_EN_0290-0299
		public String VendorID;             //Vendor ID
		public String DeviceID;             //Device ID
		public String RevisionID;           //Revision ID
		public String SubsystemID;          //ｻﾌﾞｼｽﾃﾑID

        /// <summary>
        /// PNポート情報のコピー
        /// </summary>
        public static CMigraPathPhyNicPortData CopyPhyNicPortData(Viewer.Common.CPhyNicPortData dat)
        {
            // A null input gives an object with every field null rather than a null result, so
            // callers such as GetHeaderMessage get past their null checks and print empty strings
            // instead of "-".
            CMigraPathPhyNicPortData ret = new CMigraPathPhyNicPortData();

            if (dat == null)
            {
                return ret;
            }

            // Copies all 17 string fields one by one. Strings cannot be changed in place, so later
            // changes to dat's fields do not affect this copy.
            ret.DeviceID = dat.DeviceID;
            ret.DevName = dat.DevName;
            ret.DevStatus = dat.DevStatus;
            ret.FWVersion = dat.FWVersion;
            ret.Location = dat.Location;
            ret.MacAddr1 = dat.MacAddr1;
            ret.MacAddr2 = dat.MacAddr2;
            ret.Name = dat.Name;
            ret.PciNo = dat.PciNo;
            ret.PortNo = dat.PortNo;
            ret.RevisionID = dat.RevisionID;
            ret.SchMod = dat.SchMod;
            ret.SegId = dat.SegId;
            ret.SNicNo = dat.SNicNo;
            ret.SubsystemID = dat.SubsystemID;
            ret.VendorID = dat.VendorID;
            ret.VendorName = dat.VendorName; 
            
            return ret;
        }
    }
    /// <summary>
    /// Parses a BIOS firmware version string. The constructor sets FmtType, Sig1 and sVer1,
    /// isSupported reports whether parsing recognised the format, and canHvmSetting decides from
    /// Sig1 and sVer1.
    /// </summary>
    public class FwVerMngBIOS
    {
        /// <summary>
        /// Firmware Version
        /// </summary>
        public string FwVer = "";
        /// <summary>
        /// Stays Unknown unless the constructor recognises the string as Type1.
        /// </summary>
        public BiosVerFmtType FmtType = BiosVerFmtType.Unknown;

        /// <summary>
        /// Fver形式
        /// </summary>
        public string Sig1 = "";

        /// <summary>
        /// FVer パーツ1
        /// </summary>
        public string sVer1 = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="FwVer"></param>
        public FwVerMngBIOS(string FwVer)
        {
            // A null argument makes Contains throw. The catch below logs the exception, and
            // this.FwVer stays "" with FmtType Unknown.
            try
            {
                //Check Format
                //[BV]Fxx.zz.zzz
                if (FwVer.Contains("-"))
                {
                    // With three or more parts only the second part is kept. With exactly two
                    // parts the whole string is kept, so "A-F12" stays "A-F12", its first letter
                    // is "A", and the result is Unknown.
                    string[] parts = FwVer.Split('-');
                    if (parts.Length > 2)
                    {
                        this.FwVer = parts[1];
                    }
                    else
                    {
                        this.FwVer = FwVer;
                    }
                }
                else
                {
                    this.FwVer = FwVer;
                }
                this.FmtType = BiosVerFmtType.Unknown;

                string s;
                // The format check reads the trimmed this.FwVer, so "X-F12.34.567-Y" is judged by
                // "F12.34.567".
                if (this.FwVer.Length >= 3)
                {
                    //Type1
                    s = this.FwVer.Substring(0, 1);          // F or G
                    // Reads the two characters after the letter. For example, "G15.00.000" gives s
                    // "G" and t "15". If t is "1.", TryParse fails and FmtType stays Unknown.
                    string t = this.FwVer.Substring(1, 2);   // ##
                    if ((s == "F") || (s == "G"))
                    {
                        int n;
                        if (int.TryParse(t, out n))
                        {
                            // On success the letter and the two-character number text are stored,
                            // and the method returns at once.
                            this.FmtType = BiosVerFmtType.Type1;
                            this.Sig1 = s;
                            this.sVer1 = t;
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The original argument is logged, not the trimmed this.FwVer.
                VirtLog.ExceptionTrace(ex, "FwVer:" + FwVer);
                this.FmtType = BiosVerFmtType.Unknown;
            }
        }

        /// <summary>
        /// フォーマット判定
        /// </summary>
        public bool isSupported()
        {
            // Returns true only when the constructor recognised the format.
            if (FmtType == BiosVerFmtType.Unknown)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// BIOSがHVM設定を受け付けられるか
        /// </summary>
        public bool canHvmSetting()
        {
            try
            {
                //Type1
                switch (this.FmtType)
                {
                    case BiosVerFmtType.Type1:
                        {
                            // sVer1 passed TryParse in the constructor, but the field is public,
                            // so Parse can still throw. Any exception is logged below and the
                            // method returns false.
                            int n = int.Parse(this.sVer1);
                            switch (this.Sig1)
                            {
                                case "G":
                                    // Only a "G" firmware whose number is above 14 is accepted:
                                    // G15 gives true, while G14 and F99 give false.
                                    if (n > 14)
                                        return true;
                                    break;
                                case "F":
                                default:
                                    break;
                            }
                        }
                        break;
                    case BiosVerFmtType.Unknown:
                    default:
                        break;
                }
                // Every other letter, and any FmtType other than Type1, falls through to false.
                return false;
            }
            catch (Exception ex)
            {
                VirtLog.ExceptionTrace(ex, "FwVer:" + FwVer);
            }
            return false;
        }
    }

}
