// Stand-in for Nevron.Diagram.Shapes (the Nevron Diagram library's shape factories and text shape):
// the factory makes plain labelled rectangles on the document's active layer.
using Nevron.GraphicsCore;

namespace Nevron.Diagram
{
    /// <summary>A text without a frame.</summary>
    public class NTextShape : NShape
    {
        public NTextShape() { }
        public NTextShape(string text, float x, float y, float width, float height)
        {
            Text = text;
            Bounds = new NRectangleF(x, y, width, height);
        }
    }
}

namespace Nevron.Diagram.Shapes
{
    public enum NetworkShapes
    {
        Computer,
        Server,
        Switch,
        Router,
        Storage
    }

    public class NNetworkShapesFactory
    {
        private readonly NDrawingDocument document;

        public NNetworkShapesFactory(NDrawingDocument document)
        {
            this.document = document;
        }

        /// <summary>Makes a rectangle labelled with the kind of device and adds it to the active layer.</summary>
        public NShape CreateShape(NetworkShapes shape)
        {
            NRectangleShape s = new NRectangleShape(0, 0, 60, 40);
            s.Name = shape.ToString();
            s.Text = shape.ToString();
            if (document != null)
            {
                document.ActiveLayer.AddChild(s);
            }
            return s;
        }
    }
}
