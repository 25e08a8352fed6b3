// Stand-in for Nevron.Diagram.WinForm.NDrawingView (the Nevron Diagram library's WinForms view): a
// scrollable control that paints its document's shapes as plain rectangles, lines and labels.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Nevron.GraphicsCore;

namespace Nevron.Diagram.WinForm
{
    public class NVisibility
    {
        public bool ShowPorts = true;
    }

    public class NVisibleElement
    {
        public bool Visible = true;
    }

    public class NDrawingView : UserControl
    {
        private NDrawingDocument document;
        private int initCount;

        public NVisibility GlobalVisibility = new NVisibility();
        /// <summary>
        /// The rulers and the grid are kept as flags only: nothing in this stub reads them, so no
        /// ruler or grid is drawn even while Visible is true, unlike Nevron's view, which shows
        /// them.
        /// </summary>
        public NVisibleElement HorizontalRuler = new NVisibleElement();
        public NVisibleElement VerticalRuler = new NVisibleElement();
        public NVisibleElement Grid = new NVisibleElement();
        public NVisibleElement VertScrollbar = new NVisibleElement();
        public bool ShowMessages = true;
        public NMargins DocumentPadding = new NMargins(0);
        public ViewLayout ViewLayout = ViewLayout.Normal;
        public NBinaryState DesignTimeState;

        public NDrawingView()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public NDrawingDocument Document
        {
            get { return document; }
            set
            {
                if (document != null) document.RemoveView(this);
                document = value;
                if (document != null) document.AddView(this);
                UpdateViewLayout();
            }
        }

        public ScrollBars ScrollBars
        {
            get { return AutoScroll ? ScrollBars.Both : ScrollBars.None; }
            set { AutoScroll = (value != ScrollBars.None); }
        }

        public Color WindowBackColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public Point ViewportOrigin
        {
            get { return new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y); }
            set { AutoScrollPosition = value; }
        }

        public Size ViewportSize
        {
            get { return ClientSize; }
        }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0) UpdateViewLayout();
        }

        /// <summary>Scrolls back to the top left.</summary>
        public void ResetView()
        {
            AutoScrollPosition = new Point(0, 0);
            UpdateViewLayout();
        }

        public void Reset()
        {
            ViewLayout = ViewLayout.Normal;
        }

        public void ClearDesignState()
        {
            DesignTimeState = null;
        }

        /// <summary>Sizes the scroll area to the content and repaints.</summary>
        public void UpdateViewLayout()
        {
            if (IsDisposed || initCount > 0) return;
            if (document != null)
            {
                NRectangleF b = document.GetContentBounds();
                AutoScrollMinSize = new Size(
                    (int)(b.Width + DocumentPadding.Left + DocumentPadding.Right),
                    (int)(b.Height + DocumentPadding.Top + DocumentPadding.Bottom));
            }
            Invalidate();
        }

        /// <summary>The shape under a client point (the topmost), or null.</summary>
        public NShape HitTest(Point p)
        {
            if (document == null) return null;
            PointF d = ToDocument(p);
            List<NShape> all = document.GetAllShapes();
            for (int i = all.Count - 1; i >= 0; i--)
            {
                if (!(all[i] is NLineShape) && all[i].Bounds.ToRectangleF().Contains(d)) return all[i];
            }
            return null;
        }

        private PointF ToDocument(Point p)
        {
            NRectangleF b = document.GetContentBounds();
            return new PointF(p.X - AutoScrollPosition.X - DocumentPadding.Left + b.X,
                              p.Y - AutoScrollPosition.Y - DocumentPadding.Top + b.Y);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (document == null || initCount > 0) return;
            Graphics g = e.Graphics;
            if (document.BackgroundStyle.FillStyle != null)
            {
                g.Clear(document.BackgroundStyle.FillStyle.Color);
            }
            NRectangleF b = document.GetContentBounds();
            g.TranslateTransform(AutoScrollPosition.X + DocumentPadding.Left - b.X, AutoScrollPosition.Y + DocumentPadding.Top - b.Y);
            foreach (NShape s in document.GetAllShapes())
            {
                PaintShape(g, s, document.ResolveStyle(s));
            }
        }

        private void PaintShape(Graphics g, NShape s, NStyle st)
        {
            Color strokeColor = (st.StrokeStyle != null) ? st.StrokeStyle.Color : Color.Black;
            float strokeWidth = (st.StrokeStyle != null) ? st.StrokeStyle.Width : 1;
            NLineShape line = s as NLineShape;
            if (line != null)
            {
                using (Pen pen = new Pen(strokeColor, strokeWidth))
                {
                    g.DrawLine(pen, line.StartPoint.X, line.StartPoint.Y, line.EndPoint.X, line.EndPoint.Y);
                    PaintArrowhead(g, st.StartArrowheadStyle, line.StartPoint);
                    PaintArrowhead(g, st.EndArrowheadStyle, line.EndPoint);
                }
                PaintText(g, s, st);
                return;
            }
            RectangleF r = s.Bounds.ToRectangleF();
            if (!(s is NTextShape) || st.FillStyle != null)
            {
                Color fill = (st.FillStyle != null) ? st.FillStyle.Color : Color.White;
                using (Brush br = new SolidBrush(fill))
                {
                    g.FillRectangle(br, r);
                }
            }
            if (!(s is NTextShape))
            {
                using (Pen pen = new Pen(strokeColor, strokeWidth))
                {
                    g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                }
            }
            PaintText(g, s, st);
        }

        private void PaintArrowhead(Graphics g, NArrowheadStyle a, NPointF p)
        {
            if (a == null || a.Shape == ArrowheadShape.None) return;
            RectangleF r = new RectangleF(p.X - a.Size.Width / 2f, p.Y - a.Size.Height / 2f, a.Size.Width, a.Size.Height);
            Color fill = (a.FillStyle != null) ? a.FillStyle.Color : Color.White;
            Color stroke = (a.StrokeStyle != null) ? a.StrokeStyle.Color : Color.Black;
            using (Brush br = new SolidBrush(fill))
            using (Pen pen = new Pen(stroke))
            {
                if (a.Shape == ArrowheadShape.Circle)
                {
                    g.FillEllipse(br, r);
                    g.DrawEllipse(pen, r.X, r.Y, r.Width, r.Height);
                }
                else
                {
                    // Arrow heads also reach this branch, so this stub paints them as squares,
                    // whereas Nevron draws an Arrow head as an arrow.
                    g.FillRectangle(br, r);
                    g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                }
            }
        }

        private void PaintText(Graphics g, NShape s, NStyle st)
        {
            if (string.IsNullOrEmpty(s.Text)) return;
            Color c = (st.TextStyle != null && st.TextStyle.FillStyle != null) ? st.TextStyle.FillStyle.Color : Color.Black;
            Font f = (st.TextStyle != null && st.TextStyle.Font != null) ? st.TextStyle.Font : Font;
            using (Brush br = new SolidBrush(c))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                g.DrawString(s.Text, f, br, s.Bounds.ToRectangleF(), sf);
            }
        }
    }
}
