/*
 * Debug tools for FormDebug. One handler calls an HVMAdapter method picked in a combo box through
 * reflection, builds its arguments from a name/value grid, and shows the return value and out
 * values. Another feeds sample Set-Cookie lines through HttpAdapter and lists the resulting
 * cookies. A third replays a folder of Shift-JIS log files through one MonitorManage instance,
 * block by block, and the Stop button can end it through the shared MonitorDoStop flag. The last
 * runs a batch file as a child process and collects its output into two string builders.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Windows.Forms;

using System.IO;
using System.Threading;

using ZalroDex.Adapter.Http;
using ZalroDex.Monitoring.Function.MonitorManage;
using System.Diagnostics;
using System.Reflection;
using ZalroDex.Common;
using System.Collections.Generic;
using ZalroDex.Adapter.HVM;
using ZalroDex.Viewer.Common;
using Nevron.Diagram.Shapes;

namespace ZalroDex.Debug
{
	public partial class FormDebug : Form
	{

        /// <summary>
        /// You must use lock(lockProp) when modify or read a property.
        /// </summary>
        class FastUpdateInfo
        {
            /// <summary>
            /// The lock object is static, so every FastUpdateInfo instance shares this one lock,
            /// and reads and writes on different instances still wait for each other.
            /// </summary>
            private static readonly object lockProp = new object();
            /// <summary>
            /// The h property passes through CHvmData.Clone inside the lock on both get and set,
            /// rather than handing out or storing the caller's reference directly.
            /// </summary>
            CHvmData _h;
            public CHvmData h
            {
                get
                {
                    CHvmData retObj;
                    lock (lockProp)
                    {
                        retObj = this._h.Clone();
                    }
                    return retObj;
                }
                set
                {
                    lock (lockProp)
                    {
                        this._h = value.Clone();
                    }
                }
            }
            /// <summary>
            /// Starts as "0". The setter ignores null or empty values, so status keeps its last
            /// non-empty value.
            /// </summary>
            string _status = "0";
            public string status
            {
                get
                {
                    string retObj;
                    lock (lockProp)
                    {
                        retObj = this._status;
                    }
                    return retObj;
                }
                set
                {
                    lock (lockProp)
                    {
                        if (!string.IsNullOrEmpty(value))
                        {
                            this._status = value;
                        }
                    }
                }
            }
            /// <summary>
            /// Unlike h, obj is stored and returned as the same reference. Only the assignment and
            /// the read are guarded by the lock.
            /// </summary>
            object _obj = null;
            public object obj
            {
                get
                {
                    object retObj;
                    lock (lockProp)
                    {
                        retObj = this._obj;
                    }
                    return retObj;
                }
                set
                {
                    lock (lockProp)
                    {
                        this._obj = value;
                    }
                }
            }
            /// <summary>
            /// Holds the worker thread reference under the same shared lock. Only the reference
            /// swap is guarded, not the thread itself.
            /// </summary>
            Thread _worker;
            public Thread worker
            {
                get
                {
                    Thread retObj;
                    lock (lockProp)
                    {
                        retObj = this._worker;
                    }
                    return retObj;
                }
                set
                {
                    lock (lockProp)
                    {
                        this._worker = value;
                    }
                }
            }
        }

        #region HVMAPI動作確認(デバッグ用)
        /// <summary>
        /// The button stays disabled for the whole call, and the finally block re-enables it even
        /// on the early return when nothing is selected. Every failure outside the inner parse
        /// catches, including a missing property or a throwing target method, ends in the outer
        /// catch as a message box.
        /// </summary>
        private void btnExecuteH_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnExecuteH.Enabled = false;

                CmbItem sel = cmbCmdH.SelectedItem as CmbItem;
                if (sel == null)
                {
                    return;
                }
                this.txtResultH.Text = "";

                //HVMadapter作成
                Type typeHVM = typeof(ZalroDex.Adapter.HVM.HVMAdapter);
                // Uses the adapter constructor that takes an int and a string. The constructor
                // must exist, or CreateInstance throws into the outer catch.
                object objHVM = Activator.CreateInstance(typeHVM, 10, "");
                string retStr = "";
                List<int> outIndex = new List<int>();

                // GetProperty returns null when no public property of that name exists, and the
                // following SetValue then throws. Each of the six properties must exist on
                // HVMAdapter.
                PropertyInfo pi = typeHVM.GetProperty("Protocol");
                pi.SetValue(objHVM, this.cmbProtocolH.Text, null);
                pi = typeHVM.GetProperty("Verify");
                pi.SetValue(objHVM, this.chkVefiryH.Checked, null);
                pi = typeHVM.GetProperty("UserID");
                pi.SetValue(objHVM, this.txtUserH.Text, null);
                pi = typeHVM.GetProperty("Password");
                pi.SetValue(objHVM, this.txtPassH.Text, null);
                pi = typeHVM.GetProperty("FileUser");
                pi.SetValue(objHVM, this.txtFileUserH.Text, null);
                pi = typeHVM.GetProperty("ExecuteLogin");
                pi.SetValue(objHVM, this.chkAutoLoginH.Checked, null);

                //引数の作成
                List<object> args = new List<object>();
                // Arguments are built in parameter order, with one list slot per parameter. An out
                // parameter gets a null placeholder and its position is recorded, because Invoke
                // writes out values back into the array passed in.
                ParameterInfo[] parameters = sel.m.GetParameters();
                for (int i = 0; i < parameters.Length; i++)
                {
                    // Console output of each parameter type and whether it is a value type, as a
                    // diagnostic only.
                    System.Console.WriteLine(parameters[i].ParameterType.ToString() + ": ValueType=" + parameters[i].ParameterType.IsValueType);
                    if (parameters[i].IsOut)
                    {
                        args.Add(null);
                        outIndex.Add(i);
                        continue;
                    }

                    // Value types start from their default (0, false and so on). The grid row is
                    // found by matching the parameter name in clmName, and its clmInput cell
                    // supplies the text.
                    if (parameters[i].ParameterType.IsValueType)
                    {
                        //値型の場合
                        object tmp = Activator.CreateInstance(parameters[i].ParameterType);
                        int index = DataGridViewExtender.FindRow(this.dgvParams, "clmName", 0, -1, parameters[i].Name);
                        if (0 <= index && this.dgvParams.Rows[index].Cells["clmInput"].Value != null)
                        {
                            if (!parameters[i].ParameterType.IsEnum)
                            {
                                // Non-enum value types use their static Parse(string). For
                                // example, an int parameter with input "42" becomes 42. A parse
                                // error is logged and the default stays, and a type without
                                // Parse(string) also keeps its default.
                                MethodInfo mi = parameters[i].ParameterType.GetMethod("Parse", new Type[] { typeof(string) });
                                if (mi != null)
                                {
                                    try
                                    {
                                        object[] param = { this.dgvParams.Rows[index].Cells["clmInput"].Value.ToString() };
                                        tmp = mi.Invoke(null, param);
                                    }
                                    catch (Exception ex)
                                    {
                                        VirtLog.ExceptionTrace(ex, "FormDebug.btnExecuteH_Click()");
                                    }
                                }
                            }
                            else
                            {////enum型の場合
                                // Enum inputs are tried as a number first. For example, "2"
                                // becomes the member whose value is 2 when that value is defined.
                                // Any other text goes to Enum.Parse, so member names work, and a
                                // failure is logged and leaves the default.
                                int i_tmp = 0;
                                bool ret = int.TryParse(this.dgvParams.Rows[index].Cells["clmInput"].Value.ToString(), out i_tmp);
                                if (ret && Enum.IsDefined(parameters[i].ParameterType, i_tmp)) {
                                    try
                                    {
                                        tmp = Enum.ToObject(parameters[i].ParameterType, i_tmp);
                                    }
                                    catch (ArgumentException ex)
                                    {
                                        VirtLog.ExceptionTrace(ex, "FormDebug.btnExecuteH_Click()");
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        tmp = Enum.Parse(parameters[i].ParameterType, this.dgvParams.Rows[index].Cells["clmInput"].Value.ToString());
                                    }
                                    catch (ArgumentException ex) { VirtLog.ExceptionTrace(ex, "FormDebug.btnExecuteH_Click()"); }
                                }
                            }
                        }
                        args.Add(tmp);
                    }
                    else if (parameters[i].ParameterType == typeof(string))
                    {
                        //文字列の場合
                        string tmp = "";
                        int index = DataGridViewExtender.FindRow(this.dgvParams, "clmName", 0, -1, parameters[i].Name);
                        if (0 <= index && this.dgvParams.Rows[index].Cells["clmInput"].Value != null)
                        {
                            tmp = this.dgvParams.Rows[index].Cells["clmInput"].Value.ToString();
                        }
                        args.Add(tmp);
                    }
                }

                //API実行
                VirtResult result;
                object obj;
                object[] param2 = args.ToArray();
                // The call goes to the freshly built adapter. An exception thrown inside the
                // target method arrives wrapped by reflection, and the outer catch shows its
                // message.
                obj = sel.m.Invoke(objHVM, param2);

                if (sel.m.ReturnType == null)
                {
                    retStr = "-";
                }
                else if (sel.m.ReturnType == typeof(VirtResult))
                {
                    // VirtResult returns are shown through their own ToString.
                    result = (VirtResult)obj;
                    retStr = result.ToString();
                }
                else
                {
                    // Any other result uses ToString. A null result, including the null Invoke
                    // returns for a void method, is shown as "null".
                    if (obj != null)
                    {
                        retStr = obj.ToString();
                    }
                    else
                    {
                        retStr = "null";
                    }
                }

                //結果
                string outvar = "";
                // Out values are appended after the return text, one per line, in parameter order.
                // For example, a result "OK" with out values 3 and null gives "OK", then "3", then
                // "null".
                for (int i = 0; i < outIndex.Count; i++)
                {
                    object tmp = (object)param2[outIndex[i]];
                    outvar += ((tmp == null) ? "null" : tmp.ToString()) + "\r\n";
                }
                retStr += "\r\n" + outvar;

                //結果をtextbox
                this.txtResultH.Text = retStr;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.btnExecuteH.Enabled = true;
            }
        }

        /// <summary>
        /// Combo box entry for one method. ToString gives the name the combo box shows, Param holds
        /// a readable parameter list, and IsSupport tells whether btnExecuteH_Click can build every
        /// argument.
        /// </summary>
        public class CmbItem
        {
            public string Name { get; private set; }
            public string Param { get; private set; }
            public MethodInfo m { get; set; }
            public bool IsSupport { get; private set; }

            public CmbItem(MethodInfo mi)
            {
                this.Name = mi.Name;
                bool isSupport = true;
                ParameterInfo[] prms = mi.GetParameters();
                for (int i = 0; i < prms.Length; i++)
                {
                    ParameterInfo p = prms[i];
                    string ptype = p.ParameterType.Name;
                    Type realType = p.ParameterType;
                    // The element type is looked up only for the List/Dictionary display. ptype
                    // was already taken from the by-ref type's Name, and the support check below
                    // still uses p.ParameterType.
                    if (realType.IsByRef)
                    {
                        //out句や参照渡しの時は実体の型を調べる
                        realType = p.ParameterType.GetElementType();
                    }
                    // List and Dictionary get readable names such as "List<Int32>" or
                    // "Dictionary<String,Int32>". Other generic types keep their raw Name, such as
                    // "IEnumerable`1".
                    if (realType.IsGenericType)
                    {
                        if (realType.GetGenericTypeDefinition() == typeof(List<>))
                        {
                            Type[] listArgs = realType.GetGenericArguments();
                            if (listArgs != null && listArgs.GetLength(0) > 0)
                            {
                                ptype = "List<" + listArgs[0].Name + ">";
                            }
                        }
                        else if (realType.GetGenericTypeDefinition() == typeof(Dictionary<,>))
                        {
                            Type[] dicArgs = realType.GetGenericArguments();
                            if (dicArgs != null && dicArgs.GetLength(0) == 2)
                            {
                                ptype = "Dictionary<" + dicArgs[0].Name + "," + dicArgs[1].Name + ">";
                            }
                        }
                    }
                    // For (string id, out int count), Param becomes "String id, out Int32& count".
                    // The out name keeps the "&" because ptype came from the by-ref type.
                    this.Param += (i == 0 ? "" : ", ") + (p.IsOut ? "out " : "") + ptype + " " + p.Name;

                    //パラメータで未対応型があればサポートなし
                    if (!p.IsOut
                        && !p.ParameterType.Equals(typeof(string))
                        && !p.ParameterType.IsEnum
                        && !p.ParameterType.IsValueType)
                    {
                        // Reached for a non-out parameter whose type is neither string, enum nor
                        // value type, such as a class or List<int>. A ref parameter also lands
                        // here, because its by-ref type is not a value type.
                        isSupport = false;
                    }
                }
                this.m = mi;
                this.IsSupport = isSupport;
            }

            public override string ToString()
            {
                return this.Name;
            }
        }

        /// <summary>
        /// Opens the log folder one level above the exe directory in Explorer.
        /// </summary>
        private void btnOpenLogFolderH_Click(object sender, EventArgs e)
        {
            string strPath = VirtLib.GetFullPathByExeDir(@"..\log");
            System.Diagnostics.Process.Start("EXPLORER.EXE", strPath);
        }

        /// <summary>
        /// Opens the TestData folder one level above the exe directory in Explorer.
        /// </summary>
        private void btnOpenTestFolderH_Click(object sender, EventArgs e)
        {
            string strPath = VirtLib.GetFullPathByExeDir(@"..\TestData");
            System.Diagnostics.Process.Start("EXPLORER.EXE", strPath);
        }
        #endregion
        
        #region クッキー解析
        /// <summary>
        /// SetCookieヘッダを編集
        /// </summary>
        private void btSetUTCookie_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            // Sample lines cover spaces around "=" and around the value, Path and Domain
            // attributes, Secure and HttpOnly flags, a space inside a value, Expires attributes,
            // and an empty value.
            sb.AppendLine("Set-Cookie: SID1=31d4d96e407aad42");
            sb.AppendLine("Set-Cookie: SID2 =31d4d96e407aad42");
            sb.AppendLine("Set-Cookie: SID3 = 31d4d96e407aad42 ");
            sb.AppendLine("Set-Cookie: SID4=31d4d96e407aad42; Path=/; Domain=example.com");
            sb.AppendLine("Set-Cookie: SID5=31d4d96e407aad42; Path=/; Secure; HttpOnly");
            sb.AppendLine("Set-Cookie: lang1=en - US; Path=/; Domain=example.com");
            sb.AppendLine("Set-Cookie: lang2=en-US; Expires=Wed, 09 Jun 2021 10:18:14 GMT");
            sb.AppendLine("Set-Cookie: lang3=; Expires=Sun, 06 Nov 1994 08:49:37 GMT");

            // AppendLine ends each line with Environment.NewLine, so splitting on '\n' leaves a
            // trailing '\r' on each line and an empty last element.
            this.textSetCookie.Lines = sb.ToString().Split('\n');
        }
        /// <summary>
        /// クッキーの解析
        /// </summary>
        private void btCookieAnalyse_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                // The text box's current lines are the input, so lines typed or edited by hand are
                // parsed too. The null and empty checks stop before any parsing.
                string[] lines = this.textSetCookie.Lines;
                if (lines == null)
                {
                    MessageBox.Show("Invalid Input");
                    return;
                }
                if (lines.Length == 0)
                {
                    MessageBox.Show("Invalid Input");
                    return;
                }

                // This loopback URL is the origin for parsing and also for the later
                // GetCookieHeader and GetCookies lookups. A cookie is listed only if the container
                // returns it for this URI.
                string url = "http://127.0.0.1/";
                Uri uri = new Uri(url);

                //解析できる形に矯正
                for (int i = 0; i < lines.Length; i++)
                {
                    string line = lines[i];
                    // Removes the header name so only the value part reaches the parser. Lines
                    // without it pass through unchanged, and the array is changed in place.
                    line = line.Replace("Set-Cookie:", "");
                    lines[i] = line;
                }

                // A new adapter per click, so cookies from earlier runs do not carry over into the
                // results.
                HttpAdapter adapter = new HttpAdapter();

                //クッキーの解析
                adapter.analyseSetCookieAndSet(url, lines);

                //クッキーの確認
                sb.AppendLine(adapter.cContainer.GetCookieHeader(uri));

                // The output is the single Cookie header string, then this separator, then one
                // line per cookie in the container.
                sb.AppendLine("-----------------------------------");

                foreach (System.Net.Cookie c in adapter.cContainer.GetCookies(uri))
                {
                    sb.AppendLine(c.ToString());
                }

                this.textCookieResult.Lines = sb.ToString().Split('\n');
            }
            catch (Exception ex)
            {
                // Any failure replaces the result box with the full exception text, stack trace
                // included.
                this.textCookieResult.Text = ex.ToString();
            }
        }
        #endregion

        #region モニタリング中断
        /// <summary>モニタリング変換の中断要求</summary>
        private bool MonitorDoStop = false;

        private void btPathSelect_Click(object sender, EventArgs e)
        {
            var dlg = new FolderBrowserDialog();
            var ret = dlg.ShowDialog();
            if (ret != DialogResult.OK)
            {
                return;
            }
            // The chosen folder becomes the source of the log files that btMonGo_Click replays.
            this.txtMonPath.Text = dlg.SelectedPath;
            dlg.Dispose();
        }

        /// <summary>
        /// Runs entirely on the UI thread. Inputs are disabled first, and the finally block
        /// restores them on every exit: validation returns, a missing folder, a stop request, or an
        /// exception.
        /// </summary>
        private void btMonGo_Click(object sender, EventArgs e)
        {
            try
            {
                this.btMonGo.Enabled = false;
                this.btPathSelect.Enabled = false;
                this.btMonOutputDir.Enabled = false;
                this.txtMonPath.Enabled = false;
                this.txtOutputMonDir.Enabled = false;

                // Cleared at the start of every run so an earlier Stop click does not end this run
                // at once.
                this.MonitorDoStop = false;

                if (string.IsNullOrEmpty(this.txtMonPath.Text))
                {
                    MessageBox.Show("ファイル設定しろや！");
                    return;
                }
                if (string.IsNullOrEmpty(this.txtOutputMonDir.Text))
                {
                    MessageBox.Show("出力先を設定せずにやるとか信じらんない！");
                    return;
                }

                // The column indexes and the last date persist across blocks and files. They
                // change only when a new header line or data row is read.
                int indexPhysId = 0;
                int indexTime = 0;
                var dtDate = DateTime.MinValue;
                var dtLastDate = DateTime.MinValue;
                string physId = "";

                string fullPath = this.txtMonPath.Text;
                DirectoryInfo directory = new DirectoryInfo(fullPath);
                if (!directory.Exists)
                {
                    return;
                }

                Dictionary<DateTime, string> logFileList = new Dictionary<DateTime, string>();
                logFileList.OrderBy(s => s.Key);

                // One instance serves the whole run. It is created with an empty ID, and the ID
                // from each block is set just before that block is output.
                MonitorManage monInstance = new MonitorManage("0.0.0.0", physId, this.txtOutputMonDir.Text);

                // Every file in the folder is read, in GetFiles order, with no name filter.
                foreach (FileInfo files in directory.GetFiles())
                {
                    if (this.MonitorDoStop)
                    {
                        return;
                    }
                    // FileShare.ReadWrite allows opening files another process still has open for
                    // writing. The text is decoded as Shift-JIS.
                    using (StreamReader f = new StreamReader(new FileStream(files.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.GetEncoding("sjis")))
                    {
                        string txt = "";
                        bool flg = false;
                        while (f.Peek() != -1)
                        {
                            if (this.MonitorDoStop)
                            {
                                return;
                            }

                            string line = f.ReadLine();

                            //戻り値が0x00000000のファイルのみ対象
                            if (line.Contains("Return: 0x00000000") || flg)
                            {
                                if (line.Contains("Return: 0x00000000"))
                                {
                                    if (flg)
                                    {
                                        txt = "";
                                    }
                                }
                                flg = true;
                                txt += line + "\r\n";
                                // After the marker, the next line is a tab-separated header and
                                // the one after that is the data row. For example, header
                                // "A\tHVM_ID\tCURR_DATE_TIME" gives indexes 1 and 2, and data
                                // field "D T rest" gives time text "D T".
                                if (line.Contains("[MONITORING_INFORMATION]"))
                                {
                                    line = f.ReadLine();
                                    txt += line + "\r\n";
                                    var l = line.Split('\t');
                                    for (int j = 0; j < l.Count(); j++)
                                    {
                                        if (l[j].Contains("HVM_ID"))
                                        {
                                            indexPhysId = j;
                                        }
                                        else if (l[j].Contains("CURR_DATE_TIME"))
                                        {
                                            indexTime = j;
                                        }
                                    }
                                    line = f.ReadLine();
                                    txt += line + "\r\n";
                                    var l2 = line.Split('\t');
                                    physId = l2[indexPhysId];
                                    var dateTime = l2[indexTime].Split(' ');
                                    var txtTime = dateTime[0] + " " + dateTime[1];
                                    // On failure TryParse sets dtDate to DateTime.MinValue, so if
                                    // the block later reaches End it is discarded by the MinValue
                                    // check.
                                    if (!DateTime.TryParse(txtTime, out dtDate))
                                    {
                                        continue;
                                    }
                                }
                                // line may now be the data row, so that row is also tested for
                                // "End". Reaching End closes the block whether or not it is
                                // output.
                                if (line.Contains("End"))
                                {
                                    flg = false;
                                    if (dtDate == DateTime.MinValue)
                                    {
                                        txt = "";
                                        continue;
                                    }

                                    var isChanged = false;
                                    // Only the Day component is compared with the previous output
                                    // block, and the first block never counts as a change. For
                                    // example, day 31 followed by day 1 gives true.
                                    if (dtLastDate != DateTime.MinValue && dtLastDate.Day != dtDate.Day) {
                                        isChanged = true;
                                    }
                                    dtLastDate = dtDate;

                                    MonitorManage.StDataStruct monData = new MonitorManage.StDataStruct();
                                    monInstance.SetHvmIdAtherMonitor(physId);
                                    // Order matters: the ID is set first, then the block text is
                                    // parsed into monData, then that data is output with the
                                    // day-change flag.
                                    monInstance.GetHvmShData(txt, dtDate, monData);
                                    monInstance.OutPutPerfDataAtherMonitor(dtDate, monData, isChanged);
                                    txt = "";
                                    monData = null;
                                    // Pumps UI messages so the window repaints and a Stop click
                                    // can set MonitorDoStop while the loop runs.
                                    Thread.Sleep(1);
                                    Application.DoEvents();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the user sees the controls re-enabled with no
                // message.
                VirtLog.ExceptionTrace(ex, "");
            }
            finally
            {
                this.btMonGo.Enabled = true;
                this.btPathSelect.Enabled = true;
                this.btMonOutputDir.Enabled = true;
                this.txtMonPath.Enabled = true;
                this.txtOutputMonDir.Enabled = true;

            }
        }

        private void btMonOutputDir_Click(object sender, EventArgs e)
        {
            var dlg = new FolderBrowserDialog();
            var ret = dlg.ShowDialog();
            if (ret != DialogResult.OK)
            {
                return;
            }
            // The chosen folder is passed to MonitorManage as its output location.
            this.txtOutputMonDir.Text = dlg.SelectedPath;
            dlg.Dispose();
        }

        private void btMonStop_Click(object sender, EventArgs e)
        {
            // The flag is checked before each file and before each line, so the replay returns at
            // its next check and the finally block restores the controls.
            this.MonitorDoStop = true;
        }


        #endregion

        #region API実行デバッグ
        /// <summary>API実行の標準出力/標準エラー出力</summary>
        private StringBuilder strStdOut;
        /// <summary>
        /// Both builders are replaced at the start of apiStart, so only the latest run's output is
        /// kept.
        /// </summary>
        private StringBuilder strStdErr;
        /// <summary>API実行中フラグ</summary>
        private bool chkFlg = false;

        /// <summary>
        /// Runs test.bat from the mms folder one level above the exe directory. Its arguments are
        /// the paths of the two jar files and test.txt, each quoted so spaces survive. The call
        /// blocks until the batch exits, then clears chkFlg.
        /// </summary>
        private void apiStart()
        {
            strStdOut = null;
            strStdOut = new StringBuilder();
            strStdErr = null;
            strStdErr = new StringBuilder();

            string path = VirtLib.GetFullPathByExeDir(@"..\mms");
            string fileName = path + @"\test.bat";
            string api = path + @"\hvm_api.jar";
            string log = path + @"\log4j-1.2.3.jar";
            string option = "\"" + api + "\" \"" + log + "\" \"" + path + @"\test.txt" + "\"";

            Process process = new Process();
            try
            {
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.RedirectStandardInput = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.FileName = fileName;
                process.StartInfo.Arguments = option;
                // Handlers are attached before Start, and asynchronous reading begins after it.
                // BeginOutputReadLine and BeginErrorReadLine need both redirect flags set to true.
                process.OutputDataReceived += new DataReceivedEventHandler(process_StdOutReceived);
                process.ErrorDataReceived += new DataReceivedEventHandler(process_StdErrReceived);
                process.Start();
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                // Waits in 200 ms steps until the process exits.
                while (!process.HasExited)
                {
                    process.Refresh();
                    if (process.WaitForExit(200))
                    {
                        break;
                    }
                }
            }
            finally
            {
                try
                {
                    // Runs if the wait was left by an exception while the process is still alive.
                    // A responding process is first asked to close its main window, and Kill is
                    // used if that request fails or it is not responding.
                    if (!process.HasExited)
                    {
                        if (process.Responding)
                        {
                            if (!process.CloseMainWindow())
                            {
                                process.Kill();
                            }
                        }
                        else
                        {
                            process.Kill();
                        }
                        if (!process.HasExited)
                        {
                            // Waits at most 300000 ms (five minutes) for the process to end after
                            // close or kill.
                            process.WaitForExit(300000);
                        }
                    }
                }
                catch (System.InvalidOperationException)
                {
                }
                process.Close();
                process.Dispose();
                process = null;
                // chkFlg is cleared on every exit path from apiStart.
                chkFlg = false;
            }
        }

        /// <summary>
        /// Called on a thread-pool thread for each stdout line. Null Data marks end of stream, and
        /// empty lines are skipped.
        /// </summary>
        private void process_StdOutReceived(object sender, DataReceivedEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.Data))
            {
                strStdOut.AppendLine(e.Data);
            }
        }

        /// <summary>
        /// Same as the stdout handler, but for stderr. Keeping separate builders means the two
        /// streams never append to the same StringBuilder.
        /// </summary>
        private void process_StdErrReceived(object sender, DataReceivedEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.Data))
            {
                strStdErr.AppendLine(e.Data);
            }
        }
        #endregion API実行デバッグ
    }
}
