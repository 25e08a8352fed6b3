// Stand-in for Nevron.Diagram (the Nevron Diagram library's document model): a drawing document with
// layers of shapes, named style sheets and the few settings the viewer makes. NDrawingView paints it.
using System;
using System.Collections.Generic;
using System.Drawing;
using Nevron.GraphicsCore;
using Nevron.Diagram.WinForm;

namespace Nevron.Diagram
{
    /// <summary>Designer state blob; kept only so the designer code can assign it.</summary>
    [Serializable]
    public class NBinaryState
    {
    }

    /// <summary>Names of the predefined style sheets.</summary>
    public static class NDR
    {
        public const string NameConnectorsStyleSheet = "Connectors";
        public const string NameToggleDecoratorBackgroundsStyleSheet = "ToggleDecoratorBackgrounds";
    }

    public enum ViewLayout
    {
        Normal,
        Fit,
        Stretch,
        Center
    }

    public enum ShadowsZOrder
    {
        BehindDocument,
        BehindLayer,
        BehindShape
    }

    public enum AutoBoundsMode
    {
        None,
        OffsetFromContent
    }

    public struct NMargins
    {
        public float Left, Top, Right, Bottom;
        public NMargins(float all) { Left = Top = Right = Bottom = all; }
        public NMargins(float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
    }

    /// <summary>What end users may do with the document.</summary>
    public class NAbilities
    {
        public bool InplaceEdit;
        public bool Copy;
    }

    /// <summary>The drawing attributes of a shape or style sheet (unset members fall back to the style sheet).</summary>
    public class NStyle
    {
        public NTextStyle TextStyle;
        public NStrokeStyle StrokeStyle;
        public NFillStyle FillStyle;
        public NShadowStyle ShadowStyle;
        public NArrowheadStyle StartArrowheadStyle;
        public NArrowheadStyle EndArrowheadStyle;
    }

    public class NStyleSheet
    {
        public string Name;
        public NStyle Style = new NStyle();
        public NStyleSheet() { }
        public NStyleSheet(string name) { Name = name; }
    }

    public class NStyleSheetCollection
    {
        private readonly List<NStyleSheet> list = new List<NStyleSheet>();

        /// <summary>Adds a style sheet; a later sheet of the same name replaces the earlier one.</summary>
        public void AddChild(NStyleSheet sheet)
        {
            list.RemoveAll(s => s.Name == sheet.Name);
            list.Add(sheet);
        }

        public object GetChildByName(string name)
        {
            return list.Find(s => s.Name == name);
        }

        public int ChildrenCount { get { return list.Count; } }
    }

    public class NBackgroundStyle
    {
        public NFillStyle FillStyle;
        public NFrameStyle FrameStyle;
    }

    /// <summary>Base of everything drawn on a layer.</summary>
    public abstract class NShape
    {
        public string Name;
        public string Text;
        public NRectangleF Bounds;
        public NStyle Style = new NStyle();
        /// <summary>Name of the style sheet whose values apply where Style leaves them unset.</summary>
        public string StyleSheetName;
        public object Tag;

        public string Tooltip;
    }

    /// <summary>A rectangle with its text centred in it.</summary>
    public class NRectangleShape : NShape
    {
        public NRectangleShape() { }
        public NRectangleShape(float x, float y, float width, float height)
        {
            Bounds = new NRectangleF(x, y, width, height);
        }
    }

    /// <summary>A straight line from (X1,Y1) to (X2,Y2).</summary>
    public class NLineShape : NShape
    {
        public NPointF StartPoint;
        public NPointF EndPoint;
        public NLineShape() { }
        public NLineShape(float x1, float y1, float x2, float y2)
        {
            StartPoint = new NPointF(x1, y1);
            EndPoint = new NPointF(x2, y2);
            Bounds = new NRectangleF(Math.Min(x1, x2), Math.Min(y1, y2), Math.Abs(x2 - x1), Math.Abs(y2 - y1));
        }
    }

    /// <summary>Shapes kept and drawn together.</summary>
    public class NGroup : NShape
    {
        public List<NShape> Shapes = new List<NShape>();
    }

    public class NLayer
    {
        public Guid UniqueId = Guid.NewGuid();
        public string Name;
        public List<NShape> Children = new List<NShape>();

        public void AddChild(NShape shape)
        {
            Children.Add(shape);
        }
    }

    public class NLayerCollection
    {
        internal readonly List<NLayer> list = new List<NLayer>();

        public void AddChild(NLayer layer)
        {
            list.Add(layer);
        }

        public int ChildrenCount { get { return list.Count; } }

        public NLayer GetChildAt(int index) { return list[index]; }
    }

    public class NDrawingDocument
    {
        public string Name;
        public NBinaryState DesignTimeState;
        public NLayerCollection Layers = new NLayerCollection();
        public Guid ActiveLayerUniqueId;
        public NStyleSheetCollection StyleSheets = new NStyleSheetCollection();
        public NAbilities Protection = new NAbilities();
        public NBackgroundStyle BackgroundStyle = new NBackgroundStyle();
        public NRectangleF Bounds = new NRectangleF(0, 0, 100, 100);
        public NPointF Center;
        public NSizeF AutoBoundsMinSize;
        public AutoBoundsMode AutoBoundsMode = AutoBoundsMode.OffsetFromContent;
        public ShadowsZOrder ShadowsZOrder;

        private readonly List<NDrawingView> views = new List<NDrawingView>();
        private int initCount;

        /// <summary>The layer new shapes go to (the active layer; a new one if none is set).</summary>
        public NLayer ActiveLayer
        {
            get
            {
                NLayer l = Layers.list.Find(x => x.UniqueId == ActiveLayerUniqueId);
                if (l == null)
                {
                    l = new NLayer();
                    Layers.AddChild(l);
                    ActiveLayerUniqueId = l.UniqueId;
                }
                return l;
            }
        }

        /// <summary>All shapes of all layers, in drawing order.</summary>
        public List<NShape> GetAllShapes()
        {
            List<NShape> all = new List<NShape>();
            foreach (NLayer l in Layers.list)
            {
                foreach (NShape s in l.Children)
                {
                    Collect(s, all);
                }
            }
            return all;
        }

        private static void Collect(NShape s, List<NShape> all)
        {
            NGroup g = s as NGroup;
            if (g != null)
            {
                foreach (NShape c in g.Shapes) Collect(c, all);
                return;
            }
            all.Add(s);
        }

        /// <summary>Bounds of the content (the document bounds when there is none).</summary>
        public NRectangleF GetContentBounds()
        {
            List<NShape> all = GetAllShapes();
            if (all.Count == 0 || AutoBoundsMode != AutoBoundsMode.OffsetFromContent)
            {
                return Bounds;
            }
            float l = float.MaxValue, t = float.MaxValue, r = float.MinValue, b = float.MinValue;
            foreach (NShape s in all)
            {
                l = Math.Min(l, s.Bounds.X);
                t = Math.Min(t, s.Bounds.Y);
                r = Math.Max(r, s.Bounds.Right);
                b = Math.Max(b, s.Bounds.Bottom);
            }
            return new NRectangleF(l, t, Math.Max(r - l, AutoBoundsMinSize.Width), Math.Max(b - t, AutoBoundsMinSize.Height));
        }

        /// <summary>The value of one style member for a shape: its own, else its style sheet's.</summary>
        public NStyle ResolveStyle(NShape s)
        {
            NStyle r = new NStyle();
            NStyleSheet sheet = string.IsNullOrEmpty(s.StyleSheetName) ? null : StyleSheets.GetChildByName(s.StyleSheetName) as NStyleSheet;
            NStyle b = (sheet != null) ? sheet.Style : new NStyle();
            NStyle o = s.Style ?? new NStyle();
            r.TextStyle = o.TextStyle ?? b.TextStyle;
            r.StrokeStyle = o.StrokeStyle ?? b.StrokeStyle;
            r.FillStyle = o.FillStyle ?? b.FillStyle;
            r.ShadowStyle = o.ShadowStyle ?? b.ShadowStyle;
            r.StartArrowheadStyle = o.StartArrowheadStyle ?? b.StartArrowheadStyle;
            r.EndArrowheadStyle = o.EndArrowheadStyle ?? b.EndArrowheadStyle;
            return r;
        }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0) RefreshAllViews();
        }

        internal void AddView(NDrawingView view)
        {
            if (!views.Contains(view)) views.Add(view);
        }

        public void RemoveView(NDrawingView view)
        {
            views.Remove(view);
        }

        public void RefreshAllViews()
        {
            foreach (NDrawingView v in views.ToArray())
            {
                v.UpdateViewLayout();
            }
        }
    }
}
