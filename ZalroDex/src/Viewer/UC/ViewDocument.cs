/*
 * Draws one of three configuration diagrams on a Nevron drawing view: the whole system, a single
 * chassis, or one HVM with its LPARs. Each public CreateView or UpdateView overload stores its
 * arguments in fields and then calls the private CreateView. That method prepares the view,
 * registers named style sheets and picks a branch from those fields, checking SystemName first,
 * then chassis, then hvm. The branch hands the drawing work to the per-view builders kept in
 * createObj. UpdateView first swaps in a fresh document, so the diagram is rebuilt from an empty
 * page rather than added to the old one.
 */
namespace ZalroDex.Viewer.UC
{
    using Nevron.Diagram;
    using Nevron.Diagram.Shapes;
    using Nevron.Diagram.WinForm;
    using Nevron.GraphicsCore;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using ZalroDex.Common;
    using ZalroDex.Viewer.Common;
    using ZalroDex.Viewer;


    /// <summary>
    /// NDrawingView을 상속받은 화면 View 클래스
    /// </summary>
    /// <remarks>
    /// Virtage 화면의 각각의 View를 뿌려주는 공통 클래스이다.(Chassis, HVM, System View)
    /// </remarks>
    public class ViewDocument : NDrawingView
    {
        /// <summary>
        /// Holds the builder objects (FormSystem, FormChassies, FormHVM) between calls, so arrays
        /// filled by one CreateView call are still there for the next.
        /// </summary>
        CreateObj createObj = new CreateObj();
        ViewerCommon VCom = new ViewerCommon();
        /// <summary>
        /// Filled through the out parameter of CreateLocalDataSys on every CreateView call. Its
        /// PcCount, BladeSevCount and clBlServer drive the system and chassis branches.
        /// </summary>
        ViewerInfo.CUser User;

        /// <summary>
        /// Chassis to draw. The chassis branch runs only while it is non-null and SystemName is
        /// still empty.
        /// </summary>
        private CChassisData chassis;
        /// <summary>
        /// Size for a newly created FormChassies array, used only when that array does not yet
        /// exist.
        /// </summary>
        private int ChassisCount;

        /// <summary>
        /// HVM to draw. Its ID is the key used to find the matching HVM under the blade servers.
        /// </summary>
        private CHvmData hvm;
        List<CLparData> ListLpar;

        /// <summary>
        /// An empty string means no system view was requested. No shown code clears this field, so
        /// once it is set, every later rebuild draws the system view.
        /// </summary>
        private string SystemName = "";

        /// <summary>
        /// Only builds the designer state. Nothing is drawn until one of the CreateView or
        /// UpdateView overloads runs.
        /// </summary>
        public ViewDocument()
        {

            InitializeComponent();

        }


        // NOTE: The following procedure is required by the Windows.Forms Designer
        // It can be modified using the Windows.Forms Designer.  
        // Do not modify it using the code editor.
        private NDrawingDocument nDrawingDocument1;
        /// <summary>
        /// Creates the drawing document from the designer resources, binds it as this view's
        /// Document, anchors the view to all four edges and wires the double-click handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewDocument));
            nDrawingDocument1 = new NDrawingDocument();
            this.SuspendLayout();
            // 
            // nDrawingDocument1
            // 
            nDrawingDocument1.DesignTimeState = ((Nevron.Diagram.NBinaryState)(resources.GetObject("nDrawingDocument1.DesignTimeState")));
            nDrawingDocument1.Name = "Document";
            this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.DesignTimeState = ((Nevron.Diagram.NBinaryState)(resources.GetObject("$this.DesignTimeState")));
            this.Document = nDrawingDocument1;

            this.ForeColor = System.Drawing.SystemColors.Control;


            this.DoubleClick += new System.EventHandler(this.ViewDocument_DoubleClick);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 시스템 전체 구성도 생성
        /// </summary>
        /// <param name="_SystemName"></param>
        public void CreateView(string _SystemName)
        {
            // Only SystemName changes here; chassis and hvm keep any earlier values, but the
            // system branch is checked before them.
            VirtLog.Trace(ZalroDex.Common.LogType.Ope, LogLevel.Info, "ViewDocument:System Configuraiton Create");
            SystemName = _SystemName;
            CreateView();
        }


        /// <summary>
        /// 샤시 구성도 생성
        /// </summary>
        /// <param name="_Chassies"></param>
        /// <param name="_ChassisCount"></param>
        public void CreateView(CChassisData _Chassies, int _ChassisCount)
        {
            // The chassis branch is reached only if SystemName is still empty, because the private
            // CreateView tests SystemName first.
            VirtLog.Trace(ZalroDex.Common.LogType.Ope, LogLevel.Info, "ViewDocument:Chassis Configuraiton Create");
            chassis = _Chassies;
            ChassisCount = _ChassisCount;
            CreateView();
        }


        /// <summary>
        /// Hvm(Lpar) 구성도 생성
        /// </summary>
        /// <param name="_hvm"></param>
        /// <param name="_ListLpar"></param>
        public void CreateView(CHvmData _hvm, List<CLparData> _ListLpar)
        {
            // This draws the HVM view only when SystemName is empty and chassis is null; otherwise
            // an earlier branch wins.
            VirtLog.Trace(ZalroDex.Common.LogType.Ope, LogLevel.Info, "ViewDocument:HVM Configuraiton Create");
            hvm = _hvm;
            ListLpar = _ListLpar;
            CreateView();
        }

        /// <summary>
        /// Shared build step for all overloads. It starts batch init on the view and then on the
        /// document, adds styles, runs the builder for the selected branch and ends init in reverse
        /// order. Exceptions are logged and not rethrown.
        /// </summary>
        private void CreateView()
        {
            // These flags record which BeginInit has run, so the catch block closes exactly those
            // and the Begin/End pairs stay balanced.
            bool viewInit = false;
            bool docInit = false;
            try
            {
                // Guards against a null builder or document, so the method still works if these
                // fields were cleared.
                if (this.createObj == null)
                {
                    this.createObj = new CreateObj();
                }

                if (this.nDrawingDocument1 == null)
                {
                    this.nDrawingDocument1 = new Nevron.Diagram.NDrawingDocument();
                }

                createObj.CallType = 1;  //모니터링 호출
                // Reloads the local system data on every call, so PC and blade counts reflect the
                // current state before anything is drawn.
                VCom.CreateLocalDataSys("All configuration", out User);
               
                this.BeginInit();
                viewInit = true;

                // On the first call this is the document set in InitializeComponent. After
                // UpdateViewSetting it is the fresh document made there.
                Document = nDrawingDocument1;

                //NOTE : create a layer 
                NLayer layer = new NLayer();
                // A new layer is added on every call. Repeated CreateView calls on the same
                // document therefore accumulate layers, and new shapes go only into the newest
                // one.
                Document.Layers.AddChild(layer);

                // NOTE : set the active layer - currenly adding elements will fall
                // into this layer
                Document.ActiveLayerUniqueId = layer.UniqueId;

                // NOTE : hide the ports
                this.GlobalVisibility.ShowPorts = false;

                // NOTE : hide the rulers
                this.HorizontalRuler.Visible = false;
                this.VerticalRuler.Visible = false;

                // NOTE : hide the grid
                this.Grid.Visible = false;

                // NOTE : use an app-friendly scrollbars
                this.ScrollBars = ScrollBars.Both;
                this.VertScrollbar.Visible = true;
                // NOTE : disable messages in this view
                this.ShowMessages = false;

                // NOTE : control what end-users can do with this view
                NAbilities protection = this.nDrawingDocument1.Protection;
                // Turns on in-place text editing and copying for users. The 10-unit padding keeps
                // shapes off the document edge.
                protection.InplaceEdit = true;
                protection.Copy = true;
                this.DocumentPadding = new Nevron.Diagram.NMargins(10);

                nDrawingDocument1.BeginInit();
                docInit = true;

                NStyleSheet styleSheet;
                
                styleSheet = nDrawingDocument1.StyleSheets.GetChildByName(NDR.NameConnectorsStyleSheet) as NStyleSheet;
                // Each block creates a fresh sheet, sets its fill, stroke or text style, and
                // registers it on the document under its name.
                styleSheet = new NStyleSheet("SYSTEM_FIRST");
                NTextStyle style1 = new Nevron.GraphicsCore.NTextStyle();
                style1.BackplaneStyle.Visible = true;
                style1.BackplaneStyle.StandardFrameStyle.InnerBorderWidth = new NLength(0);
                styleSheet.Style.TextStyle = style1;
                styleSheet.Style.StrokeStyle = new NStrokeStyle(1, Color.Black);
                nDrawingDocument1.StyleSheets.AddChild(styleSheet);

                styleSheet = new NStyleSheet("SYSTEM_G");
                NTextStyle style2 = new Nevron.GraphicsCore.NTextStyle();                
                styleSheet.Style.TextStyle = style2;
                styleSheet.Style.FillStyle = new NColorFillStyle(Color.White);
                nDrawingDocument1.StyleSheets.AddChild(styleSheet);

                styleSheet = new NStyleSheet("TEXT_NORMAL");
                NTextStyle textStyle = new NTextStyle();
                styleSheet.Style.TextStyle = textStyle;
                styleSheet.Style.FillStyle = new NColorFillStyle(Color.White);
                styleSheet.Style.ShadowStyle = new Nevron.GraphicsCore.NShadowStyle();
                styleSheet.Style.StrokeStyle = new NStrokeStyle(1, Color.White);
                nDrawingDocument1.StyleSheets.AddChild(styleSheet);

                styleSheet = new NStyleSheet("TEXT_SYSTEM");
                NTextStyle textStyle1 = new NTextStyle();
                styleSheet.Style.TextStyle = textStyle1;
                styleSheet.Style.FillStyle = new NColorFillStyle(Color.White);
                styleSheet.Style.ShadowStyle = new NShadowStyle();
                styleSheet.Style.StrokeStyle = new NStrokeStyle(1, Color.White);
                nDrawingDocument1.StyleSheets.AddChild(styleSheet);

                styleSheet = new NStyleSheet("SHAPES_NORMAL");
                NTextStyle textStyle2 = new NTextStyle();  
                styleSheet.Style.TextStyle = textStyle2;
                styleSheet.Style.FillStyle = new NColorFillStyle(Color.AliceBlue);
                nDrawingDocument1.StyleSheets.AddChild(styleSheet);

                styleSheet = new NStyleSheet("SHAPES_NOTHING");
                NTextStyle textStyle3 = new NTextStyle();                 
                styleSheet.Style.TextStyle = textStyle3;
                styleSheet.Style.FillStyle = new NColorFillStyle(Color.Gray);
                nDrawingDocument1.StyleSheets.AddChild(styleSheet);

                styleSheet = new NStyleSheet("TEXT_SHAPES_NONE");
                NTextStyle textStyle4 = new NTextStyle();               
                styleSheet.Style.TextStyle = textStyle4;
                // Transparent fill and stroke make shapes using this sheet show only their text.
                styleSheet.Style.FillStyle = new NColorFillStyle(Color.Transparent);
                styleSheet.Style.StrokeStyle = new NStrokeStyle(Color.Transparent);
                nDrawingDocument1.StyleSheets.AddChild(styleSheet);

                styleSheet = new NStyleSheet("SHAPES_SMP_NONP");
                NTextStyle textStyle5 = new NTextStyle();                
                styleSheet.Style.TextStyle = textStyle5;
                styleSheet.Style.FillStyle = new NColorFillStyle(Color.Beige);
                nDrawingDocument1.StyleSheets.AddChild(styleSheet);

                styleSheet = new NStyleSheet("SHAPES_UPDATE_F");
                NTextStyle textStyle6 = new NTextStyle();               
                styleSheet.Style.TextStyle = textStyle6;
                styleSheet.Style.FillStyle = new NColorFillStyle(Color.Red);
                nDrawingDocument1.StyleSheets.AddChild(styleSheet);

                styleSheet = new NStyleSheet("SHAPES_POWER_OFF");
                NTextStyle textStyle7 = new NTextStyle();               
                styleSheet.Style.TextStyle = textStyle7;
                styleSheet.Style.FillStyle = new NColorFillStyle(Color.Red);
                nDrawingDocument1.StyleSheets.AddChild(styleSheet);

                styleSheet = new NStyleSheet("SHAPES_POWER_ON");
                NTextStyle textStyle8 = new NTextStyle();                
                styleSheet.Style.TextStyle = textStyle8;
                styleSheet.Style.FillStyle = new NColorFillStyle(Color.GreenYellow);
                nDrawingDocument1.StyleSheets.AddChild(styleSheet);

                styleSheet = new NStyleSheet("SHAPES_LPAR_ACT");
                NTextStyle textStyle9 = new NTextStyle();                
                styleSheet.Style.TextStyle = textStyle9;
                styleSheet.Style.FillStyle = new NColorFillStyle(Color.GreenYellow);
                nDrawingDocument1.StyleSheets.AddChild(styleSheet);


                styleSheet = new NStyleSheet("SHAPES_LPAR_FAIL");
                NTextStyle textStyle10 = new NTextStyle();                
                styleSheet.Style.TextStyle = textStyle10;
                styleSheet.Style.FillStyle = new NColorFillStyle(Color.Salmon);
                nDrawingDocument1.StyleSheets.AddChild(styleSheet);

                styleSheet = new NStyleSheet("MAINLINE");
                styleSheet.Style.FillStyle = new NColorFillStyle(Color.Brown);
                styleSheet.Style.StrokeStyle = new NStrokeStyle(Color.Brown);
                nDrawingDocument1.StyleSheets.AddChild(styleSheet);

                // A second sheet named SHAPES_NOTHING. It adds an AliceBlue text fill, taken from
                // a throwaway NTextShape, on top of the gray body fill.
                styleSheet = new NStyleSheet("SHAPES_NOTHING");
                NTextStyle textStyle11 = new NTextStyle(); 
                NTextShape tt = new NTextShape();
                tt.Style.TextStyle = new NTextStyle();
                tt.Style.TextStyle.FillStyle = new NColorFillStyle(Color.AliceBlue);
                textStyle11 = tt.Style.TextStyle;
                styleSheet.Style.TextStyle = textStyle11;
                styleSheet.Style.FillStyle = new NColorFillStyle(Color.Gray);
                nDrawingDocument1.StyleSheets.AddChild(styleSheet);

                
                styleSheet = new NStyleSheet("NIC_LINE");
                // Connector style with a 10x10 square at the start and a 10x10 circle at the end,
                // both white with a 1-pixel black border.
                NArrowheadStyle weh_NIC = new NArrowheadStyle(ArrowheadShape.Square,
                                                    null,
                                                    new NSizeL(10, 10),
                                                    new NColorFillStyle(Color.White),
                                                    new NStrokeStyle(1, Color.Black));
                NArrowheadStyle deh_NIC = new NArrowheadStyle(ArrowheadShape.Circle,
                        null,
                        new NSizeL(10, 10),
                        new NColorFillStyle(Color.White),
                        new NStrokeStyle(1, Color.Black));

                styleSheet.Style.StartArrowheadStyle = weh_NIC;
                styleSheet.Style.EndArrowheadStyle = deh_NIC;
                styleSheet.Style.StrokeStyle = new NStrokeStyle(Color.Black);
                nDrawingDocument1.StyleSheets.AddChild(styleSheet);

                styleSheet = new NStyleSheet("HBA_LINE");
                // Same arrowhead setup as NIC_LINE, registered under a separate name.
                NArrowheadStyle weh_HBA = new NArrowheadStyle(ArrowheadShape.Square,
                                                    null,
                                                    new NSizeL(10, 10),
                                                    new NColorFillStyle(Color.White),
                                                    new NStrokeStyle(1, Color.Black));
                NArrowheadStyle deh_HBA = new NArrowheadStyle(ArrowheadShape.Circle,
                        null,
                        new NSizeL(10, 10),
                        new NColorFillStyle(Color.White),
                        new NStrokeStyle(1, Color.Black));
                styleSheet.Style.StartArrowheadStyle = weh_HBA;
                styleSheet.Style.EndArrowheadStyle = deh_HBA;
                styleSheet.Style.StrokeStyle = new NStrokeStyle(Color.Black);
                nDrawingDocument1.StyleSheets.AddChild(styleSheet);

                NNetworkShapesFactory networkShapesFactory = new NNetworkShapesFactory(nDrawingDocument1);

                // Branch precedence: a non-empty SystemName wins, then a non-null chassis, then a
                // non-null hvm. If none applies, only the empty styled layer is produced.
                if (SystemName != "")
                {                    
                    Document.BackgroundStyle.FillStyle = new NColorFillStyle(Color.White);                    
                    this.WindowBackColor = Color.White;
                    createObj.FormSystem = new CreateObj.cFormSystem(this.createObj, nDrawingDocument1, this);
                    createObj.FormSystem.SystemName = SystemName;
                    // One PC view is made per PC in the loaded data, each drawn with its own
                    // index. For example, PcCount 2 creates views 0 and 1.
                    createObj.FormSystem.clPCView = new CreateObj.cPCView[User.PcCount];
                    for (int iCnt = 0; iCnt < User.PcCount; iCnt++)
                    {
                        createObj.FormSystem.clPCView[iCnt] = new CreateObj.cPCView(createObj);
                        createObj.FormSystem.clPCView[iCnt].CreatePC(nDrawingDocument1, iCnt);
                    }
                    createObj.FormSystem.clBladeView = new CreateObj.cBladeView[User.BladeSevCount];
                    // FormChassies is sized to the blade server count here. A later chassis call
                    // reuses this array instead of sizing it from ChassisCount.
                    createObj.FormChassies = new CreateObj.cFormChassies[User.BladeSevCount];
                    createObj.FormSystem.ChassiesList = new List<string>();
                    for (int iCnt = 0; iCnt < User.BladeSevCount; iCnt++)
                    {
                        createObj.FormSystem.clBladeView[iCnt] = new CreateObj.cBladeView(createObj);
                        createObj.FormSystem.clBladeView[iCnt].CreateBladeServer(nDrawingDocument1, iCnt, User);
                        createObj.FormSystem.ChassiesList.Add(User.clBlServer[iCnt].ID);
                        // Overwritten on each pass, so the final value is the last index rather
                        // than the count. With 3 blade servers it ends at 2; with none it is never
                        // assigned.
                        createObj.FormSystem.ChassisCount = iCnt;
                    }
                }
                else if (chassis != null)
                {
                    //Chassis View Refresh                    
                    Document.BackgroundStyle.FillStyle = new NColorFillStyle(Color.LemonChiffon);
                    this.WindowBackColor = Color.LemonChiffon;
                    createObj.g_SystemName = "All Configuration";

                    // Matches the requested chassis to a blade server by ID. FirstOrDefault takes
                    // the first match, or null when no ID matches.
                    var bladeRes = from server in User.clBlServer
                                   where server.ID == chassis.ID
                                   select server;

                    var blserver = bladeRes.FirstOrDefault<ViewerInfo.CBlServer>();

                    // The existing array is kept if an earlier call allocated it, so its length
                    // may come from BladeSevCount rather than ChassisCount.
                    if (createObj.FormChassies == null)
                    {
                        createObj.FormChassies = new CreateObj.cFormChassies[ChassisCount];
                    }

                    // BladeNum picks the array slot. A null blserver or a BladeNum beyond the
                    // array length throws, and the catch below logs it and ends init.
                    createObj.FormChassies[((int)blserver.BladeNum)] = new CreateObj.cFormChassies(this.createObj, this);
                    // The result of the chassis build is compared with 0, but a nonzero result
                    // leads to no action.
                    if (createObj.FormChassies[((int)blserver.BladeNum)].CrelateChassisAnlys(nDrawingDocument1, blserver, "") != 0)
                    {
                    }
                }
                else if (hvm != null)
                {
                    // Same beige background that UpdateViewSetting applies to the new document.
                    Document.BackgroundStyle.FillStyle = new NColorFillStyle(Color.FromArgb(255, 236, 233, 216));
                    this.WindowBackColor = Color.FromArgb(255, 236, 233, 216);
                    // Reloads system data and then the data for this HVM's ID, so the lookup below
                    // sees current HVM lists.
                    VCom.CreateLocalDataSys("All configuration", out User);
                    VCom.CreateLocalDataHvm("All configuration", hvm.ID, User);

                    // Defaults used when no blade server lists this HVM ID: a new CHVM and an
                    // empty sData.
                    ViewerInfo.CHVM rHvm = new ViewerInfo.CHVM();
                    string sData = "";
                    // The first blade server whose HVM list contains the ID wins, and the loop
                    // stops there.
                    foreach (ViewerInfo.CBlServer tem in User.clBlServer)
                    {
                        ViewerInfo.CHVM tvHvm = tem.clHvm.Find(x => x.ID == hvm.ID);
                        if (tvHvm != null)
                        {
                            rHvm = tvHvm;
                            sData = hvm.HvmID;
                            break;
                        }
                    }

                    if (createObj.FormHVM == null)
                    {
                        // Sized so that index BladeNum fits; BladeNum 3 gives a length of 4.
                        createObj.FormHVM = new CreateObj.cFormHVM[rHvm.BladeNum + 1];
                    }

                    // Grows the array when it is too short and keeps the old entries. For example,
                    // length 2 with BladeNum 4 becomes length 5, with slots 0 and 1 copied and
                    // slots 2 to 4 null.
                    if (createObj.FormHVM.Length <= rHvm.BladeNum)
                    {
                        CreateObj.cFormHVM[] objTemp = new CreateObj.cFormHVM[rHvm.BladeNum + 1];
                        for (int i = 0; i < createObj.FormHVM.Length; i++)
                        {
                            objTemp[i] = createObj.FormHVM[i];
                        }
                        createObj.FormHVM = objTemp;
                    }
                    // The LPAR list is stored on createObj and also passed to CreateHVMAnlys
                    // below.
                    createObj.SelLparList_OutCall = ListLpar;
                    // Replaces any earlier builder in this slot, so only the latest HVM view for a
                    // blade number is kept.
                    createObj.FormHVM[rHvm.BladeNum] = new CreateObj.cFormHVM(this.createObj, (NDrawingView)this);
                    createObj.FormHVM[rHvm.BladeNum].CreateHVMAnlys(nDrawingDocument1, rHvm, sData, null, ListLpar);

                }

                // Each flag is cleared before its EndInit, so if EndInit throws, the catch does
                // not call it a second time.
                docInit = false;
                nDrawingDocument1.EndInit();
                viewInit = false;
                this.EndInit();

                // Switching to Fit and then back to Normal makes the view recompute its layout for
                // the new content before the reset.
                this.ViewLayout = ViewLayout.Fit;
                this.ViewLayout = ViewLayout.Normal;
                this.ResetView();
            }
            catch (Exception ex)
            {
                // Logs the error and closes only the init calls that were opened. The exception is
                // not passed on, so callers get no signal of failure.
                VirtLog.ExceptionTrace(ex, "");
                if (docInit)
                {
                    nDrawingDocument1.EndInit();
                }
                if (viewInit)
                {
                    this.EndInit();
                }
            }

        }


        /// <summary>
        /// 시스템 전체 구성도 업데이트
        /// </summary>
        /// <param name="_SystemName"></param>
        public void UpdateView(string _SystemName)
        {
            // Sets the system name and rebuilds on a fresh document through UpdateViewSetting.
            VirtLog.Trace(ZalroDex.Common.LogType.Ope, LogLevel.Info, "ViewDocument:System Configuraiton Update");
            SystemName = _SystemName;
            UpdateViewSetting();
        }


        /// <summary>
        /// 샤시 구성도 업데이트
        /// </summary>
        /// <param name="_Chassies"></param>
        /// <param name="_ChassisCount"></param>
        public void UpdateView(CChassisData _Chassies, int _ChassisCount)
        {
            // Stores the chassis and count, then rebuilds. The chassis view appears only if
            // SystemName is still empty.
            VirtLog.Trace(ZalroDex.Common.LogType.Ope, LogLevel.Info, "ViewDocument:Chassis Configuraiton Update");
            chassis = _Chassies;
            ChassisCount = _ChassisCount;
            UpdateViewSetting();
        }

        /// <summary>
        /// 각 구성도 초기 설정.
        /// </summary>
        private void UpdateViewSetting()
        {
            // Resets the view and clears its designer state before the document is replaced.
            this.Reset();
            this.ClearDesignState();
            
            nDrawingDocument1.ShadowsZOrder = ShadowsZOrder.BehindLayer;

            Point keep = this.ViewportOrigin;

            Size keepSize = this.ViewportSize;

            // Detaches this view from the old document before the field is pointed at a new one.
            nDrawingDocument1.RemoveView(this);
            
            nDrawingDocument1 = null;
            nDrawingDocument1 = new Nevron.Diagram.NDrawingDocument();

            // Zero minimum size with OffsetFromContent lets the document bounds follow the drawn
            // content.
            nDrawingDocument1.AutoBoundsMinSize = new NSizeF(0.0f, 0);
            nDrawingDocument1.AutoBoundsMode = Nevron.Diagram.AutoBoundsMode.OffsetFromContent;

            // Starting bounds of 100x100 with the origin at the center, spanning -50 to 50 on each
            // axis.
            nDrawingDocument1.Bounds = new NRectangleF(-50, -50, 100, 100);
            nDrawingDocument1.Center = new NPointF(0, 0);
            nDrawingDocument1.BackgroundStyle.FillStyle = new NColorFillStyle(Color.FromArgb(255, 236, 233, 216));
            this.WindowBackColor = Color.FromArgb(255, 236, 233, 216);
            
            nDrawingDocument1.ShadowsZOrder = ShadowsZOrder.BehindLayer;

            Document = nDrawingDocument1;

            // Transparent inner and outer borders hide the frame around the document background.
            NStandardFrameStyle a= new NStandardFrameStyle();
            a.InnerBorderColor = Color.Transparent;
            a.OuterBorderColor = Color.Transparent;

            nDrawingDocument1.BackgroundStyle.FrameStyle = a;
            
            NStyleSheet toggleDecoratorBackgroundsStyleSheet;
            toggleDecoratorBackgroundsStyleSheet =
                (NStyleSheet)nDrawingDocument1.StyleSheets.GetChildByName(NDR.NameToggleDecoratorBackgroundsStyleSheet);

            // A SYSTEM_FIRST sheet is added here, and CreateView then adds another sheet with the
            // same name to the same document.
            toggleDecoratorBackgroundsStyleSheet = new NStyleSheet("SYSTEM_FIRST");
            nDrawingDocument1.StyleSheets.AddChild(toggleDecoratorBackgroundsStyleSheet);

            // Because nDrawingDocument1 is non-null, CreateView uses this new document instead of
            // making its own.
            CreateView();

            // CreateView swallows its own exceptions, so the view may already be disposed here.
            // Touching layout after that would act on a disposed control.
            if (this.IsDisposed)
            {
                return;
            }

            this.ViewLayout = ViewLayout.Fit;
            this.ViewLayout = ViewLayout.Normal;

            this.ResetView();
            // Applies the layout again after the reset so the rebuilt diagram is shown at Normal
            // scale.
            this.UpdateViewLayout();
        }



        /// <summary>
        /// Wired to DoubleClick in InitializeComponent. Its body is empty, so a double-click on the
        /// view has no effect.
        /// </summary>
        private void ViewDocument_DoubleClick(object sender, EventArgs e)
        {
        }


    }
}
