/*
 * Lays out configuration diagram shapes in a drawing document. There are three views: a
 * system-wide view with management PCs and blade servers joined by a main line, a chassis view
 * with one box per HVM, and an HVM view with LPAR boxes and, beneath them, physical NIC and HBA
 * boxes. Every position comes from the fixed layout constants. The shared helpers add each shape
 * to the document's active layer under a named style sheet, and two helpers pick HVM and LPAR
 * styles so those colour rules live in one place. Each nested view class keeps a reference to its
 * CreateObj owner. The chassis and HVM builders return 0 on success and -1 on a null input or an
 * exception, logging the exception.
 */
using System;
using System.Collections.Generic;

using Nevron.Diagram;
using Nevron.Diagram.Shapes;
using Nevron.Diagram.WinForm;
using Nevron.GraphicsCore;

using ZalroDex.Common;
using ZalroDex.Viewer.Common;

namespace ZalroDex.Viewer
{
    /// <summary>
    /// 構成図の画面生成オブジェクト
    /// システム全体図（PC・ブレードサーバ）、シャーシ図、HVM（LPAR）図の図形を描画ドキュメントに配置する
    /// </summary>
    public class CreateObj
    {
        #region 定数（配置）

        /// <summary>
        /// Layout sizes in diagram units. Positions below are sums and products of these, so
        /// changing one shifts every shape whose coordinates use it.
        /// </summary>
        private const float MARGIN = 20;
        private const float TITLE_HEIGHT = 30;
        private const float BLADE_WIDTH = 200;
        private const float BLADE_GAP = 30;
        private const float HVM_HEIGHT = 40;
        private const float HVM_GAP = 10;
        /// <summary>
        /// Y of the horizontal main line in the system view. PC icons end 20 units above it and
        /// blade server drops start from it.
        /// </summary>
        private const float MAINLINE_Y = 60;
        private const float SERVER_TOP = 100;
        private const float LPAR_WIDTH = 110;
        private const float LPAR_HEIGHT = 60;
        /// <summary>
        /// In the HVM view, LPAR boxes wrap onto a new row after this many.
        /// </summary>
        private const int LPAR_COLUMNS = 5;
        private const float IO_WIDTH = 110;
        private const float IO_HEIGHT = 30;

        #endregion

        #region メンバ

        /// <summary>呼出し種別（0:ビューワー, 1:モニタリング）</summary>
        public int CallType;

        /// <summary>表示中のシステム名</summary>
        public string g_SystemName = "";

        /// <summary>表示中の構成図画面</summary>
        public ZalroDex.Viewer.UserForm.FormViewer FormViewer_S;

        /// <summary>システム全体図</summary>
        public cFormSystem FormSystem;

        /// <summary>シャーシ図（ブレード番号順）</summary>
        public cFormChassies[] FormChassies;

        /// <summary>HVM図（ブレード番号順）</summary>
        public cFormHVM[] FormHVM;

        /// <summary>外部呼出しで選択されたLPAR</summary>
        public List<CLparData> SelLparList_OutCall;

        #endregion

        #region 図形作成

        /// <summary>
        /// Creates a rectangle with the given bounds, uses the text as both label and tooltip, and
        /// adds it to the active layer. Callers pass object IDs as the name, or an empty name for
        /// placeholder boxes.
        /// </summary>
        private static NRectangleShape AddBox(NDrawingDocument doc, string name, string text, float x, float y, float w, float h, string styleSheet)
        {
            NRectangleShape s = new NRectangleShape(x, y, w, h);
            s.Name = name;
            s.Text = text;
            s.Tooltip = text;
            s.StyleSheetName = styleSheet;
            doc.ActiveLayer.AddChild(s);
            return s;
        }

        private static NTextShape AddText(NDrawingDocument doc, string text, float x, float y, float w, float h, string styleSheet)
        {
            NTextShape s = new NTextShape(text, x, y, w, h);
            s.StyleSheetName = styleSheet;
            doc.ActiveLayer.AddChild(s);
            return s;
        }

        /// <summary>
        /// Adds a straight line from (x1,y1) to (x2,y2). The style sheet selects the line's look,
        /// such as the main line or a NIC or HBA link.
        /// </summary>
        private static NLineShape AddLine(NDrawingDocument doc, float x1, float y1, float x2, float y2, string styleSheet)
        {
            NLineShape s = new NLineShape(x1, y1, x2, y2);
            s.StyleSheetName = styleSheet;
            doc.ActiveLayer.AddChild(s);
            return s;
        }

        /// <summary>
        /// HVMの描画スタイル（最終更新が失敗していれば更新失敗）
        /// </summary>
        private static string HvmStyle(ViewerInfo.CHVM hvm)
        {
            // An HVM gets the failure style only when a last refresh time is recorded and differs
            // from its update time. An empty or null refresh time, or equal times, give the normal
            // style.
            if (!string.IsNullOrEmpty(hvm.LastRefreshTime) && hvm.LastRefreshTime != hvm.UpdateTime)
            {
                return "SHAPES_UPDATE_F";
            }
            return "SHAPES_NORMAL";
        }

        /// <summary>
        /// LPARの描画スタイル（未定義・稼働・障害・停止）
        /// </summary>
        private static string LparStyle(bool defined, string status)
        {
            // The defined check comes before status, so an undefined LPAR is drawn empty whatever
            // its status says.
            if (!defined)
            {
                return "SHAPES_NOTHING";
            }
            if (status == CLparData.STATUS_STR_LPAR_ACT)
            {
                return "SHAPES_LPAR_ACT";
            }
            if (status == CLparData.STATUS_STR_LPAR_FAI)
            {
                return "SHAPES_LPAR_FAIL";
            }
            // Any status other than active or failed, including null, falls back to the normal
            // style.
            return "SHAPES_NORMAL";
        }

        #endregion

        #region システム全体図

        /// <summary>
        /// システム全体図
        /// </summary>
        public class cFormSystem
        {
            private CreateObj owner;
            private NDrawingDocument document;
            private NDrawingView view;

            public string SystemName;
            public cPCView[] clPCView;
            public cBladeView[] clBladeView;
            public List<string> ChassiesList;
            public int ChassisCount;

            /// <summary>
            /// Building the system view clears the owner's current system name, and this
            /// constructor itself adds only the fixed "System" title.
            /// </summary>
            public cFormSystem(CreateObj owner, NDrawingDocument document, NDrawingView view)
            {
                this.owner = owner;
                this.document = document;
                this.view = view;
                owner.g_SystemName = "";
                AddText(document, "System", MARGIN, 0, BLADE_WIDTH, TITLE_HEIGHT, "TEXT_SYSTEM");
            }
        }

        /// <summary>
        /// 管理PC
        /// </summary>
        public class cPCView
        {
            private CreateObj owner;

            public cPCView(CreateObj owner)
            {
                this.owner = owner;
            }

            public void CreatePC(NDrawingDocument document, int index)
            {
                NNetworkShapesFactory factory = new NNetworkShapesFactory(document);
                NShape pc = factory.CreateShape(NetworkShapes.Computer);
                // PCs use the same column grid as the blade servers, with each slot BLADE_WIDTH +
                // BLADE_GAP = 230 wide, so PC n sits above blade n. For example, index 1 gives x =
                // 20 + 230 = 250.
                float x = MARGIN + index * (BLADE_WIDTH + BLADE_GAP);
                // The icon is half a slot wide and spans y 0 to 40, stopping 20 units above the
                // main line.
                pc.Bounds = new NRectangleF(x, 0, BLADE_WIDTH / 2, MAINLINE_Y - 20);
                // Labels are 1-based although index is 0-based.
                pc.Text = "PC" + (index + 1);
                pc.StyleSheetName = "SHAPES_SMP_NONP";
                // A short vertical segment runs from the icon's centre, a quarter of the slot in,
                // down to the main line.
                AddLine(document, x + BLADE_WIDTH / 4, MAINLINE_Y - 20, x + BLADE_WIDTH / 4, MAINLINE_Y, "MAINLINE");
            }
        }

        /// <summary>
        /// ブレードサーバ（シャーシとHVM）
        /// </summary>
        public class cBladeView
        {
            private CreateObj owner;

            public cBladeView(CreateObj owner)
            {
                this.owner = owner;
            }

            public void CreateBladeServer(NDrawingDocument document, int index, ViewerInfo.CUser user)
            {
                // index must be a valid position in the user's blade server list. An out-of-range
                // index throws, and this method has no try block to catch it.
                ViewerInfo.CBlServer bl = user.clBlServer[index];
                float x = MARGIN + index * (BLADE_WIDTH + BLADE_GAP);
                int hvmCount = (bl.clHvm != null) ? bl.clHvm.Count : 0;
                // The frame height fits the title plus one row per HVM, and at least one row so an
                // empty server has room for its placeholder. For 3 HVMs, h = 30 + 10 + 3 * 50 =
                // 190.
                float h = TITLE_HEIGHT + HVM_GAP + Math.Max(1, hvmCount) * (HVM_HEIGHT + HVM_GAP);

                // 基幹線とシャーシへの接続線
                float lineEnd = (index == 0) ? x + BLADE_WIDTH / 2 : x - BLADE_GAP - BLADE_WIDTH / 2;
                // The first server draws a zero-length segment at its own centre. Each later
                // server extends the main line back to the centre of the previous slot (x - 30 -
                // 100), which chains all servers into one line. For index 1, x = 250 and the
                // segment runs from 120 to 350.
                AddLine(document, lineEnd, MAINLINE_Y, x + BLADE_WIDTH / 2, MAINLINE_Y, "MAINLINE");
                // This vertical drop joins the main line to the top of the server frame at y 100.
                AddLine(document, x + BLADE_WIDTH / 2, MAINLINE_Y, x + BLADE_WIDTH / 2, SERVER_TOP, "MAINLINE");

                // The frame is named with the blade server ID and has no text. The name is drawn
                // as a separate title shape over its top.
                AddBox(document, bl.ID, "", x, SERVER_TOP, BLADE_WIDTH, h, "SYSTEM_G");
                AddText(document, bl.Name, x, SERVER_TOP, BLADE_WIDTH, TITLE_HEIGHT, "TEXT_SHAPES_NONE");

                // A missing or empty HVM list draws a single placeholder box and skips the loop.
                if (hvmCount == 0)
                {
                    AddBox(document, "", "Unregistration", x + HVM_GAP, SERVER_TOP + TITLE_HEIGHT + HVM_GAP,
                        BLADE_WIDTH - 2 * HVM_GAP, HVM_HEIGHT, "SHAPES_NOTHING");
                    return;
                }
                for (int i = 0; i < hvmCount; i++)
                {
                    ViewerInfo.CHVM hvm = bl.clHvm[i];
                    // HVM boxes stack downward inside the frame with a 10-unit inset and gap. For
                    // example, the i = 2 box starts at y = 100 + 30 + 10 + 2 * 50 = 240.
                    float y = SERVER_TOP + TITLE_HEIGHT + HVM_GAP + i * (HVM_HEIGHT + HVM_GAP);
                    AddBox(document, hvm.ID, hvm.Name, x + HVM_GAP, y, BLADE_WIDTH - 2 * HVM_GAP, HVM_HEIGHT, HvmStyle(hvm));
                }
            }
        }

        #endregion

        #region シャーシ図

        /// <summary>
        /// シャーシ図（シャーシ内のブレード／HVM）
        /// </summary>
        public class cFormChassies
        {
            private CreateObj owner;
            private NDrawingView view;

            public cFormChassies(CreateObj owner, NDrawingView view)
            {
                this.owner = owner;
                this.view = view;
            }

            /// <summary>
            /// シャーシ図の作成（0:正常）
            /// </summary>
            public int CrelateChassisAnlys(NDrawingDocument document, ViewerInfo.CBlServer bl, string SelHvmId)
            {
                // Any exception while drawing is logged and turned into -1, so callers only see
                // the status code.
                try
                {
                    if (bl == null)
                    {
                        return -1;
                    }
                    int hvmCount = (bl.clHvm != null) ? bl.clHvm.Count : 0;
                    // HVM boxes sit side by side, each 100 wide plus a 10 gap, and at least one
                    // column is reserved. For example, 4 HVMs give w = 20 + 4 * 110 = 460, and the
                    // frame adds a right margin for a width of 480.
                    float w = MARGIN + Math.Max(1, hvmCount) * (BLADE_WIDTH / 2 + HVM_GAP);
                    // The frame height is fixed at title plus one 120-high HVM row plus top and
                    // bottom margins, 30 + 120 + 40 = 190, whatever the HVM count.
                    AddBox(document, bl.ID, "", 0, 0, w + MARGIN, TITLE_HEIGHT + 3 * HVM_HEIGHT + 2 * MARGIN, "SYSTEM_G");
                    AddText(document, bl.Name, 0, 0, w + MARGIN, TITLE_HEIGHT, "TEXT_SHAPES_NONE");
                    for (int i = 0; i < hvmCount; i++)
                    {
                        ViewerInfo.CHVM hvm = bl.clHvm[i];
                        float x = MARGIN + i * (BLADE_WIDTH / 2 + HVM_GAP);
                        // The HVM whose ID equals SelHvmId gets the highlight style in place of
                        // its refresh state. If no ID matches, every box shows its refresh state.
                        string style = (hvm.ID == SelHvmId) ? "SHAPES_SMP_NONP" : HvmStyle(hvm);
                        // Each box shows the blade number, HVM name and LPAR count on three lines.
                        AddBox(document, hvm.ID, "Blade" + hvm.BladeNum + "\n" + hvm.Name + "\nLPAR:" + hvm.LparCount,
                            x, TITLE_HEIGHT + MARGIN, BLADE_WIDTH / 2, 3 * HVM_HEIGHT, style);
                    }
                    return 0;
                }
                catch (Exception ex)
                {
                    VirtLog.ExceptionTrace(ex, "");
                    return -1;
                }
            }
        }

        #endregion

        #region HVM図

        /// <summary>
        /// HVM図（LPARと物理NIC・HBA）
        /// </summary>
        public class cFormHVM
        {
            private CreateObj owner;
            private NDrawingView view;

            public cFormHVM(CreateObj owner, NDrawingView view)
            {
                this.owner = owner;
                this.view = view;
            }

            /// <summary>
            /// HVM図の作成（0:正常）
            /// </summary>
            /// <param name="document">描画ドキュメント</param>
            /// <param name="hvm">HVM</param>
            /// <param name="HvmID">HVM識別子（表示用）</param>
            /// <param name="SelLparId">強調するLPARのオブジェクトID（null:なし）</param>
            /// <param name="ListLpar">描画するLPAR（null:HVMの全LPAR）</param>
            public int CreateHVMAnlys(NDrawingDocument document, ViewerInfo.CHVM hvm, string HvmID, string SelLparId, List<CLparData> ListLpar)
            {
                // Exceptions, including failed casts of the collected values below, are logged and
                // reported as -1.
                try
                {
                    if (hvm == null)
                    {
                        return -1;
                    }
                    // 描画対象LPAR（番号・名前・定義・状態）
                    List<object[]> lpars = new List<object[]>();
                    // An explicit LPAR list takes priority over the HVM's own LPARs. If there is
                    // neither, the frame is drawn with no LPAR boxes.
                    if (ListLpar != null)
                    {
                        foreach (CLparData l in ListLpar)
                        {
                            // Both sources are flattened into the same five-slot array (ID,
                            // number, name, defined flag, status), so the drawing loop reads them
                            // by fixed index.
                            lpars.Add(new object[] { l.ID, l.LparNo, l.Name, l.Defined, l.Status });
                        }
                    }
                    else if (hvm.cLpar != null)
                    {
                        foreach (ViewerInfo.CLPAR l in hvm.cLpar)
                        {
                            lpars.Add(new object[] { l.ID, l.LparNum, l.Name, l.Defined, l.Status });
                        }
                    }

                    // The row count is a ceiling division with a minimum of one. For example, 7
                    // LPARs give (7 + 4) / 5 = 2 rows, and 0 LPARs still give 1.
                    int rows = Math.Max(1, (lpars.Count + LPAR_COLUMNS - 1) / LPAR_COLUMNS);
                    // Width is always five columns, however many LPARs there are: 40 + 5 * 120 =
                    // 640.
                    float w = 2 * MARGIN + LPAR_COLUMNS * (LPAR_WIDTH + HVM_GAP);
                    // lparBottom is where the LPAR grid ends, and both the frame height and the
                    // I/O row below are measured from it. For 2 rows it is 30 + 20 + 2 * 70 = 190.
                    float lparBottom = TITLE_HEIGHT + MARGIN + rows * (LPAR_HEIGHT + HVM_GAP);

                    // The frame reuses HvmStyle: it takes the failure style when the last refresh
                    // differs from the update time, and the plain frame style otherwise.
                    AddBox(document, hvm.ID, "", 0, 0, w, lparBottom + MARGIN, HvmStyle(hvm) == "SHAPES_NORMAL" ? "SYSTEM_G" : "SHAPES_UPDATE_F");
                    AddText(document, "HVM " + HvmID + "  " + hvm.Name, 0, 0, w, TITLE_HEIGHT, "TEXT_SHAPES_NONE");

                    for (int i = 0; i < lpars.Count; i++)
                    {
                        object[] l = lpars[i];
                        // Boxes fill rows left to right. For example, index 7 lands in column 2,
                        // row 1, at x = 20 + 2 * 120 = 260 and y = 50 + 70 = 120.
                        float x = MARGIN + (i % LPAR_COLUMNS) * (LPAR_WIDTH + HVM_GAP);
                        float y = TITLE_HEIGHT + MARGIN + (i / LPAR_COLUMNS) * (LPAR_HEIGHT + HVM_GAP);
                        // These casts rely on the slot types written above: l[3] must be a bool
                        // and l[4] a string or null.
                        string style = LparStyle((bool)l[3], (string)l[4]);
                        // The selected LPAR's highlight overrides its status style.
                        if (SelLparId != null && (string)l[0] == SelLparId)
                        {
                            style = "SHAPES_SMP_NONP";
                        }
                        // A null name or status concatenates as an empty line in the label.
                        AddBox(document, (string)l[0], "LPAR" + l[1] + "\n" + l[2] + "\n" + l[4], x, y, LPAR_WIDTH, LPAR_HEIGHT, style);
                    }

                    // 物理NIC・HBA（HVM枠の下に並べ、HVM枠と結ぶ）
                    float ioY = lparBottom + MARGIN + 40;
                    // NICs and HBAs share one running index, so HBAs continue along the same row
                    // after the last NIC. ioY places that row 40 units below the frame's bottom
                    // edge.
                    int idx = 0;
                    if (hvm.clNIC != null)
                    {
                        foreach (ViewerInfo.CNIC n in hvm.clNIC)
                        {
                            float x = MARGIN + idx++ * (IO_WIDTH + HVM_GAP);
                            // Each connector runs from the frame's bottom edge straight down to
                            // the top centre of its box.
                            AddLine(document, x + IO_WIDTH / 2, lparBottom + MARGIN, x + IO_WIDTH / 2, ioY, "NIC_LINE");
                            AddBox(document, n.ID, "NIC " + n.Name + " (" + n.PortCount + ")", x, ioY, IO_WIDTH, IO_HEIGHT, "SHAPES_NORMAL");
                        }
                    }
                    if (hvm.cHBA != null)
                    {
                        foreach (ViewerInfo.HBA b in hvm.cHBA)
                        {
                            float x = MARGIN + idx++ * (IO_WIDTH + HVM_GAP);
                            AddLine(document, x + IO_WIDTH / 2, lparBottom + MARGIN, x + IO_WIDTH / 2, ioY, "HBA_LINE");
                            AddBox(document, b.ID, "HBA " + b.Name + " (" + b.PortCount + ")", x, ioY, IO_WIDTH, IO_HEIGHT, "SHAPES_NORMAL");
                        }
                    }
                    return 0;
                }
                catch (Exception ex)
                {
                    VirtLog.ExceptionTrace(ex, "");
                    return -1;
                }
            }
        }

        #endregion
    }
}
