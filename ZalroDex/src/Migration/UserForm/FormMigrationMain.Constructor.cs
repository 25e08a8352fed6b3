/*
 * Builds the migration main window, which pairs a source side and a destination side for moving
 * LPARs between HVMs. Field initializers set up the colour scheme, export naming and retry limits,
 * the helper Func objects, the source and destination HVM/LPAR lists, the error-code lists and the
 * sort comparisons. The constructor then positions the splitters, registers every tree icon under
 * its key and colours both sides. When the "Standby and Resume" setting is off it packs the lower
 * controls into a compact layout and fixes the hidden migration options. It loads two cursors from
 * embedded resources, extends the guest-factor error list with generated codes, and adds one more
 * non-stop code when "Concurrent Maintenance on ANY" is set.
 */
namespace ZalroDex.Migration.UserForm
{
	public partial class FormMigrationMain : System.Windows.Forms.Form
	{

		#region プロパティ先行宣言
		/// <summary>再実行間隔（ミリ秒、 -1:無制限）</summary>
		public int ReqChangeTimeout { get; set; } = -1;
		/// <summary>Chassis情報色：薄黄</summary>
		private System.Drawing.Color COLOR_INFOBACK_CHASSIS = System.Drawing.Color.LightYellow;
		/// <summary>HVM情報色：薄青</summary>
		private System.Drawing.Color COLOR_INFOBACK_HVM = System.Drawing.Color.LightCyan;
		/// <summary>LPAR情報色：白</summary>
		private System.Drawing.Color COLOR_INFOBACK_LPAR = System.Drawing.Color.White;

		/// <summary>移行元色変更（通常）</summary>
		private System.Drawing.Color COLOR_SOURCELPAR_NORMAL = System.Drawing.Color.FromArgb(255, 224, 192);

		/// <summary>移行元色変更（回復時）</summary>
		private System.Drawing.Color COLOR_SOURCELPAR_RECOV = System.Drawing.Color.Salmon;

		/// <summary>移行先色変更（通常）</summary>
		private System.Drawing.Color COLOR_DESTINATIONLPAR_NORMAL = System.Drawing.Color.FromArgb(192, 255, 192);

		/// <summary>メインウィンドウ：バックカラー（通常）</summary>
		private System.Drawing.Color COLOR_MAIN_BK_NORMAL = System.Drawing.SystemColors.Control;

		/// <summary>メインウィンドウ：バックカラー（反転）</summary>
		private System.Drawing.Color COLOR_MAIN_BK_REVERSE = System.Drawing.Color.LightSeaGreen;

		/// <summary>メインウィンドウ：バックカラー（Policy編集）</summary>
		private System.Drawing.Color COLOR_MAIN_BK_POLICYEDIT = System.Drawing.Color.CornflowerBlue;

		/// <summary>メインウィンドウ：バックカラー（Concurrent Maintenance）</summary>
		private System.Drawing.Color COLOR_MAIN_BK_CMAINTE = System.Drawing.SystemColors.Control;

		/// <summary>Migrationタイトル：バックカラー</summary>
		private System.Drawing.Color COLOR_BK_MigraTitle = System.Drawing.Color.Navy;

		/// <summary>Migrationタイトル：フォントカラー</summary>
		private System.Drawing.Color COLOR_FC_MigraTitle = System.Drawing.Color.WhiteSmoke;

		/// <summary> アレイ設定情報CSV出力 時刻書式 </summary>
		private string STR_EXPORT_TIMEFORMAT = "yyyyMMddHHmmss";

		/// <summary> アレイ設定情報CSV出力 拡張子 </summary>
		private string STR_EXPORT_FILEEXTENSION = ".xml";

		/// <summary> アレイ設定情報CSV出力 ダンプファイル拡張子 </summary>
		private string STR_EXPORT_FILEEXTENSION_d = ".dmp";

		/// <summary> アレイ設定情報CSV出力フォルダ相対パス </summary>
		private string STR_EXPORT_PATH = @"\..\MigrationData\";

		/// <summary> アレイ設定情報CSVフォルダ名 </summary>
		private string STR_EXPORT_FOLDERNAME = "HVMData_";

		/// <summary> アレイ設定情報CSVフォルダの最小番号をセットする </summary>
		private int INT_MIN_EXPORT_FOLDERNUM = 1;

		/// <summary> MMCの応答が返ってこない場合の、アレイ設定情報のリトライインターバルの設定(単位：ms) </summary>
		private int INT_MAX_DUMP_RETRY_INTERVAL_BUSY = 60 * 1000;

		/// <summary> MMCの応答が返ってこない場合の、リトライ回数の設定(指定回数の間に取得できない場合はリトライしない) </summary>
		private int INT_MAX_DUMP_RETRY_COUNT_BUSY = 100;

		/// <summary> 他通信に失敗エラーコードを受信した場合の、アレイ設定情報のリトライインターバルの設定(単位：ms) </summary>
		private int INT_MAX_DUMP_RETRY_INTERVAL_OTHERDUMP = 1 * 60 * 60 * 1000;

		/// <summary> 他通信に失敗エラーコードを受信した場合の、リトライ回数の設定(指定回数の間に取得できない場合はリトライしない) </summary>
		private int INT_MAX_DUMP_RETRY_COUNT_OTHERDUMP = 100;

		/// <summary> 上記以外の失敗エラーコードを受信した場合の、アレイ設定情報のリトライインターバルの設定(単位：ms) </summary>
		private int INT_MAX_DUMP_RETRY_INTERVAL_ELSE = 60 * 1000;

		/// <summary> 上記以外の失敗エラーコードを受信した場合の、リトライ回数の設定(指定回数の間に取得できない場合はリトライしない) </summary>
		private int INT_MAX_DUMP_RETRY_COUNT_ELSE = 100;

		/// <summary>
		/// 進捗状況表示画面を表示する際に、移行モニタのトップから何ピクセル表示オフセットさせるかの設定
		/// </summary>
		private int INT_PROGRESSDISP_TOPOFFSET = 100;

		/// <summary>
		/// 再開始済みの移行モニタバックアップの最大数
		/// </summary>
		private int INT_MAX_MIGRA_MONITOR_BACKUP_COUNT = 10;

		/// <summary>
		/// Cancelボタンを有効化する処理のステージ番号開始値
		/// </summary>
		private int INT_STAGE_START_CANCEL_ENABLE = 16464;

		/// <summary>
		/// Cancelボタンを有効化する処理のステージ番号終了値
		/// </summary>
		private int INT_STAGE_END_CANCEL_ENABLE = 16464;

		/// <summary>
		/// HVMシャットダウンタイムアウト[ミリ秒]
		/// </summary>
		private long INT_MAX_OSSHUTDOWN_WAITTIME = 3600 * 1000;

		/// <summary>
		/// ビューワー用Funcクラス
		/// </summary>
		public ZalroDex.Viewer.Function.VirtViewerFunction VViewFnc = new ZalroDex.Viewer.Function.VirtViewerFunction();

		/// <summary>
		/// 移行Funcクラス
		/// </summary>
		public ZalroDex.Migration.Function.VirtMigrationFunction VMigraFnc = new ZalroDex.Migration.Function.VirtMigrationFunction();

		/// <summary>
		/// 移行チェックFuncクラス
		/// </summary>
		private ZalroDex.Migration.Function.VirtMigrationCheckFunction VMigraChkFnc = new ZalroDex.Migration.Function.VirtMigrationCheckFunction();

		/// <summary>
		/// HVM-Configurator用Funcクラス
		/// </summary>
		private ZalroDex.HvmConf.Function.VirtHvmConfFunction VHvmCnfFnc = new ZalroDex.HvmConf.Function.VirtHvmConfFunction();

		/// <summary>
		/// Chassis ビューワ情報保持クラス
		/// </summary>
		private System.Collections.Generic.List<ZalroDex.Viewer.Common.CChassisData> m_ListInChassisData = new System.Collections.Generic.List<ZalroDex.Viewer.Common.CChassisData>();

		/// <summary>
		/// HVM ビューワ情報保持クラス（移行元）
		/// </summary>
		private System.Collections.Generic.List<ZalroDex.Viewer.Common.CHvmData> m_HVMlistSrc  = new System.Collections.Generic.List<ZalroDex.Viewer.Common.CHvmData>();

		/// <summary>
		/// Lpar ビューワ情報保持クラス（移行元）
		/// </summary>
		private System.Collections.Generic.List<ZalroDex.Viewer.Common.CLparData> m_LPARlistSrc = new System.Collections.Generic.List<ZalroDex.Viewer.Common.CLparData>();

		/// <summary>
		/// HVM ビューワ情報保持クラス（移行先）
		/// </summary>
		private System.Collections.Generic.List<ZalroDex.Viewer.Common.CHvmData> m_HVMlistDst  = new System.Collections.Generic.List<ZalroDex.Viewer.Common.CHvmData>();

		/// <summary>
		/// Lpar ビューワ情報保持クラス（移行先）
		/// </summary>
		private System.Collections.Generic.List<ZalroDex.Viewer.Common.CLparData> m_LPARlistDst = new System.Collections.Generic.List<ZalroDex.Viewer.Common.CLparData>();

		/// <summary>
		/// 処理状態管理用配列
		/// </summary>
		private int[] m_iNowOpeProcFlg = new int[7+1];

		/// <summary>移行情報格納リスト（HVM情報）</summary>
		private ZalroDex.Migration.Common.MmsManegedInfo m_mmdiMngListHVM = new ZalroDex.Migration.Common.MmsManegedInfo();

		/// <summary>移行情報格納テーブル</summary>
		private ZalroDex.Migration.Common.MigrationStatus m_MigraStatus = new ZalroDex.Migration.Common.MigrationStatus();

		/// <summary>処理途中エラー発生内容保持</summary>
		private string m_ehErrorMsg = "";

		/// <summary>クリックしたノード名（移行元）</summary>
		private string m_strClickNodeName_Src = "";
		/// <summary>クリックしたノード名（移行先）</summary>
		private string m_strClickNodeName_Dst = "";

		/// <summary>変更したコンボ名（移行元）</summary>
		private string m_strChangeComboName_Src = "";
		/// <summary>変更したコンボ名（移行先）</summary>
		private string m_strChangeComboName_Dst = "";

		/// <summary>
		/// メインフォームの状態（Animationの方法）
		/// </summary>
		private AnimationType m_AnimeType = AnimationType.SingleMigration;

		/// <summary>現在のシステム、ホスト名</summary>
		private string MySystem = "";

		/// <summary>
		/// 編集政策名
		/// </summary>
		private string m_strEditPolicyName = "";

		/// <summary>
		/// 自動で選んだ移行先のLparの_LPAR.objID
		/// </summary>
		private string SrcLparObjID = "";
		/// <summary>
		/// Destination-side counterpart of SrcLparObjID; both start as empty strings until a value
		/// is assigned.
		/// </summary>
		private string DstLparObjID = "";

		/// <summary>
		/// 移行経路情報
		/// </summary>
		private System.Collections.Generic.Dictionary<string, ZalroDex.Viewer.Common.CMigraPathData> mdicMPCmbSrc = new System.Collections.Generic.Dictionary<string, ZalroDex.Viewer.Common.CMigraPathData>();
		/// <summary>
		/// Destination-side counterpart of mdicMPCmbSrc; both dictionaries start empty and are
		/// keyed by string, so adding a key that is already present throws rather than overwriting.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, ZalroDex.Viewer.Common.CMigraPathData> mdicMPCmbDst = new System.Collections.Generic.Dictionary<string, ZalroDex.Viewer.Common.CMigraPathData>();

		/// <summary>
		/// 移行のキャンセルが原因で起こるエラーのエラーメッセージ
		/// </summary>
		private System.Collections.Generic.List<string> lstCancelErrCode = new System.Collections.Generic.List<string>() {
			"EMG0000000003504006:000000000000002f:0000000000000030:", 
			"EMG0000000003504007:000000000000002f:0000000000000030:" 
        };

        /// <summary>
        /// 移行メモリスワップ状態かどうか確認中に他通信異常以外のエラーコードを受信した場合のメモリスワップタイムアウトのエラーメッセージ
        /// </summary>
        private System.Collections.Generic.List<string> lstMemTimoutErrCode = new System.Collections.Generic.List<string>() {
            "EMG0000000002AB4006:0000000000000035:0000000000000030:",
            "EMG0000000002FF4006:0000000000000035:0000000000000030:",
            "EMG0000000003004006:0000000000000035:0000000000000030:",
            "EMG0000000003004006:0000000000000030:0000000000000030:" ,
            "EMG0000000000003004:0000000000000000:0000000000000031:"  
        };

        /// <summary>
        /// 移行要因でのタイムアウトと判別するエラーメッセージ
        /// </summary>
        private System.Collections.Generic.List<string> lstGuestFacotrErrCode = new System.Collections.Generic.List<string>() {
            "EMG0000000002AB3006:0000000000000028:0000000000000030:",
            "EMG0000000002AB3006:0000000000000029:0000000000000030:",
            "EMG0000000002AB3006:0000000000000033:0000000000000030:",
            "EMG0000000002AB4006:0000000000000028:0000000000000030:",
            "EMG0000000002AB4006:0000000000000029:0000000000000030:",
            "EMG0000000002AB4006:0000000000000033:0000000000000030:",
            "EMG0000000002013006:0000000000000036:0000000000000030:",
            "EMG0000000002013006:0000000000000037:0000000000000030:",
            "EMG0000000002014006:0000000000000036:0000000000000030:",
            "EMG0000000002014006:0000000000000037:0000000000000030:",
            "EMG00000000010E3006:0000000000000034:0000000000000030:",
            "EMG0000000000F0A003:0000000000000000:0000000000000001:",
            "EMG0000000103F0A003:0000000000000000:0000000000000001:",
            "EMG0000000002003006:0000000000000037:0000000000000030:",
            "EMG0000000002004006:0000000000000037:0000000000000030:",
            "EMG0000000002AA4006:000000000000003D:0000000000000030:",
            "EMG0000000002AB4006:000000000000003D:0000000000000030:",
            "EMG0000000002AC4006:000000000000003D:0000000000000030:",
            "EMG0000000002AD4006:000000000000003D:0000000000000030:",
            "EMG0000000002AE4006:000000000000003D:0000000000000030:",
        };

        /// <summary>
        /// アレイ設定情報の採取に失敗した際に、失敗の要因を判別するためのエラーコード(現在使用中の場合)
        /// </summary>
        private System.Collections.Generic.List<string> lstDumpErrorCode_busy = new System.Collections.Generic.List<string>() {
			"0x08000000", 
			"0x04010000" 
        };

        /// <summary>
        /// アレイ設定情報の採取に失敗した際に、失敗の要因を判別するためのエラーコード(他通信中走行の場合)
        /// </summary>
        private System.Collections.Generic.List<string> lstDumpErrorCode_otherdump = new System.Collections.Generic.List<string>() {
			"0x00340002" 
        };

		/// <summary>
		/// メイグレーションストップを認識しないエラーコードのリスト
		/// </summary>
		private System.Collections.Generic.List<ulong> lstNonStopMigraErrCode = new System.Collections.Generic.List<ulong>() {
			0x60005601
		};


		/// <summary>
		/// HVM情報をLocation順に並べるための比較式
		/// </summary>
		private System.Comparison<ZalroDex.Viewer.Common.CHvmData> COMP_CHvmData_Location = 
			(ZalroDex.Viewer.Common.CHvmData classA, ZalroDex.Viewer.Common.CHvmData classB) => {
				// CompareTo returns a negative value when A's Location sorts first, so passing
				// this comparison to List.Sort orders HVMs by ascending Location.
				return classA.Location.CompareTo(classB.Location);
			};

		/// <summary>
		/// LPAR情報をLPAR番号順に並べるための比較式
		/// </summary>
		private System.Comparison<ZalroDex.Viewer.Common.CLparData> COMP_CLparData_LparNo = 
			(ZalroDex.Viewer.Common.CLparData classA, ZalroDex.Viewer.Common.CLparData classB) => {
				// Same pattern keyed on LparNo: List.Sort with this comparison gives ascending
				// LPAR number order.
				return classA.LparNo.CompareTo(classB.LparNo);
			};


		/// <summary> 移行モニタ情報</summary>
		private System.Collections.Generic.List<FormMigrationMonitor> mlstFmMigraMon = new System.Collections.Generic.List<FormMigrationMonitor>();

        /// <summary> 延長監視時間</summary>
        public int PolicyMigrationTimeout
        {
            // Plain pass-through to the backing field with no conversion.
            get { return _PolicyMigrationTimeout; }
            // No range check is made, so any int, negative or zero included, is stored exactly as
            // given.
            set { _PolicyMigrationTimeout = value; }
        }

		#endregion


		#region 初期化処理
		/// <summary>
		/// １．コンストラクタ
		/// </summary>
		/// <return>なし</return>
		public FormMigrationMain()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();

			// treeView１群TopLv0-リサイズ対応
			this.treeViewSrc.Dock = System.Windows.Forms.DockStyle.Fill;
			// With Fill docking each tree follows its splitter panel on resize, and the
			// DataGridView sizing further down reads the tree's resulting Left and Width.
			this.treeViewDst.Dock = System.Windows.Forms.DockStyle.Fill;

			// Cmb区切り位置を格納
			m_SrcSpliterDistanceCmb = this.splitCtrSrc.SplitterDistance;
			// Both values are captured before the splitters are moved below, so they keep the
			// designer's combo-area positions for later use.
			m_DstSpliterDistanceCmb = this.splitCtrDst.SplitterDistance;

			// TV区切り位置を算出
			m_SrcSpliterDistanceTV = this.splitCtrSrc.SplitterDistance + ( this.splitCtrSrc.Height - this.splitCtrSrc.SplitterDistance ) / 2;
			// Puts the splitter halfway between its current position and the bottom, with integer
			// division. For example, distance 100 and height 300 give 100 + 200 / 2 = 200. The
			// destination reuses the source value, so both sides line up even if splitCtrDst has a
			// different height.
			m_DstSpliterDistanceTV = m_SrcSpliterDistanceTV;


			// Split区切り位置を設定
			this.splitCtrSrc.SplitterDistance = m_SrcSpliterDistanceTV;
			// Applies the computed distances only after both design-time values have been saved,
			// so the saved values are not lost.
			this.splitCtrDst.SplitterDistance = m_DstSpliterDistanceTV;

			// Records the target-selection splitter's designer position; this splitter is not
			// moved here.
			m_TrgtSlctSpliterDistance = this.splitCtrTargetSelection.SplitterDistance;

			// 画像一覧に入れる
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_SYSTEM, ZalroDex.Properties.Resources.GroupICO);

			// Each image is added under a key constant; an unknown chassis type gets the stock
			// system question-mark icon instead of a resource image.
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_BSUNKNOWN, System.Drawing.SystemIcons.Question);
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_BS1000, ZalroDex.Properties.Resources.chassis_n);
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_BS2000, ZalroDex.Properties.Resources.BS2000ICO);
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_BS320, ZalroDex.Properties.Resources.BS320ICO);
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_BS500, ZalroDex.Properties.Resources.bs500);
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_BS2500, ZalroDex.Properties.Resources.bs2500);

			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_HVM, ZalroDex.Properties.Resources.mlpfagent_n);
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_HVM_UNDEF, System.Drawing.SystemIcons.Question);
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_LPAR, ZalroDex.Properties.Resources.Lpar);
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_LPAR_UNDEF, ZalroDex.Properties.Resources.Undef04);
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_LPAR_ACT, ZalroDex.Properties.Resources.Act01);
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_LPAR_DEACT, ZalroDex.Properties.Resources.Deact02);
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_LPAR_FAIL, ZalroDex.Properties.Resources.Fail03);
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_LPAR_RECOV, ZalroDex.Properties.Resources.Recovery05);
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_LPAR_IMPOS, ZalroDex.Properties.Resources.MigraFuka06);
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_LPAR_UNKNOWN, ZalroDex.Properties.Resources.Unknown07);
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_LPAR_MIGRA, ZalroDex.Properties.Resources.Processing12);
			// LPAR and HVM migration states share the same Processing12 resource under separate
			// keys, so either image can change without touching the other key.
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_HVM_MIGRA, ZalroDex.Properties.Resources.Processing12);

			// Shares Recovery05 with the LPAR recovery key.
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_HVM_RECOV, ZalroDex.Properties.Resources.Recovery05);

			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_HVM_DSCNT, ZalroDex.Properties.Resources.mlpfagent_a);

			// Shares MigraFuka06 with the LPAR migration-impossible key.
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_HVM_IMPOS, ZalroDex.Properties.Resources.MigraFuka06);
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_LPAR_MGFAIL, ZalroDex.Properties.Resources.MigraFailure19_02);

			// WWN state images follow, each under its own key.
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_WWN_MIGRA, ZalroDex.Properties.Resources.WWNMig21);
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_WWN_UNKNOWN, ZalroDex.Properties.Resources.WWNUnk22);
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_WWN_ROLLBACK, ZalroDex.Properties.Resources.RollBack23);
			this.imageListSystemIcons.Images.Add(KEY_IMAGESINDEX_WWN_ROLLFORWARD, ZalroDex.Properties.Resources.RollBack23);


			//画像一覧を割り当てる。
			this.treeViewSrc.ImageList = this.imageListSystemIcons;
			// Both trees use the one image list, so every key registered above resolves in either
			// tree.
			this.treeViewDst.ImageList = this.imageListSystemIcons;

			//フォーム内実行フラグ初期化
			for(int a = 0;a<=this.m_iNowOpeProcFlg.GetUpperBound(0);a++)
			{
				// Covers indices 0 through 7, because GetUpperBound(0) is 7 for the eight-element
				// array.
				this.m_iNowOpeProcFlg[a] = 0;
			}

			#region マイグレーション画面処理
			// 移行元、移行先背景色初期設定
			this.treeViewSrc.BackColor = COLOR_SOURCELPAR_NORMAL;
			// The source tree, its upper panel and its label share the peach colour, and the
			// destination trio below shares light green, so each side reads as one block.
			this.splitCtrSrc.Panel1.BackColor = COLOR_SOURCELPAR_NORMAL;
			this.lblMPSrc.BackColor = COLOR_SOURCELPAR_NORMAL;
			this.treeViewDst.BackColor = COLOR_DESTINATIONLPAR_NORMAL;
			this.splitCtrDst.Panel1.BackColor = COLOR_DESTINATIONLPAR_NORMAL;
			this.lblMPDst.BackColor = COLOR_DESTINATIONLPAR_NORMAL;

			// Migrationタイトル背景色初期設定
			this.lblMigraTitle.BackColor = COLOR_BK_MigraTitle;
			// Title text uses WhiteSmoke on Navy; the switch button's border below reuses the same
			// Navy.
			this.lblMigraTitle.ForeColor = COLOR_FC_MigraTitle;

			// 現制切替ボタンフレームの色を設定
			this.btnWinChg.FlatAppearance.BorderColor = COLOR_BK_MigraTitle;

			// ツールチップの設定
			this.toolTipCmn.SetToolTip(this.picBoxMPsrc, FormMigrationMain.STR_TOOLTIP_NotSelectMP);
			// Both migration-path picture boxes start with the "not selected" tooltip.
			this.toolTipCmn.SetToolTip(this.picBoxMPdst, FormMigrationMain.STR_TOOLTIP_NotSelectMP);

			// 対象システムが単体サーバかどうか
			m_bStandbyResume = ZalroDex.Common.VirtInitialValue.GetBoolInitialValue("Standby and Resume", false);
			// システムがActive/Standbyかどうか
			m_bActive = false;

			// 単体サーバの場合、VirtualMedia項目を非表示にする
			if (m_bStandbyResume == false && m_bActive == false)
			{
				//G-Tree高さ定義
				grpBoxTargetSelection.Height = 400;

				//下部WindowGroup高さ再定義
				grpBoxSetting.Height = 140;
				// These fixed positions are set first; the later lines in this block recompute
				// grpBoxSetting's size and position and some control tops from the window size.
				grpBoxSetting.Top = 415;
				grpBoxMigraOption.Top = 18;
				grpBoxMigraOption.Height = 46;
				// The guest OS group's Top feeds the setting group's height computed just below,
				// so moving this group shifts the whole lower layout.
				grpBoxGuestOSInfo.Top = 68;

				//その他配置移動
				chkShowConfig.Top = 419;
				// Starting positions for the button and option check boxes inside the compact
				// layout.
				btnDoMigra.Top = 454;
				chkAutoShutdown.Top = 20;
				chkActDstLPAR.Top = 20;

				//移行オプションタイトル
				grpBoxSetting.Height = grpBoxGuestOSInfo.Top + grpBoxGuestOSInfo.Height + 10;
				// This uses the height computed on the line above, so the two lines must keep
				// their order. With a client height of 600 and a setting height of 138, the top is
				// 600 - 138 - 30 = 432.
				grpBoxSetting.Top = ClientSize.Height - grpBoxSetting.Height - 30;
				// Stretches target selection down to 7 px above the setting group; for example, a
				// target top of 10 and a setting top of 432 give a height of 415.
				grpBoxTargetSelection.Height = grpBoxSetting.Top - grpBoxTargetSelection.Top - 7;
				// The check box sits 5 px below the setting group's top, and the migrate button 7
				// px below the check box.
				chkShowConfig.Top = grpBoxSetting.Top + 5;
				btnDoMigra.Top = chkShowConfig.Top + chkShowConfig.Height + 7;
				// Aligns the Cancel button's bottom edge with the setting group's bottom edge.
				btnCancel.Top = grpBoxSetting.Bottom - btnCancel.Height;


				//右にずれてあるため修正
				//移行オプション
				grpBoxMigraOption.Width = chkActDstLPAR.Right + this.chkAutoShutdown.Left;

				// Unchecked as well as hidden, so its state reads false while the user has no way
				// to change it.
				this.chkRehearsal.Checked = false;
				this.chkRehearsal.Visible = false;

				// The migration-type choices are hidden with Shutdown checked, which fixes the
				// mode to shutdown in this layout.
				lblMigraType.Visible = false;
				rdbtnShutdown.Checked = true;
				rdbtnShutdown.Visible = false;
				rdbtnStandby.Visible = false;
				rdbtnActive.Visible = false;

				// Likewise fixes the remote option and hides both power-on choices.
				rdbtnRemote.Checked = true;
				rdbtnRemote.Visible = false;
				rdbtnVirtPOn.Visible = false;

				//ゲストOS
				cmbOSType.Enabled = false; 
				// Guest OS inputs stay visible but disabled, so they cannot be edited or applied.
				txtIP.Enabled = false;
				txtUserID.Enabled= false;
				txtPassword.Enabled= false;
				chkForced.Enabled= false;
				btnApplyGuestOS.Enabled= false;
			}// 単体サーバの場合、VirtualMedia項目を非表示にするの終り

			// Requires m_bActive true while the block above requires it false, so at most one of
			// the two branches runs.
			if(m_bActive == true)
			{
				// Swaps the visible radio from Standby to Active; unlike the branch above, no
				// radio is set to checked here.
				rdbtnStandby.Visible = false;
				rdbtnActive.Visible = true;

				// Rehearsal and remote are fixed exactly as in the compact branch.
				this.chkRehearsal.Checked = false;
				this.chkRehearsal.Visible = false;

				rdbtnRemote.Checked = true;
				rdbtnRemote.Visible = false;
				rdbtnVirtPOn.Visible = false;

				//ゲストOS
				cmbOSType.Enabled = false; 
				// Guest OS inputs are disabled here too.
				txtIP.Enabled = false;
				txtUserID.Enabled= false;
				txtPassword.Enabled= false;
				chkForced.Enabled= false;
				btnApplyGuestOS.Enabled= false;


				// Here the auto-shutdown and activate-destination check boxes are disabled,
				// whereas the compact branch only moves them.
				chkAutoShutdown.Enabled = false;
				chkActDstLPAR.Enabled = false;
			}

			// 情報表示DataGridView位置調整
			this.dgvSrcInfo.Left = this.treeViewSrc.Left;
			// Aligns the grid with the tree above it; the height then fills Panel2 below the
			// grid's top, leaving a 2 px margin.
			this.dgvSrcInfo.Width =  this.treeViewSrc.Width;
			// リサイズ時の格子数位置調整
			this.dgvSrcInfo.Height = this.splitCtrSrc.Panel2.Height - this.dgvSrcInfo.Top - 2 ;

			// 情報表示DataGridView位置調整
			this.dgvDstInfo.Left =  this.treeViewDst.Left;
			// Same alignment and sizing for the destination grid.
			this.dgvDstInfo.Width =  this.treeViewDst.Width;
			// リサイズ時の格子数位置調整
			this.dgvDstInfo.Height = this.splitCtrDst.Panel2.Height - this.dgvDstInfo.Top - 2 ;


			// The cursor files are read from the executing assembly's embedded resources.
			System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			// Manifest resource names carry the assembly's namespace prefix, so a renamed or moved
			// .cur file must keep the name matching this string.
			m_LeftClickCursor = new System.Windows.Forms.Cursor(myAssembly.GetManifestResourceStream("ZalroDex.MyLeftClickCursor.cur"));
			m_NoSelectCursor = new System.Windows.Forms.Cursor(myAssembly.GetManifestResourceStream("ZalroDex.MyNoSelectCursor.cur"));


			//感嘆符表示ツールチップ追加対応
			this.toolTipCmn.SetToolTip(this.chkAutoDstSelect, FormMigrationMain.STR_TLTP_AUTO_SELECTED_LPAR);

			// 移行中断画像取得失敗対応中追加
			// ゲストOSのエラーに引数空白の場合にメモリ変更失敗・移行中止エラーのリストを足します。
			System.Collections.Generic.List<string> _lstGuestOsErrCode = new System.Collections.Generic.List<string>() 
			{ 
				"EMG0000000002003006:00000000000015", 
				"EMG0000000002004006:00000000000015", 
				"EMG0000000002003007:00000000000015", 
				"EMG0000000002004007:00000000000015", 
			};
			// Common suffix placed after the generated hex byte.
			string _strGuestOsErrEnd = ":0000000000000030:";
			// Runs i from 0 to 255 inclusive; the "X2" format always yields exactly two uppercase
			// hex digits in that range.
			for (int i = 0x00000000; i <= 0x000000ff; i++)
			{
				// For example, i = 10 gives "0A".
				string _strGuestOsErrHex = i.ToString("X2");
				foreach(string _strErrBase in _lstGuestOsErrCode)
				{
					// The outer loop is the byte and the inner loop is the base, so entries are
					// appended in groups of four, one per base, for each byte. With i = 10 the
					// first base yields "EMG0000000002003006:000000000000150A:0000000000000030:".
					// In total 4 × 256 = 1024 entries are added to the 20 initial ones, giving
					// 1044.
					lstGuestFacotrErrCode.Add(_strErrBase + _strGuestOsErrHex + _strGuestOsErrEnd);
				}
			}

			// Concurrent Maintenance on ANY の時だけコードを追加します。
			if (ZalroDex.Common.VirtInitialValue.GetBoolInitialValue("Concurrent Maintenance on ANY", false))
			{
				// Added only when the setting is true; otherwise the list keeps its single initial
				// value.
				lstNonStopMigraErrCode.Add(0x60000201);
			}

			// 技術情報採取メニューの文言設定
			this.toolStripMenuItemGTI.Text = "Get Technical Information for Migration";
			// Attaching the strip to the title label makes a right-click on the title open the
			// technical-information menu.
			this.lblMigraTitle.ContextMenuStrip = this.contextMenuStripGTI;

			#endregion マイグレーション画面処理
		}
        #endregion

		/// <summary>
		/// 移行対象の選択状態を読み込む
		/// </summary>
		/// <returns>読込結果</returns>
		public bool LoadMigrationSelection()
		{
			// Delegates to the overload with true and returns that overload's result unchanged.
			return LoadMigrationSelection(true);
		}
    }
}
