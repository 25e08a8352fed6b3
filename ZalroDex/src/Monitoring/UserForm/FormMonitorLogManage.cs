/*
 * Holds the state of a Windows Forms dialog for managing monitor logs, which also implements
 * IFormPrgBar. The fields fall into two groups: designer controls (date selection, tabs for
 * backup, CSV export, clear, settings and auto settings, and paired auto and manual output-detail
 * options), and runtime state (monitor function, target HVM data, paths, progress counters, worker
 * threads and flags). The only method is Dispose, which releases the designer container before
 * handing off to the base Form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using ZalroDex.Common.UserForm;
using ZalroDex.Monitoring.Function;
using ZalroDex.Monitoring.Function.VirtFunction;

namespace ZalroDex.Monitoring.UserForm
{
    public partial class FormMonitorLogManage : Form, IFormPrgBar
    {
        //------------------------------------------------------------------
        #region フィールド

        //チェック項目の数
        private const int InfoChkItmCnt = 2;
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The date controls form three year/month/day combo triples: cbSpe*, cbFrom* and cbTo*.
        /// They sit next to the radio buttons rdAll, rdSpacific and rdSpan, so one selection mode
        /// picks which triple applies.
        /// </summary>
        private GroupBox gDateSetting;
        private Label label7;
        private Label label8;
        private ComboBox cbToDay;
        private ComboBox cbToMonth;
        private ComboBox cbToYear;
        private ComboBox cbFromDay;
        private Label label6;
        private ComboBox cbFromMonth;
        private Label label3;
        private Label label4;
        private ComboBox cbFromYear;
        private RadioButton rdSpan;
        private RadioButton rdSpacific;
        private ComboBox cbSpeDay;
        private Label label1;
        private ComboBox cbSpeMonth;
        private Label label2;
        private ComboBox cbSpeYear;
        private RadioButton rdAll;
        private TreeView treeView1;
        private GroupBox groupBox1;
        /// <summary>
        /// Six TabPage fields are declared: tabBackUp, tabExportCsv, tabClear, tabSetting,
        /// tabAutoSetting and tabPage.
        /// </summary>
        private TabControl tabctlOperation;
        private TabPage tabBackUp;
        private TabPage tabExportCsv;
        private TabPage tabClear;
        private TabPage tabSetting;
        private GroupBox gFoldSelect;
        private TextBox txtPathExpCsv;
        private Button btSelectExpCsv;
        private GroupBox gUnitSetting;
        private RadioButton rdUnitSet2;
        private RadioButton rdUnitSet1;
        private Button btExecuteExpCsv;
        private GroupBox gSettingOutFolderSet;
        private TextBox txtPathSetting;
        private Button btSelectSetting;
        private Button btExecuteBackup;
        private GroupBox groupBox3;
        private TextBox txtManualBackupPath;
        private Button btManualBackupSelect;
        private Button btExecuteClear;
        private SplitContainer splitContainer1;
        private FolderBrowserDialog folderBrowserDialogLogManage;
        /// <summary>
        /// This is written as System.Windows.Forms.Timer because System.Threading is also imported
        /// and declares its own Timer, so the bare name would be ambiguous and would not compile.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private Button btClose;
        private StatusStrip statusStrip1;
        private ToolTip toolTip1;
        private GroupBox gbOutputTargetSelection;
        private RadioButton rbSelectionInterval;
        private RadioButton rbSelectionHour;
        private RadioButton rbSelectionMinutes;
        private GroupBox groupBox4;
        private RadioButton rbClearAll;
        private RadioButton rbClearInterval;
        private RadioButton rbSelectionUser;
        private GroupBox groupBox7;
        private Label lblAutoAverageLog;
        private Button btLogManageSave;
        private ComboBox cmbBAverageTime;
        private CheckBox cbEnableAutoAverageLog;
        private ComboBox cbExportCSVMode;
        private TabPage tabAutoSetting;

        /// <summary>
        /// Runtime state, unlike the designer controls, is not created by component initialization.
        /// Hvm, TargetPath, LastProgCnt, LastOpeCount and Creator are public, so code outside the
        /// form can read or replace them directly.
        /// </summary>
        private VirtMonitorFunction MyFnc;
        private int TargetHvmCount;
        /// <summary>
        /// Hvm is jagged: each inner array is allocated on its own and can have a different length,
        /// or be null.
        /// </summary>
        public string[][] Hvm;
        private string NameIpDelim;
        public string TargetPath;
        private string LogReadMsg;
        private string StartDate;
        private string LastDate;
        private MonitorLogFileType logFileType;
        private FormPrgBar FmPrgBar;
        public int LastProgCnt;
        public int LastOpeCount;
        /// <summary>
        /// HistoryObj, BkUpMng and ClearMng are typed only as Object, so any use needs a cast to
        /// the concrete type before its members can be reached.
        /// </summary>
        private Object HistoryObj;
        private Thread historyWorker;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private TextBox txtBackUpPathSetting;
        private Button btBackUpSelect;
        private Label lblAutoBackUp;
        private TextBox txtAutoBackUpDays;
        private CheckBox cbEnableAutoBackUp;
        private RadioButton rbFormat2;
        private RadioButton rbFormat1;

        private Object BkUpMng;

        private Object ClearMng;

        /// <summary>
        /// thWorker and historyWorker are separate Thread fields, so two background operations can
        /// be tracked at once. BackUpStop and ClearStop are separate flags for the backup and clear
        /// paths.
        /// </summary>
        private Thread thWorker;
        private bool BackUpStop;
        private bool ClearStop;

        private bool UseBackUpMode;

        private string SrcLogPath;
        private bool ComponentNotInitialized;
        public Form Creator;
        private Label lblAdditionName;
        private TextBox txtAdditionName;
        private GroupBox groupBox10;
        private CheckBox cbUser;
        private CheckBox cbHour;
        private CheckBox cbMin;
        private CheckBox cbInterval;
        private CheckBox cbHba;
        private CheckBox cbNic;
        private Label label11;
        private ComboBox cmbTargetHour;
        private ComboBox cmbTargetMin;
        private Label lblTargetTime;
        private Label label9;
        private ComboBox cmbLogStartHour;
        private ComboBox cmbLogStartMin;
        private Label lblLogStartTime;
        private CheckBox cbCpu;
        private Button btAutoBackupSave;
        private Button btCheckName;
        private CheckBox cbColumn;
        private CheckBox cbSecond;
        private TextBox txtAutoClearDays;
        private Label lblAutoClear;
        private CheckBox cbEnableAutoClear;
        private GroupBox gbMonitoringMode;
        private Label lblGetPerfMode;
        private Label lblHvmShMode;
        private Label lblHvmSh;
        private RadioButton rbHvmShMode;
        private Label lblGetPerf;
        private RadioButton rbGetPerfMode;
        private GroupBox gbAutoBackupDetail;
        private Label label13;
        private ComboBox cmbAutoBackupStartHour;
        private ComboBox cmbAutoBackupStartMin;
        private Label lblAutoBackupStartTime;
        private RadioButton rbAutoClearAll;
        private RadioButton rbAutoClearInterval;
        private GroupBox groupBox2;

        /// <summary>
        /// These four booleans default to false until assigned; they track path changes, whether
        /// saving is needed, the tab-change message and whether initialization is in progress.
        /// </summary>
        private bool PathChangeSaveFlg;
        private bool SaveNecessaryFlg;
        private bool TabChangeMsgFlg;
        private bool InitNowFlg;

        private MonitorAutoBackupSetting ExcuteMabs;
        #endregion

        /// <summary>
        /// Starts as null, like every reference field here, until a list is assigned.
        /// </summary>
        private List<CHvmOperation> HvmOperation;

        /// <summary>
        /// InfoChkList and InfoCheck are both arrays. The constant InfoChkItmCnt, set to 2, is
        /// declared separately at the top of the class.
        /// </summary>
        private string[] InfoChkList;
        private CheckBox[] InfoCheck;
        /// <summary>
        /// Controls with a Manual prefix parallel the auto-backup ones declared earlier, for
        /// example cbUser and cbManualUser, cmbTargetHour and cmbManualTargetHour, rbFormat2 and
        /// rbManualFormat2. A change to one set's options usually has a matching field in the
        /// other.
        /// </summary>
        private GroupBox gbManualFormat2Detal;
        private Label label14;
        private Button btManualCheckName;
        private TextBox txtManualAddition;
        private CheckBox cbManualColumn;
        private CheckBox cbManualSecond;
        private CheckBox cbManualUser;
        private CheckBox cbManualHour;
        private CheckBox cbManualMin;
        private RadioButton rbManualFormat2;
        private CheckBox cbManualInterval;
        private RadioButton rbManualFormat1;
        private CheckBox cbManualHBA;
        private CheckBox cbManualNIC;
        private Label label16;
        private ComboBox cmbManualTargetHour;
        private ComboBox cmbManualTargetMin;
        private Label label18;
        private Label label19;
        private ComboBox cmbManualLogHour;
        private ComboBox cmbManualLogMin;
        private Label label20;
        private CheckBox cbManualCPU;
        private GroupBox groupBox8;
        private GroupBox groupBox11;
        private GroupBox groupBox12;
        private GroupBox groupBox9;
        private Label label5;
        private Label label10;
        private GroupBox groupBox13;
        private GroupBox groupBox14;
        private RadioButton rbFileTypeDiff;
        private RadioButton rbFileTypeOne;
        private RadioButton rbManualFileTypeDiff;
        private RadioButton rbManualFileTypeOne;
        private CheckBox cbEnablePhysicalCpuLog;
        private TabPage tabPage;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on the explicit path (disposing true). The null
            // check covers a form whose designer container was never created, so Dispose does not
            // throw in that case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true and after the components, so the base Form
            // always gets to release its own resources.
            base.Dispose(disposing);
        }
    }
}
