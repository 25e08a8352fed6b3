/*
 * Holds shared types for the program. HvmOperate tracks one operation against a host through three
 * states, and the DataGridView column and cell subclasses carry HBA port lists across Clone.
 * CReportData holds report input: either a record list, whose column names are read by reflection,
 * or a DataGridView. The rest are interfaces, delegates and enums used by forms, wizards and
 * configuration screens. An HvmOperate starts in wait and changes state only through EnterRun and
 * EnterComp, so no member shown here sets it back to wait.
 */
namespace ZalroDex.Common
{
    public class HvmOperate
    {
        /// <summary>
        /// Inside this class the name OpeStat resolves to the nested enum, not to the
        /// namespace-level one, so stat holds HvmOperate.OpeStat values.
        /// </summary>
        private OpeStat stat;
        public bool MonitorOnly;
        public string HvmId = "";
        public string ObjID = "";
        public string HvmIp = "";

        public HvmOperate(string HvmId, string HvmIp, string ObjID, bool MonitorOnly)
        {
            this.HvmId = HvmId;
            this.HvmIp = HvmIp;
            this.ObjID = ObjID;
            this.MonitorOnly = MonitorOnly;
            this.stat = OpeStat.wait;
        }

        /// <summary>
        /// This constructor leaves HvmId as "" and MonitorOnly as false.
        /// </summary>
        public HvmOperate(string HvmIp, string ObjID)
        {
            this.HvmIp = HvmIp;
            this.ObjID = ObjID;
            this.stat = OpeStat.wait;
        }

        /// <summary>
        /// There is no transition check, so this can be called from wait, run or comp, and calling
        /// it twice does nothing more.
        /// </summary>
        public void EnterComp()
        {
            this.stat = OpeStat.comp;
        }

        public void EnterRun()
        {
            this.stat = OpeStat.run;
        }

        /// <summary>
        /// stat holds exactly one value, so exactly one of isComp, isRun and isWait is true at any
        /// time.
        /// </summary>
        public bool isComp()
        {
            return (this.stat == OpeStat.comp);
        }

        public bool isRun()
        {
            return (this.stat == OpeStat.run);
        }

        public bool isWait()
        {
            return (this.stat == OpeStat.wait);
        }

        /// <summary>
        /// Nested enum, separate from ZalroDex.Common.OpeStat. Values of one cannot be
        /// assigned to the other without a cast.
        /// </summary>
        public enum OpeStat
        {
            wait,
            run,
            comp
        }
    }
}

namespace ZalroDex._temp.WizardSample
{

    public partial class CSampleInputData
    {
        public string ComMsg;
    }
}

namespace ZalroDex.LparConf.HVM_Screen
{

    public class CPCIDevInfo
    {
        public string BusNo = "";
        public string DevName = "";
        public string DevNo = "";
        public string DevType = "";
        public string DevStatus = "";
        public string FuncNo = "";
        /// <summary>
        /// PciNo defaults to -1 and the strings default to "", so an unfilled instance has no null
        /// fields.
        /// </summary>
        public int PciNo = -1;
        public string SchMod = "";
        public string SlotNo = "";
        public string Vendor = "";
    }
}

namespace System.Windows.Forms
{
    using System.Collections.Generic;
    using ZalroDex.Viewer.Common;

    /// <summary>
    /// Setting CellTemplate makes the grid build new cells in this column as
    /// DataGridViewHbaAssignCell. HbaPorts holds the physical HBA ports offered for assignment.
    /// </summary>
    public class DataGridViewHbaAssignColumn : DataGridViewTextBoxColumn
    {
        public List<CPhyHBAPortData> HbaPorts;

        public DataGridViewHbaAssignColumn()
        {
            this.CellTemplate = new DataGridViewHbaAssignCell();
            this.HbaPorts = new List<CPhyHBAPortData>();
        }

        /// <summary>
        /// The clone gets its own list holding the same port objects. Adding or removing ports on
        /// one column leaves the other column's list alone, but a change to a shared port object
        /// shows in both.
        /// </summary>
        public override object Clone()
        {
            DataGridViewHbaAssignColumn column = (DataGridViewHbaAssignColumn) base.Clone();
            column.HbaPorts = new List<CPhyHBAPortData>();
            foreach (CPhyHBAPortData data in this.HbaPorts)
            {
                column.HbaPorts.Add(data);
            }
            return column;
        }
    }

    public class DataGridViewHbaAssignCell : DataGridViewTextBoxCell
    {
        public CLparData Lpar;
        /// <summary>
        /// These are the logical HBA ports assigned in this cell, and Lpar is the partition the row
        /// belongs to. Null means no partition has been set.
        /// </summary>
        public List<CLogHBAPortData> LogHbas = new List<CLogHBAPortData>();

        public DataGridViewHbaAssignCell()
        {
            this.LogHbas = new List<CLogHBAPortData>();
            this.Lpar = null;
        }

        /// <summary>
        /// Like the column, the clone gets a new list of the same logical HBA objects, while the
        /// Lpar reference is shared rather than copied.
        /// </summary>
        public override object Clone()
        {
            DataGridViewHbaAssignCell cell = (DataGridViewHbaAssignCell) base.Clone();
            cell.LogHbas = new List<CLogHBAPortData>();
            foreach (CLogHBAPortData data in this.LogHbas)
            {
                cell.LogHbas.Add(data);
            }
            cell.Lpar = this.Lpar;
            return cell;
        }
    }
}

namespace ZalroDex.Monitoring
{

    internal class MonitorSystemManage_String
    {
        /// <summary>
        /// Each message names the supported models, separated by commas, and adds a note on a
        /// second line after CRLF.
        /// </summary>
        public static string MSG_MONITORINGMODE_GETPERFMODE = "BS1000,BS2000,BS320,BS500,BS2500\r\n( It is possible to select it all. However, the CPU Insuff cannot display it. )";
        public static string MSG_MONITORINGMODE_HVMSHMODE = "BS2000,BS320,BS500,BS2500\r\n( It becomes a failure if it selects it with the BS1000. )";
    }
}

namespace ZalroDex.Common
{

    public delegate void ScrollGallery_SelectedItemChangedHandler(object sender, ScrollGallery_SelectedItemArgs e);

    /// <summary>
    /// Yes and No are aliases of OK and Cancel, so a result of Yes compares equal to OK and No
    /// equals Cancel. Code cannot tell them apart by value.
    /// </summary>
    public enum MsgButtonType
    {
        None,
        OK,
        Cancel,
        Yes = OK,
        No = Cancel
    }

    internal enum MsgDialogType
    {
        OK,
        OK_Cancel,
        YesNo,
        YesNo_Cancel
    }

    /// <summary>
    /// This is internal and is a different type from HvmOperate.OpeStat, even though its member
    /// names are the same.
    /// </summary>
    internal enum OpeStat
    {
        wait,
        run,
        comp
    }

    public enum VNICAssignType
    {
        None,
        Virtural,
        Shared,
        Unknown
    }
}

namespace ZalroDex.Common.Report
{
    using System.Collections.Generic;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// There are two modes. In list mode, recordData and colList are filled and gridFlg is false.
    /// In grid mode, only gridRecordData is set and gridFlg is true. The header, body, footer,
    /// style and table header strings are set by callers afterwards.
    /// </summary>
    public class CReportData
    {
        private string bodyBlock;
        private List<string> colList;
        private string footerBlock;
        private bool gridFlg;
        private System.Windows.Forms.DataGridView gridRecordData;
        private string headerBlock;
        private string indexHeaderText;
        private List<CReportRecordData> recordData;
        private string styleBlock;
        private string tableHeaderBlock;

        private CReportData()
        {
        }

        /// <summary>
        /// This reads the first record, so an empty list throws ArgumentOutOfRangeException and a
        /// null list throws NullReferenceException. Only public fields of type string on that
        /// record's runtime type become columns, and properties are skipped. For example, fields
        /// string Name, int Count and string State give ["Name", "State"].
        /// </summary>
        public CReportData(List<CReportRecordData> argRecordList)
        {
            this.recordData = argRecordList;
            CReportRecordData data = this.recordData[0];
            FieldInfo[] info = data.GetType().GetFields();
            this.colList = new List<string>();
            foreach (FieldInfo info2 in info)
            {
                if (info2.FieldType == typeof(string))
                {
                    this.colList.Add(info2.Name);
                }
            }
        }

        /// <summary>
        /// colList and recordData stay null in this mode, so the indexHeader setter and colNames
        /// readers need the list constructor.
        /// </summary>
        public CReportData(DataGridView argDataGrid)
        {
            this.gridRecordData = argDataGrid;
            this.gridFlg = true;
        }

        public bool IsDataGrid()
        {
            return this.gridFlg;
        }

        /// <summary>
        /// This becomes true once indexHeader has been given a non-null value.
        /// </summary>
        public bool IsUsingIndexer()
        {
            return (this.indexHeaderText != null);
        }

        public string body
        {
            get
            {
                return this.bodyBlock;
            }
            set
            {
                this.bodyBlock = value;
            }
        }

        public List<string> colNames
        {
            get
            {
                return this.colList;
            }
            set
            {
                this.colList = value;
            }
        }

        public string footer
        {
            get
            {
                return this.footerBlock;
            }
            set
            {
                this.footerBlock = value;
            }
        }

        public System.Windows.Forms.DataGridView gridData
        {
            get
            {
                return this.gridRecordData;
            }
        }

        public string header
        {
            get
            {
                return this.headerBlock;
            }
            set
            {
                this.headerBlock = value;
            }
        }

        public string indexHeader
        {
            get
            {
                return this.indexHeaderText;
            }
            set
            {
                // Each set inserts at the front of colList without removing an earlier entry. For
                // example, ["Name", "State"] with "No." gives ["No.", "Name", "State"]. Setting it
                // a second time adds another leading column.
                this.colList.Insert(0, value);
                this.indexHeaderText = value;
            }
        }

        public List<CReportRecordData> recordList
        {
            // This returns the same list that was passed to the constructor, not a copy, so
            // changes made by callers show here.
            get
            {
                return this.recordData;
            }
        }

        public string style
        {
            get
            {
                return this.styleBlock;
            }
            set
            {
                this.styleBlock = value;
            }
        }

        public string tableHeader
        {
            get
            {
                return this.tableHeaderBlock;
            }
            set
            {
                this.tableHeaderBlock = value;
            }
        }
    }
}

namespace ZalroDex.Common.UserForm
{
    using System.Windows.Forms;
    using ZalroDex.Viewer.Common;

    /// <summary>
    /// A form implements this so that a progress bar can ask it to cancel, to close, or to switch
    /// between suspend and resume. The return values report the outcome, and the string is whatever
    /// the form returns.
    /// </summary>
    public interface IFormPrgBar
    {
        bool CancelPrgBar();
        bool ClosingPrgBar();
        string SuspendOrResume_PrgBar();
    }

    public interface IUtilityOption
    {
        void DoSave();
        bool isChanged();
        bool isCheckOK();
    }

    public delegate bool deliOpeBool();

    public delegate void deliOpeVoid();

    public delegate void deliOpeVoidDgv(DataGridView dgv);

    internal delegate void deliOpeVoidDgvCH(DataGridView dgv, CChassisData c, CHvmData h);
}

namespace ZalroDex.Common.UserForm.Wizard
{

    /// <summary>
    /// A wizard page implements this. RefreshData takes an untyped input object, and PreCanClose
    /// lets the page decide whether it can be left.
    /// </summary>
    public interface IFormWizardUC
    {
        string GetExplanation();
        string GetFunctionName();
        bool PreCanClose();
        void RefreshData(object input);
        void SetMenuNo(int Num);
    }
}

namespace ZalroDex.Configuration
{
    using System.Windows.Forms;
    using ZalroDex.Common;
    using ZalroDex.Common.UserForm;

    public delegate bool ConfigCmnDelCtlEnable(bool isEnable);

    public delegate void ConfigCmnDeli();

    /// <summary>
    /// This is given a host IP and a state and returns a state, so a handler can report or update
    /// the configuration state for that host.
    /// </summary>
    public delegate ZalroDex.Configuration.eConfigState ConfigCmnDeliHvmIpConfigState(string HvmIp, ZalroDex.Configuration.eConfigState Flug);

    public delegate void ConfigCmnDeliMqeStp();

    public delegate bool ConfigCmnDeliMqeStr();

    public delegate void ConfigCmnDeliMsg(string Msg);

    public delegate void ConfigCmnDeliMsgs(string[] Msgs);

    public delegate void ConfigCmnDeliMsgss(string[] Msgs, string[] Msgs2);

    public delegate void ConfigCmnDeliPrgStp(ref FormPrgBar FmPrgBar);

    public delegate bool ConfigCmnDeliPrgStr(ref FormPrgBar FmPrgBar, string Title, string Status, VirtErrInfo _MaqConfMsg);

    public delegate void KeySelect(KeyEventArgs Key);

    /// <summary>
    /// The combined member noCommit_noSave is its own value, not a flag combination. The enum has
    /// no Flags attribute, and the values run in order from 0.
    /// </summary>
    public enum eConfigState
    {
        Clean,
        noCommit,
        noSave,
        noCommit_noSave,
        CommitClean,
        SaveClean
    }
}

namespace ZalroDex.Configuration.SetUpHvm
{

    /// <summary>
    /// Unlike IFormWizardUC, this adds PostCanClose as a second close check, and RefreshData takes
    /// a typed CStartupData.
    /// </summary>
    public interface IStartUpUC
    {
        string GetExplanation();
        string GetFunctionName();
        bool PostCanClose();
        bool PreCanClose();
        void RefreshData(CStartupData input);
        void SetMenuNo(int Num);
    }
}
