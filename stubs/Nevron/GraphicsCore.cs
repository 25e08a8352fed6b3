// Stand-in for Nevron.GraphicsCore (part of the Nevron Diagram library): the style and geometry value
// types the viewer sets on its drawing document. They only carry values; NDrawingView paints with them.
using System.Drawing;

namespace Nevron.GraphicsCore
{
    public struct NPointF
    {
        public float X;
        public float Y;
        public NPointF(float x, float y) { X = x; Y = y; }
    }

    public struct NSizeF
    {
        public float Width;
        public float Height;
        public NSizeF(float width, float height) { Width = width; Height = height; }
    }

    public struct NSizeL
    {
        public int Width;
        public int Height;
        public NSizeL(int width, int height) { Width = width; Height = height; }
    }

    public struct NRectangleF
    {
        public float X;
        public float Y;
        public float Width;
        public float Height;
        public NRectangleF(float x, float y, float width, float height) { X = x; Y = y; Width = width; Height = height; }
        public float Right { get { return X + Width; } }
        public float Bottom { get { return Y + Height; } }
        public RectangleF ToRectangleF() { return new RectangleF(X, Y, Width, Height); }
    }

    /// <summary>A length in drawing units.</summary>
    public struct NLength
    {
        public float Value;
        public NLength(float value) { Value = value; }
    }

    /// <summary>Base of the fill styles: the colour a shape is filled with.</summary>
    public abstract class NFillStyle
    {
        public abstract Color Color { get; }
    }

    public class NColorFillStyle : NFillStyle
    {
        private Color color;
        public NColorFillStyle(Color color) { this.color = color; }
        public override Color Color { get { return color; } }
    }

    public class NStrokeStyle
    {
        public float Width = 1;
        public Color Color = Color.Black;
        public NStrokeStyle() { }
        public NStrokeStyle(Color color) { Color = color; }
        public NStrokeStyle(float width, Color color) { Width = width; Color = color; }
    }

    /// <summary>
    /// This stub's shadow style carries no values and no shadow is ever painted, whereas Nevron's
    /// shadow style holds the shadow's type, colour and offset, and its view draws the shadow.
    /// </summary>
    public class NShadowStyle
    {
    }

    public abstract class NFrameStyle
    {
    }

    public class NStandardFrameStyle : NFrameStyle
    {
        public Color InnerBorderColor = Color.Transparent;
        public Color OuterBorderColor = Color.Transparent;
        public NLength InnerBorderWidth = new NLength(0);
    }

    /// <summary>The box drawn behind a text.</summary>
    public class NBackplaneStyle
    {
        public bool Visible;
        public NStandardFrameStyle StandardFrameStyle = new NStandardFrameStyle();
    }

    public class NTextStyle
    {
        /// <summary>Text colour (null: black).</summary>
        public NFillStyle FillStyle;
        public NBackplaneStyle BackplaneStyle = new NBackplaneStyle();
        public Font Font;
    }

    public enum ArrowheadShape
    {
        None,
        Arrow,
        Square,
        Circle
    }

    public class NArrowheadStyle
    {
        public ArrowheadShape Shape;
        public string Name;
        public NSizeL Size;
        public NFillStyle FillStyle;
        public NStrokeStyle StrokeStyle;

        public NArrowheadStyle(ArrowheadShape shape, string name, NSizeL size, NFillStyle fillStyle, NStrokeStyle strokeStyle)
        {
            Shape = shape;
            Name = name;
            Size = size;
            FillStyle = fillStyle;
            StrokeStyle = strokeStyle;
        }
    }
}
