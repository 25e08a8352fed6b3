using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;
using Xunit;
using ZalroDex.Viewer;
using ZalroDex.Viewer.Common;
using ZalroDex.Viewer.UC;

namespace ZalroDex.Tests
{
    /// <summary>
    /// Viewer (a licensed function: these start behind the VirtLicense check and call what it guards):
    /// the configuration diagram through the Nevron stand-in, and the rules of the configuration tree.
    /// </summary>
    public class ViewerTests
    {
        private static ViewerInfo.CUser User()
        {
            ViewerInfo.CUser u = new ViewerInfo.CUser();
            u.clPc = new ViewerInfo.CPc[0];
            u.clBlServer = new List<ViewerInfo.CBlServer>();
            for (int c = 0; c < 2; c++)
            {
                ViewerInfo.CBlServer bl = new ViewerInfo.CBlServer { ID = "CHAS" + c + "/", Name = "Chassis" + c, BladeNum = c, clHvm = new List<ViewerInfo.CHVM>() };
                bl.clHvm.Add(new ViewerInfo.CHVM { ID = "CHAS" + c + "/BLAD0/HVM_10.0.0." + c + "/", Name = "hvm" + c, UpdateTime = "t1", LastRefreshTime = (c == 1) ? "t2" : "t1" });
                u.clBlServer.Add(bl);
            }
            u.BladeSevCount = 2;
            return u;
        }

        [Fact]
        public void SystemViewDrawsEachChassisWithItsHvms()
        {
            CreateObj obj = new CreateObj();
            NDrawingDocument doc = new NDrawingDocument();
            NDrawingView view = new NDrawingView { Size = new Size(600, 400) };
            view.Document = doc;
            ViewerInfo.CUser u = User();
            obj.FormSystem = new CreateObj.cFormSystem(obj, doc, view);
            for (int i = 0; i < u.BladeSevCount; i++)
            {
                new CreateObj.cBladeView(obj).CreateBladeServer(doc, i, u);
            }
            List<NShape> shapes = doc.GetAllShapes();
            Assert.Contains(shapes, s => s.Text == "Chassis0");
            Assert.Contains(shapes, s => s.Text == "Chassis1");
            Assert.Equal("SHAPES_NORMAL", shapes.Single(s => s.Text == "hvm0").StyleSheetName);
            Assert.Equal("SHAPES_UPDATE_F", shapes.Single(s => s.Text == "hvm1").StyleSheetName);   // last refresh failed
            NShape chassis = shapes.First(s => s.Name == "CHAS0/" && s is NRectangleShape);
            Assert.True(chassis.Bounds.ToRectangleF().Contains(shapes.Single(s => s.Text == "hvm0").Bounds.ToRectangleF()));

            using (Bitmap bmp = new Bitmap(600, 400))
            {
                view.DrawToBitmap(bmp, new Rectangle(0, 0, 600, 400));
                Assert.Contains(Enumerable.Range(0, 600).SelectMany(x => Enumerable.Range(0, 400).Select(y => bmp.GetPixel(x, y))),
                    p => p.ToArgb() != Color.White.ToArgb());
            }
        }

        [Fact]
        public void HvmViewColoursLparsByState()
        {
            ViewDocument vd = new ViewDocument();
            CHvmData hvm = new CHvmData { ID = "CHAS0/BLAD0/HVM_127.0.0.9/", HvmIP = "127.0.0.9", HvmID = "01" };
            List<CLparData> lpars = new List<CLparData> {
                new CLparData { ID = "L1", LparNo = 1, Name = "web", Defined = true, Status = CLparData.STATUS_STR_LPAR_ACT },
                new CLparData { ID = "L2", LparNo = 2, Name = "db", Defined = true, Status = CLparData.STATUS_STR_LPAR_FAI },
                new CLparData { ID = "L3", LparNo = 3, Name = "", Defined = false, Status = "" } };
            vd.CreateView(hvm, lpars);
            List<NShape> shapes = vd.Document.GetAllShapes();
            Assert.Equal("SHAPES_LPAR_ACT", shapes.Single(s => s.Name == "L1").StyleSheetName);
            Assert.Equal("SHAPES_LPAR_FAIL", shapes.Single(s => s.Name == "L2").StyleSheetName);
            Assert.Equal("SHAPES_NOTHING", shapes.Single(s => s.Name == "L3").StyleSheetName);
            Assert.Equal(Color.GreenYellow, vd.Document.ResolveStyle(shapes.Single(s => s.Name == "L1")).FillStyle.Color);
        }

        [Fact]
        public void SystemIsAddedShownAsTreeAndRemoved()
        {
            ZalroDex.Viewer.Function.VirtViewerFunction vf = new ZalroDex.Viewer.Function.VirtViewerFunction();
            string name = "sys" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.Equal(ZalroDex.Common.VirtResult.SUCCESS, vf.SetSystem(new CSystemData { SystemName = name, Note = "" }));
            List<CSystemData> list;
            vf.GetSystemList(out list);
            Assert.Contains(list, s => s.SystemName == name);

            // A system without servers shows the placeholder under the root.
            TreeView tv = new TreeView();
            new ViewerCommon().CreateTree(tv, name, CreateTreeFlags.UpdateFail);
            Assert.Equal("BladeServer", tv.Nodes[0].Name);
            Assert.Equal("Unregistration", tv.Nodes[0].Nodes[0].Text);

            Assert.Equal(ZalroDex.Common.VirtResult.SUCCESS, vf.RemoveSystem(name));
            vf.GetSystemList(out list);
            Assert.DoesNotContain(list, s => s.SystemName == name);
        }

        [Fact]
        public void TreeChecksFollowTheUsersCheck()
        {
            ViewerCommon vc = new ViewerCommon();
            TreeView tv = new TreeView { CheckBoxes = true };
            VirtTreeNode root = new VirtTreeNode(VirtTreeNodeType.Other, "BladeServer", "BladeServer");
            VirtTreeNode cha = new VirtTreeNode(VirtTreeNodeType.Chassis, "CHAS1/", "Chassis1");
            cha.Nodes.Add(new VirtTreeNode(VirtTreeNodeType.HVM, "CHAS1/BLAD0/HVM_127.0.0.1/", "hvm1"));
            cha.Nodes.Add(new VirtTreeNode(VirtTreeNodeType.HVM, "CHAS1/BLAD1/HVM_127.0.0.2/", "hvm2"));
            root.Nodes.Add(cha);
            tv.Nodes.Add(root);

            Assert.Same(cha.Nodes[1], vc.FindNodeByNodeName(tv, "CHAS1/BLAD1/HVM_127.0.0.2/"));
            Assert.False(vc.TreeCheckON_OFF(tv));

            cha.Checked = true;
            vc.AllCheck(new TreeViewEventArgs(cha, TreeViewAction.ByMouse));
            Assert.True(cha.Nodes.Cast<TreeNode>().All(n => n.Checked));
            // A check the program makes itself (Unknown) is not passed on.
            cha.Checked = false;
            vc.AllCheck(new TreeViewEventArgs(cha, TreeViewAction.Unknown));
            Assert.True(cha.Nodes[0].Checked);

            // A parent counts as checked only when all of its children are.
            cha.Nodes[1].Checked = false;
            vc.TreeCheckSync(tv);
            Assert.False(cha.Checked);
            Assert.True(vc.TreeCheckON_OFF(tv));
        }
    }
}
