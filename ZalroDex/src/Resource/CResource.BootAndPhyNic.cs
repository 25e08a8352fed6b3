/*
 * Reads and writes per-HVM text files that hold EFI boot order and iSCSI boot settings, and builds
 * logical CPU and physical NIC lists from the HVM configuration dataset. The two writers format
 * records as tab-separated, CRLF-terminated lines under a bracketed header. They write two files:
 * the given path, and the same path with ".View" appended, which holds a fuller copy for display.
 * Every method that touches a file first takes the Conf_HVM write lock, returns LOCK_TIMEOUT if
 * that fails, and releases the lock in finally on every later exit. Each list getter has an
 * overload that passes this instance's Conf_HVM as the dataset, so a caller can pass another
 * DsHvmConfig instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Xml.Serialization;
using ZalroDex.Viewer.Common;
using ZalroDex.Common;
using ZalroDex.Resource.Data;
using Tamir.SharpSsh;
using ZalroDex.Common.Sequrity;

namespace ZalroDex.Resource
{
    internal partial class CResource
    {


        #region Virtuageセットアップ情報ファイル操作
        /// <summary>
        /// Virtuageセットアップ情報ファイル.txtの書き込み
        /// </summary>
        /// <param name="Path">Virtuageセットアップ情報ファイルのPath</param>
        /// <param name="BootOdr">bootorder._backで取得したデータから変更したベリュー</param>
        public VirtResult SetBootOrderInfo(string Path, List<CEfiBootOrderData> BootOdr)
        {
            VirtResult ret = VirtResult.SUCCESS;
            // lock中で、writeロック取得
            if (!this.Conf_HVM.GetLock_W())
            {
                // lockのタイムアウトエラー
                return VirtResult.LOCK_TIMEOUT;
            }

            // Both text bodies are built completely in memory before either file is opened, so an
            // exception while formatting, such as a null DevType reaching Contains, leaves the
            // existing files untouched.
            try
            {
                // 文字コードサイズ
                StringBuilder builder = new StringBuilder(4096);
                // builder collects only entries that have a boot index and is written to Path.
                // builderView collects every entry, marks those without an index with "*" instead
                // of a number, and is written to Path.View.
                StringBuilder builderView = new StringBuilder(4096);
                // builderを削除する(clear)
                builder.Remove(0, builder.Length);
                // Both outputs start with the same section header line, and line endings are
                // written explicitly as CRLF rather than taken from the platform newline.
                builder.Append("[Boot Table Device List]" + "\r\n");
                builderView.Remove(0, builderView.Length);
                builderView.Append("[Boot Table Device List]" + "\r\n");
                //追加
                foreach (CEfiBootOrderData bootodr in BootOdr)
                {
                    // The DevType tests below use Contains in a fixed order and the first match
                    // wins, so a type string containing more than one keyword goes to the earliest
                    // branch. A DevType that matches none of them is left out of both files.
                    string DevType = bootodr.DevType;
                    string TxtDat = "";
                    // Quoted PCI address added to every non-EFI record; for example, Segment 0,
                    // BusNo 3, DevNo 0 and FuncNo 1 give "\"0 3 0 1\"".
                    string View_TxtDat = "\"" + bootodr.Segment + " " + bootodr.BusNo + " " + bootodr.DevNo + " " + bootodr.FuncNo + "\"";
                    // デバイスタイプによって
                    if (DevType.Contains("PXE"))
                    {
                        // 起動優先ありの場合
                        if (bootodr.BootIndex != -1)
                        {
                            // Worked example: BootIndex 2, DevType "PXE", WWNorMAC "aa", DevPath
                            // "p" and BootName "n" produce "2:PXE\taa\tp\t\"0 3 0 1\"\tn" followed
                            // by CRLF. Records are appended in list order, not sorted by
                            // BootIndex.
                            TxtDat = bootodr.BootIndex + ":" + DevType + "\t" + bootodr.WWNorMAC + "\t" + bootodr.DevPath + "\t" + View_TxtDat + "\t" + bootodr.BootName + "\r\n";
                            builder.Append(TxtDat);
                            builderView.Append(TxtDat);
                        }
                        else
                        {
                            // BootIndex -1 means no boot priority. The record keeps the same
                            // fields, but it is prefixed "*:" and goes only to the view text.
                            TxtDat = "*:" + DevType + "\t" + bootodr.WWNorMAC + "\t" + bootodr.DevPath + "\t" + View_TxtDat + "\t" + bootodr.BootName + "\r\n";
                            builderView.Append(TxtDat);
                        }
                    }
                    else if (DevType.Contains("LU"))
                    {
                        // 起動優先ありの場合
                        if (bootodr.BootIndex != -1)
                        {
                            // LU records place the slot and port before the WWN and the LU number
                            // after it, giving the column order slot, port, WWN, LU, device path,
                            // PCI address, name.
                            TxtDat = bootodr.BootIndex + ":" + DevType + "\t" + bootodr.SlotNo + "\t" + bootodr.PortNo + "\t" + bootodr.WWNorMAC + "\t" + bootodr.LuNo + "\t" + bootodr.DevPath + "\t" + View_TxtDat + "\t" + bootodr.BootName + "\r\n";
                            builder.Append(TxtDat);
                            builderView.Append(TxtDat);
                        }
                        else
                        {
                            TxtDat = "*:" + DevType + "\t" + bootodr.SlotNo + "\t" + bootodr.PortNo + "\t" + bootodr.WWNorMAC + "\t" + bootodr.LuNo + "\t" + bootodr.DevPath + "\t" + View_TxtDat + "\t" + bootodr.BootName + "\r\n";
                            builderView.Append(TxtDat);
                        }

                    }
                    else if (DevType.Contains("iSCSI"))
                    {
                        // 起動優先ありの場合
                        if (bootodr.BootIndex != -1)
                        {
                            // iSCSI records carry the MAC-or-WWN value and the LU number, but no
                            // slot or port.
                            TxtDat = bootodr.BootIndex + ":" + DevType + "\t" + bootodr.WWNorMAC + "\t" + bootodr.LuNo + "\t" + bootodr.DevPath + "\t" + View_TxtDat + "\t" + bootodr.BootName + "\r\n";
                            builder.Append(TxtDat);
                            builderView.Append(TxtDat);
                        }
                        else
                        {
                            TxtDat = "*:" + DevType + "\t" + bootodr.WWNorMAC + "\t" + bootodr.LuNo + "\t" + bootodr.DevPath + "\t" + View_TxtDat + "\t" + bootodr.BootName + "\r\n";
                            builderView.Append(TxtDat);
                        }

                    }
                    else if (DevType.Contains("KVM"))
                    {
                        // 起動優先ありの場合
                        if (bootodr.BootIndex != -1)
                        {
                            // KVM records hold only the device path, the PCI address and the boot
                            // name after the type.
                            TxtDat = bootodr.BootIndex + ":" + DevType + "\t" + bootodr.DevPath + "\t" + View_TxtDat + "\t" + bootodr.BootName + "\r\n";
                            builder.Append(TxtDat);
                            builderView.Append(TxtDat);
                        }
                        else
                        {
                            TxtDat = "*:" + DevType + "\t" + bootodr.DevPath + "\t" + View_TxtDat + "\t" + bootodr.BootName + "\r\n";
                            builderView.Append(TxtDat);
                        }
                    }
                    else if (DevType.Contains("Front"))
                    {
                        // 起動優先ありの場合
                        if (bootodr.BootIndex != -1)
                        {
                            //FrontUSBDriveのみ
                            TxtDat = bootodr.BootIndex + ":" + DevType + "\t" + bootodr.PortNo + "\t" + bootodr.DevPath + "\t" + View_TxtDat + "\t" + bootodr.BootName + "\r\n";
                            builder.Append(TxtDat);
                            builderView.Append(TxtDat);
                        }
                        else
                        {
                            TxtDat = "*:" + DevType + "\t" + bootodr.PortNo + "\t" + bootodr.DevPath + "\t" + View_TxtDat + "\t" + bootodr.BootName + "\r\n";
                            builderView.Append(TxtDat);
                        }
                    }
                    else if (DevType.Contains("EFI"))
                    {
                        // 起動優先ありの場合
                        if (bootodr.BootIndex != -1)
                        {
                            //EFI_SHELL等
                            TxtDat = bootodr.BootIndex + ":" + DevType + "\t" + "\r\n";
                            // EFI records hold only the index and the type, ending in a lone tab
                            // before CRLF, with no device path or PCI address.
                            builder.Append(TxtDat);
                            builderView.Append(TxtDat);
                        }
                        else
                        {
                            TxtDat = "*:" + DevType + "\t" + "\r\n";
                            builderView.Append(TxtDat);
                        }
                    }
                }
                // HVMId.txtの書き込み用書き込みファイルストリーム作成
                using (StreamWriter stw = new StreamWriter(new FileStream(Path, FileMode.Create, FileAccess.Write, FileShare.Read)
                    , System.Text.Encoding.ASCII))
                {
                    // 文字列を書き込む
                    stw.Write(builder.ToString());
                    // バッファをクリアする
                    stw.Flush();
                }
                // .View
                String PathView = Path.Insert(Path.Length, ".View");
                // The view file name is Path with ".View" appended; for example, "boot.txt"
                // becomes "boot.txt.View". Both files are opened with FileMode.Create, which
                // truncates existing content. Both are written as ASCII, so the encoder writes any
                // non-ASCII character in names or paths as '?'.
                using (StreamWriter stw = new StreamWriter(new FileStream(PathView, FileMode.Create, FileAccess.Write, FileShare.Read)
                    , System.Text.Encoding.ASCII))
                {
                    // 文字列を書き込む
                    stw.Write(builderView.ToString());
                    // バッファをクリアする
                    stw.Flush();
                }

            }
            catch (Exception e)
            {
                // exceptionエラー
                VirtLog.ExceptionTrace(e, "");
                // An exception from formatting or from either write is logged and reported as
                // EXCEPTION. If it happens after the first file was written, that file stays
                // replaced while the view file may still hold older content.
                ret = VirtResult.EXCEPTION;
                return ret;
            }
            finally
            {
                // lockを解除する
                this.Conf_HVM.FreeLock_W();
            }

            // Reached only after both files have been written.
            return ret;
        }

        /// <summary>
        /// iSCSIで取得
        /// </summary>
        /// <param name="Path">HVM Idが格納されているファイルのパスｈ</param>
        /// <param name="iSCSIData">結果データ用ベリュー</param>
        /// <returns>処理結果</returns>
        public VirtResult GetiSCSIData(string Path, List<CiSCSIData> iSCSIData)
        {
            VirtResult ret = VirtResult.SUCCESS;

            // A missing file is rejected before the lock is requested, so a bad path never waits
            // on the lock.
            if (!System.IO.File.Exists(Path))
            {
                return VirtResult.INVALID_PARAM;
            }
            // lock中で、writeロック取得
            if (!this.Conf_HVM.GetLock_W())
            {
                // lockのタイムアウトエラー
                return VirtResult.LOCK_TIMEOUT;
            }

            // A write lock is held here, because this method rewrites the file on disk.
            try
            {
                // ファイルの読み込み
                String tmpPath = Path.Replace(".txt", ".tmp");
                // The file is re-encrypted in place before it is parsed. It is copied to a name
                // with ".txt" replaced by ".tmp", the original is deleted, and Path is then
                // rebuilt line by line from the copy. File.Copy without an overwrite flag throws
                // when the target exists; in that case the method returns EXCEPTION and the
                // original file is still in place, because the delete has not run yet.
                System.IO.File.Copy(Path, tmpPath);
                System.IO.File.Delete(Path);

                // The writer creates the new file at Path while the reader reads the old contents
                // from the temporary copy, so neither stream reads what the other writes.
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(new FileStream(Path, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite), System.Text.Encoding.UTF8))
                using (System.IO.StreamReader reader = new System.IO.StreamReader(new FileStream(tmpPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite), System.Text.Encoding.UTF8))
                {
                        // Peek returns -1 at end of input. Every line is copied through, and only
                        // plain-text secret lines are changed.
                        while (reader.Peek() != -1)
                        {
                            String lineRead = reader.ReadLine();

                            // 行内容チェック
                            String[] lineContext = lineRead.Split('\t');
                            // タブ分割数が2個
                            if (lineContext.Count() == 2)
                            {
                                // Only lines with exactly two tab fields are rewritten. A secret
                                // already stored as "CHAP Secret\t<cipher>\tENC" splits into three
                                // fields and is copied unchanged, so repeated calls do not encrypt
                                // it twice. An empty value such as "CHAP Secret\t" is also left as
                                // it is.
                                if (lineContext[0].Equals("CHAP Secret") && !String.IsNullOrEmpty(lineContext[1]))
                                {
                                    // The rewritten line gets a third field "ENC" that marks the
                                    // value as encrypted. This is the same form SetiSCSIData
                                    // writes to its view file.
                                    lineRead = "CHAP Secret" + "\t" + VirtSecurityTripleDES.Encrypt(lineContext[1]) + "\t" + "ENC";
                                }
                                else if (lineContext[0].Equals("Reverse CHAP Secret") && !String.IsNullOrEmpty(lineContext[1]))
                                {
                                    lineRead = "Reverse CHAP Secret" + "\t" + VirtSecurityTripleDES.Encrypt(lineContext[1]) + "\t" + "ENC";
                                }
                            }

                            writer.WriteLine(lineRead);
                            writer.Flush();
                        }
                }

                // The temporary copy is removed only after the rewrite has finished without an
                // exception.
                System.IO.File.Delete(tmpPath);

                //ファイルの読み込みでデータを結果ベリューに格納
                CiSCSIData data = null;
                // The initiator name line comes before the MAC sections, and its value is copied
                // into every record created after it. A file without that line gives each record
                // an empty name.
                string InitiatorName = "";
                // ファイルの開く
                using (StreamReader stw = new StreamReader(new FileStream(Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), System.Text.Encoding.UTF8))
                {
                    while (stw.Peek() != -1)
                    {
                        // Keys are matched with independent if statements rather than else-if. A
                        // line can therefore set more than one field when its key contains several
                        // of the tested texts.
                        string[] lineContext = stw.ReadLine().Split('\t');
                        if (lineContext.Count() >= 1)
                        {
                            if (lineContext[0].Contains("iSCSI Initiator Name"))
                            {
                                if (lineContext.Count() >= 2)
                                {
                                    InitiatorName = lineContext[1];
                                }
                                else
                                {
                                    InitiatorName = "";
                                }
                            }
                            // Each "[MAC:...]" header starts a new record, which is added to the
                            // caller's list at once. The key lines that follow fill in that most
                            // recent record.
                            if (lineContext[0].Contains("[MAC:"))
                            {
                                // 結果データベリューの生成と格納
                                data = new CiSCSIData();
                                // Records are appended to whatever the caller's list already
                                // holds; this method does not clear the list.
                                iSCSIData.Add(data);

                                data.InitiatorName = InitiatorName;
                                // Settingファイルにはハイフン形式で保存されてるのでコロン形式にする
                                //MACAddres set
                                string wkMAC = lineContext[0].Substring(5);
                                wkMAC = wkMAC.Replace("]", "");
                                wkMAC = wkMAC.Replace("-", ":");
                                data.MacAddress = wkMAC;
                            }
                            // "Enable iSCSI"
                            if (lineContext[0].Contains("Enable iSCSI"))
                            {
                                data.EnableiSCSI = lineContext[1];
                            }
                            // "Enable DHCP"
                            if (lineContext[0].Contains("Enable DHCP"))
                            {
                                data.EnableDHCP = lineContext[1];
                            }
                            // "Initiator IP Address"
                            if (lineContext[0].Contains("Initiator IP Address"))
                            {
                                if (lineContext.Count() >= 2)
                                {
                                    data.InitiatorIPAddress = lineContext[1];
                                }
                                else
                                {
                                    data.InitiatorIPAddress = "";
                                }
                            }
                            // "Initiator Subnet Mask"
                            if (lineContext[0].Contains("Initiator Subnet Mask"))
                            {
                                if (lineContext.Count() >= 2)
                                {
                                    data.InitiatorSubnetMask = lineContext[1];
                                }
                                else
                                {
                                    data.InitiatorSubnetMask = "";
                                }
                            }
                            // "Gateway"
                            if (lineContext[0].Contains("Gateway"))
                            {
                                if (lineContext.Count() >= 2)
                                {
                                    data.Gateway = lineContext[1];
                                }
                                else
                                {
                                    data.Gateway = "";
                                }
                            }
                            // "Get target info via DHCP"
                            if (lineContext[0].Contains("Get target info via DHCP"))
                            {
                                if (lineContext.Count() >= 2)
                                {
                                    // A value of a single space, or no value at all, is stored as
                                    // "*". Any other text, including an empty string, is kept as
                                    // it is.
                                    if (lineContext[1] != " ")
                                    {
                                       data.ViaDHCP = lineContext[1];
                                    }
                                    else
                                    {
                                        data.ViaDHCP = "*";
                                    }
                                }
                                else
                                {
                                    data.ViaDHCP = "*";
                                }
                            }
                            // "Target Name"
                            if (lineContext[0].Contains("Target Name"))
                            {
                                if (lineContext.Count() >= 2)
                                {
                                    data.TargetName = lineContext[1];
                                }
                                else
                                {
                                    data.TargetName = "";
                                }
                            }
                            // "Target IP Address"
                            if (lineContext[0].Contains("Target IP Address"))
                            {
                                if (lineContext.Count() >= 2)
                                {
                                    data.TargetIPAddress = lineContext[1];
                                }
                                else
                                {
                                    data.TargetIPAddress = "";
                                }
                            }
                            // "Target Port"
                            if (lineContext[0].Contains("Target Port"))
                            {
                                if (lineContext.Count() >= 2)
                                {
                                    data.TargetPort = lineContext[1];
                                }
                                else
                                {
                                    data.TargetPort = "";
                                }
                            }
                            // "Boot LUN"
                            if (lineContext[0].Contains("Boot LUN"))
                            {
                                if (lineContext.Count() >= 2)
                                {
                                    data.BootLUN = lineContext[1];
                                }
                                else
                                {
                                    data.BootLUN = "";
                                }
                            }
                            // "CHAP Type"
                            if (lineContext[0].Contains("CHAP Type"))
                            {
                                data.CHAPType = lineContext[1];
                            }
                            // "CHAP Name"
                            if (lineContext[0].Equals("CHAP Name"))
                            {
                                // Equals rather than Contains is used for the CHAP name and secret
                                // keys, because "Reverse CHAP Name" and "Reverse CHAP Secret"
                                // contain those texts. With Contains, the reverse lines would
                                // overwrite the forward values.
                                if (lineContext.Count() >= 2)
                                {
                                    data.CHAPName = lineContext[1];
                                }
                                else
                                {
                                    data.CHAPName = "";
                                }
                            }
                            // "CHAP Secret"
                            if (lineContext[0].Equals("CHAP Secret"))
                            {
                                if (lineContext.Count() >= 2)
                                {
                                    // The rewrite above has encrypted every non-empty two-field
                                    // secret line, so the second field holds ciphertext and is
                                    // decrypted here. The third "ENC" field is not read.
                                    string decode = VirtSecurityTripleDES.Decrypt(lineContext[1]);
                                    data.CHAPSecret = decode;
                                }
                                else
                                {
                                    data.CHAPSecret = "";
                                }
                            }
                            // "Reverse CHAP Name"
                            if (lineContext[0].Equals("Reverse CHAP Name"))
                            {
                                if (lineContext.Count() >= 2)
                                {
                                    data.ReverseName = lineContext[1];
                                }
                                else
                                {
                                    data.ReverseName = "";
                                }
                            }
                            // "Reverse CHAP Secret"
                            if (lineContext[0].Equals("Reverse CHAP Secret"))
                            {
                                if (lineContext.Count() >= 2)
                                {
                                    // Decrypted the same way as the forward secret; the stored
                                    // record holds plain text, while the file on disk keeps the
                                    // encrypted form.
                                    string decode = VirtSecurityTripleDES.Decrypt(lineContext[1]);
                                    data.ReverseSecret = decode;
                                }
                                else
                                {
                                    data.ReverseSecret = "";
                                }
                            }
                            // "Ping"
                            if (lineContext[0].Contains("Ping"))
                            {
                                if (lineContext.Count() >= 2)
                                {
                                    data.Ping = lineContext[1];
                                }
                                else
                                {
                                    data.Ping = "";
                                }
                            }
                        }
                    }
                    //結果ベリューを返す
                    ret = VirtResult.SUCCESS;
                    // Returning inside the using block closes the reader first, and the finally
                    // below still releases the lock.
                    return ret;
                }
            }
            catch (Exception e)
            {
                // exceptionエラー
                VirtLog.ExceptionTrace(e, "");
                // An exception from the rewrite, the temporary file handling, decryption or
                // parsing is logged and mapped to EXCEPTION. Records added before the failure
                // remain in the caller's list.
                ret = VirtResult.EXCEPTION;
                return ret;
            }
            finally
            {
                // lockを解除する
                this.Conf_HVM.FreeLock_W();
            }
        }

        /// <summary>
        /// iSCSIの設定情報の設定
        /// </summary>
        /// <param name="Path">HVM Idが格納されているファイルのパスｈ</param>
        /// <param name="iSCSIData">装置情報のリストデータ</param>
        public VirtResult SetiSCSIData(string Path, List<CiSCSIData> iSCSIData)
        {
            VirtResult ret = VirtResult.SUCCESS;
            // lock中で、writeロック取得
            if (!this.Conf_HVM.GetLock_W())
            {
                // lockのタイムアウトエラー
                return VirtResult.LOCK_TIMEOUT;
            }

            try
            {
                // 文字コードサイズ
                StringBuilder builder = new StringBuilder(4096);
                // builder produces the file at Path and builderView produces the Path.View file.
                // Both begin with the same header line.
                StringBuilder builderView = new StringBuilder(4096);
                // builderを削除する(clear)
                builder.Remove(0, builder.Length);
                builder.Append("[iSCSI Information]" + "\r\n");
                builderView.Remove(0, builderView.Length);
                builderView.Append("[iSCSI Information]" + "\r\n");


                // Entries whose iSCSIStatus is "NG" are skipped entirely, and this flag makes the
                // initiator name line appear once, taken from the first entry that is not skipped.
                // Names on later entries are not written. If the list is empty or every entry is
                // skipped, both files hold only the header line.
                Boolean InitiatorInsert = false;

                //LPAR情報ファイルにiSCSI情報を追加する
                //追加
                foreach (CiSCSIData data in iSCSIData)
                {
                    // Status = OK時のみ
                    if (data.iSCSIStatus != "NG")
                    {
                        //Initiator名
                        if (!InitiatorInsert)
                        {
                            //最初に一回だけ
                            builder.Append("iSCSI Initiator Name" + "\t" + data.InitiatorName + "\r\n");
                            builderView.Append("iSCSI Initiator Name" + "\t" + data.InitiatorName + "\r\n");
                            InitiatorInsert = true;
                        }
                        //MACAddress
                        String formatedMAC = data.MacAddress.Replace(":", "-");
                        // MACs are written in hyphen form; for example, "00:1A:2B:3C:4D:5E"
                        // becomes "[MAC:00-1A-2B-3C-4D-5E]", which GetiSCSIData converts back to
                        // colons when it reads the file.
                        builder.Append("[MAC:" + formatedMAC + "]" + "\r\n");
                        //Enable iSCSI
                        builder.Append("Enable iSCSI" + "\t" + data.EnableiSCSI + "\r\n");

                        // Enable DHCP
                        builder.Append("Enable DHCP" + "\t" + data.EnableDHCP + "\r\n");

                        // Initiator IP Address
                        builder.Append("Initiator IP Address" + "\t" + data.InitiatorIPAddress + "\r\n");

                        // Initiator Subnet Mask
                        builder.Append("Initiator Subnet Mask" + "\t" + data.InitiatorSubnetMask + "\r\n");

                        // Gateway
                        builder.Append("Gateway" + "\t" + data.Gateway + "\r\n");

                        // Get target info via DHCP
                        builder.Append("Get target info via DHCP" + "\t" + data.ViaDHCP + "\r\n");

                        // Target Name
                        builder.Append("Target Name" + "\t" + data.TargetName + "\r\n");

                        // Target IP Address
                        builder.Append("Target IP Address" + "\t" + data.TargetIPAddress + "\r\n");

                        // Target Port
                        builder.Append("Target Port" + "\t" + data.TargetPort + "\r\n");

                        // Boot LUN
                        builder.Append("Boot LUN" + "\t" + data.BootLUN + "\r\n");

                        // CHAP Type
                        builder.Append("CHAP Type" + "\t" + data.CHAPType + "\r\n");

                        // CHAP Name
                        builder.Append("CHAP Name" + "\t" + data.CHAPName + "\r\n");

                        // CHAP Secret
                        builder.Append("CHAP Secret" + "\t" + data.CHAPSecret + "\r\n");

                        // Reverse CHAP Name
                        builder.Append("Reverse CHAP Name" + "\t" + data.ReverseName + "\r\n");

                        // Reverse CHAP Secret
                        builder.Append("Reverse CHAP Secret" + "\t" + data.ReverseSecret + "\r\n");


                        // CHAP Secret変換作業用
                        String OutCHAPSec = "";
                        // The main file receives the secrets exactly as they are held in data. The
                        // view file gets them encrypted, with a trailing "ENC" field. An empty
                        // secret is written as the key and a tab only, with no value and no ENC
                        // marker.
                        if (!string.IsNullOrEmpty(data.CHAPSecret))
                        {
                            OutCHAPSec = "CHAP Secret" + "\t" + VirtSecurityTripleDES.Encrypt(data.CHAPSecret) + "\t" + "ENC";
                        }
                        else
                        {
                            OutCHAPSec = "CHAP Secret" + "\t" + "";
                        }

                        // Reverse CHAP Secret変換作業用
                        String OutRevSec = "";
                        if (!string.IsNullOrEmpty(data.ReverseSecret))
                        {
                            OutRevSec = "Reverse CHAP Secret" + "\t" + VirtSecurityTripleDES.Encrypt(data.ReverseSecret) + "\t" + "ENC";
                        }
                        else
                        {
                            OutRevSec = "Reverse CHAP Secret" + "\t" + "";
                        }


                        // The view text repeats the main file's keys in the same order, and adds a
                        // Ping line at the end that the main file does not have.
                        builderView.Append("[MAC:" + formatedMAC + "]" + "\r\n");
                        builderView.Append("Enable iSCSI" + "\t" + data.EnableiSCSI + "\r\n");
                        builderView.Append("Enable DHCP" + "\t" + data.EnableDHCP + "\r\n");
                        builderView.Append("Initiator IP Address" + "\t" + data.InitiatorIPAddress + "\r\n");
                        builderView.Append("Initiator Subnet Mask" + "\t" + data.InitiatorSubnetMask + "\r\n");
                        builderView.Append("Gateway" + "\t" + data.Gateway + "\r\n");
                        builderView.Append("Get target info via DHCP" + "\t" + data.ViaDHCP + "\r\n");
                        builderView.Append("Target Name" + "\t" + data.TargetName + "\r\n");
                        builderView.Append("Target IP Address" + "\t" + data.TargetIPAddress + "\r\n");
                        builderView.Append("Target Port" + "\t" + data.TargetPort + "\r\n");
                        builderView.Append("Boot LUN" + "\t" + data.BootLUN + "\r\n");
                        builderView.Append("CHAP Type" + "\t" + data.CHAPType + "\r\n");
                        builderView.Append("CHAP Name" + "\t" + data.CHAPName + "\r\n");
                        builderView.Append(OutCHAPSec + "\r\n");
                        builderView.Append("Reverse CHAP Name" + "\t" + data.ReverseName + "\r\n");
                        builderView.Append(OutRevSec + "\r\n");
                        builderView.Append("Ping" + "\t" + data.Ping + "\r\n");
                    }
                }

                //この情報をiSCSIファイルに上書きで書く
                // HVMId.txtの書き込み用書き込みファイルストリーム作成
                using (StreamWriter stw = new StreamWriter(new FileStream(Path, FileMode.Create, FileAccess.Write, FileShare.Read)
                    , System.Text.Encoding.ASCII))
                {
                    // 文字列を書き込む
                    stw.Write(builder.ToString());
                    // バッファをクリアする
                    stw.Flush();
                }

                // .View
                String PathView = Path.Insert(Path.Length, ".View");
                // Path.View is Path with ".View" appended. Both files are truncated and rewritten
                // as ASCII, the main one first.
                using (StreamWriter stw = new StreamWriter(new FileStream(PathView, FileMode.Create, FileAccess.Write, FileShare.Read)
                    , System.Text.Encoding.ASCII))
                {
                    // 文字列を書き込む
                    stw.Write(builderView.ToString());
                    // バッファをクリアする
                    stw.Flush();
                }
            }
            catch (Exception e)
            {
                // exceptionエラー
                VirtLog.ExceptionTrace(e, "");
                // As in SetBootOrderInfo, a failure after the first write leaves the main file
                // rewritten while the view file may still hold older content.
                ret = VirtResult.EXCEPTION;
                return ret;
            }
            finally
            {
                // lockを解除する
                this.Conf_HVM.FreeLock_W();
            }

            return ret;
        }


        #endregion

        /// <summary>
        /// Log CPUリスト取得
        /// </summary>
        /// <param name="Lpar_ObjID">Lpar ObjID</param>
        /// <param name="list">Log CPUリスト</param>
        /// <returns>処理結果</returns>
        public VirtResult GetLogCpuData(
            string Lpar_ObjID
            , out List<CLogCpuData> list
        )
        {
            // Uses the HVM configuration dataset held by this instance.
            return GetLogCpuData(Lpar_ObjID, out list, this.Conf_HVM);
        }

        /// <summary>
        /// Log CPUリスト取得
        /// </summary>
        /// <param name="Lpar_ObjID">Lpar ObjID</param>
        /// <param name="list">Log CPUリスト</param>
        /// <param name="DsHvm">HVMデータセットのデータハンドラ</param>
        /// <returns>処理結果</returns>
        public VirtResult GetLogCpuData(
              string Lpar_ObjID
            , out List<CLogCpuData> list
            , DsHvmConfig DsHvm
        )
        {
            // list is assigned first, so the out parameter is an empty list rather than null on
            // every failure return.
            list = new List<CLogCpuData>();
            VirtResult ret;
            List<CRscLogCpuConfig> items = new List<CRscLogCpuConfig>();

            // Both the HVM address and the LPAR number are taken from the LPAR object ID. An empty
            // address or LPAR number 0 is rejected as INVALID_PARAM before the dataset is queried.
            string HVM = GetHvmIpFromObjId(Lpar_ObjID);
            int LparNo = GetLpNumFromObjId(Lpar_ObjID);

            if (string.IsNullOrEmpty(HVM) || LparNo == 0)
            {
                RscErrTrace("invalid ObjID:" + Lpar_ObjID + " HVM_IP:" + HVM + " LparNo:" + LparNo);
                return VirtResult.INVALID_PARAM;
            }

            // Log CPUリスト取得
            ret = DsHvm.GetLogCpuList(HVM, out items);
            // A dataset failure is passed to the caller unchanged, with list left empty.
            if (ret != VirtResult.SUCCESS)
            {
                RscErrTrace("Err GetLogCpuList! ret:" + ret);
                return ret;
            }

            // lparに対応する全てのLog CPUをリストに詰める
            foreach (CRscLogCpuConfig item in items.OrderBy(s => s.LCpuNo))
            {
                // Items are visited in ascending logical CPU number, and only those whose LPAR
                // number matches are converted, so the result is ordered by LCpuNo. An LPAR with
                // no matching CPUs yields SUCCESS with an empty list.
                if (LparNo == item.LparNo)
                {
                    list.Add(CRscLogCpuConfig.ConvertData(item));
                }
            }

            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 物理NICリスト取得
        /// </summary>
        /// <param name="SysName">システム名</param>
        /// <param name="Hvm_ObjId">Hvm・物理IO情報の比較対象</param>
        /// <param name="list">物理NICリスト</param>
        /// <returns>処理結果</returns>
        public VirtResult GetPhyNicList(
              string SysName
            , string Hvm_ObjId
            , out List<CPhyNICData> list
        )
        {
            // Uses the HVM configuration dataset held by this instance.
            return GetPhyNicList(SysName, Hvm_ObjId, out list, this.Conf_HVM);
        }

        /// <summary>
        /// 物理NICリスト取得
        /// </summary>
        /// <param name="SysName">システム名</param>
        /// <param name="Hvm_ObjId">Hvm・物理IO情報の比較対象</param>
        /// <param name="list">物理NICリスト</param>
        /// <param name="DsHvm">HVMデータセットのデータハンドラ</param>
        /// <returns>処理結果</returns>
        public VirtResult GetPhyNicList(
              string SysName
            , string Hvm_ObjId
            , out List<CPhyNICData> list
            , DsHvmConfig DsHvm
        )
        {
            // Assigned before validation, so every early return hands back an empty list.
            list = new List<CPhyNICData>();
            //システム、HVM、物理IO情報が存在するかチェック
            if (!Conf_System.isSystemNameExist(SysName))
            {
                RscErrTrace("System Not Found:" + SysName);
                return VirtResult.INVALID_PARAM;
            }

            // The ID must be of HVM type. The system name is checked first, so an unknown system
            // is reported before an invalid ID.
            if (!isValidObjectId(ObjIdType.HVM, Hvm_ObjId))
            {
                RscErrTrace("ObjId is Not HVN:" + Hvm_ObjId);
                return VirtResult.INVALID_PARAM;
            }

            // The mapping check is skipped when SysName is null or empty. Otherwise, an HVM not
            // mapped into the named system yields NOT_FOUND rather than INVALID_PARAM.
            if ((!Conf_System.isMappedInSystem(SysName, Hvm_ObjId)) && (!String.IsNullOrEmpty(SysName)))
            {
                return VirtResult.NOT_FOUND;
            }

            //物理NICのみ取得できるように、Vol情報を抽出する
            string HVM = GetHvmIpFromObjId(Hvm_ObjId);
            // The object ID is built from the HVM address and PciNo, so items that share a PciNo
            // map to the same ID and are merged into one entry below.
            List<CRscPhyIoDevice> items = DsHvm.GetPNICList(HVM);
            CPhyNICData DspObj;
            String Obj_Id;

            foreach (CRscPhyIoDevice item in items)
            {

                DspObj = null;
                Obj_Id = DsHvm.MakePhyIO_ObjID(HVM, item.PciNo);

                // Linear search for an entry already created with this object ID. When several
                // items share one PCI number, the first creates the entry and each later one
                // overwrites its fields with its own values.
                foreach (CPhyNICData HaveNic in list)
                {
                    if (HaveNic.ID == Obj_Id)
                    {
                        DspObj = HaveNic;
                    }
                }

                if (DspObj == null)
                {
                    DspObj = new CPhyNICData();
                    list.Add(DspObj);
                }

                // Recomputed with the same arguments as Obj_Id, so it equals the key matched
                // above.
                DspObj.ID = DsHvm.MakePhyIO_ObjID(HVM, item.PciNo);
                DspObj.isVNic = false;
                DspObj.Name = item.DevName;
                DspObj.SchMod = item.SchMode;
                DspObj.Location = item.Location;
                DspObj.PciNo = item.PciNo;
                // PortCnt comes from the dataset's count for this PciNo, not from the number of
                // items merged in this loop.
                DspObj.PortCnt = DsHvm.GetSamePcinoCnt(HVM, item.PciNo);

                // Only the exact marker "+" sets isChgSchMod; any other value, null included,
                // clears it.
                if (item.SchCngStatus == "+")
                {
                    DspObj.isChgSchMod = true;
                }
                else
                {
                    DspObj.isChgSchMod = false;
                }
            }

            //仮想セグメント対象がある場合1件追加する
            var vSegCnt = DsHvm.GetVirtualSegCnt(HVM);
            // When the HVM has virtual segments, one extra entry stands for all of them: name and
            // PciNo "VNIC", mode "S", location "Virtual", and PortCnt equal to the segment count.
            // For example, 3 segments give a single VNIC entry with PortCnt 3. It is the only
            // entry with isVNic set to true.
            if (vSegCnt != 0)
            {
                CPhyNICData vNic = new CPhyNICData();
                String vNic_Id = DsHvm.MakePhyIO_ObjID(HVM, "VNIC");
                vNic.ID = vNic_Id;
                vNic.isVNic = true;
                vNic.Name = "VNIC";
                vNic.PciNo = "VNIC";
                vNic.SchMod = "S";
                vNic.Location = "Virtual";
                vNic.PortCnt = vSegCnt;
                vNic.isChgSchMod = false;
                list.Add(vNic);
            }

            //リストを返す前に、PCIノー順でソート
            list.Sort((CPhyNICData A, CPhyNICData B) => A.PciNo.CompareTo(B.PciNo));

            // The sort above compares PciNo values as strings with the culture-aware string
            // comparison, so "VNIC" is placed among the PCI numbers by text order, not by number.
            return VirtResult.SUCCESS;
        }

        /// <summary>
        /// 物理NICポートリスト取得
        /// </summary>
        /// <param name="SysName">システム名</param>
        /// <param name="PNic_ObjId">物理NICのオブジェクトID</param>
        /// <param name="list">物理NICポートリスト</param>
        /// <returns>処理結果</returns>
        public VirtResult GetPhyNicPortList(
              string SysName
            , string PNic_ObjId
            , out List<CPhyNicPortData> list
        )
        {
            // Delegates to the overload that takes a dataset, passing this instance's Conf_HVM.
            return GetPhyNicPortList(SysName, PNic_ObjId, out list, this.Conf_HVM);

        }

    }
}
