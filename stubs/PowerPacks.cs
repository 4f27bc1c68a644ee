// Stand-in for Microsoft.VisualBasic.PowerPacks (not served by any registry here):
// ShapeContainer and RectangleShape as the screens use them. The container is a transparent
// control that draws the border of each rectangle it holds.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape
    {
        public string Name { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Color BorderColor { get; set; } = Color.Black;
        public int BorderWidth { get; set; } = 1;

        internal abstract void Draw(Graphics graphics);
    }

    public class RectangleShape : Shape
    {
        /// <summary>
        /// Only the border is drawn, where the PowerPacks RectangleShape can also fill its inside.
        /// </summary>
        internal override void Draw(Graphics graphics)
        {
            using (Pen pen = new Pen(BorderColor, BorderWidth))
            {
                graphics.DrawRectangle(pen, new Rectangle(Location, Size));
            }
        }
    }

    public class ShapeCollection : List<Shape>
    {
        private readonly Control owner;

        internal ShapeCollection(Control owner)
        {
            this.owner = owner;
        }

        public new void AddRange(IEnumerable<Shape> shapes)
        {
            base.AddRange(shapes);
            owner.Invalidate();
        }
    }

    public class ShapeContainer : UserControl
    {
        public ShapeContainer()
        {
            Shapes = new ShapeCollection(this);
            Dock = DockStyle.Fill;
            BackColor = Color.Transparent;
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
        }

        public ShapeCollection Shapes { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Shape shape in Shapes)
            {
                shape.Draw(e.Graphics);
            }
        }
    }
}
