/*
 * Holds one drawn item's geometry, style and content, with its vertices kept in Points. The Copy
 * methods append to Points and never clear it, so a second call adds the points again. Clone
 * builds a new Points list but shares the references to the Pen, Brush, Image and Text array with
 * the original.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Free_Snipipng_Tool.Classes
{
    public class Shape : ICloneable
    {
        public ShapesTypes.ShapeTypes shape { get; set; }

        /// <summary>
        /// Points has no setter, so it can only be filled in place. Clone adds to it for that
        /// reason.
        /// </summary>
        public List<Point> Points { get; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public Pen pen { get; set; }
        public bool blur { get; set; }
        public Brush brush { get; set; }
        public string[] Text { get; set; }
        public string Number { get; set; }
        public bool Fill { get; set; }
        public bool isNumber { get; set; }
        public Image Image { get; set; }

        public Shape()
        {
            Points = new List<Point>();
        }

        public void CopyPoints(List<Point> points)
        {
            for (var i = 0; i < points.Count; i++)
            {
                var p = new Point();
                p.X = points[i].X;
                p.Y = points[i].Y;
                Points.Add(p);
            }
        }

        /// <summary>
        /// Flattens the nested lists in order and drops the boundaries between them. For example,
        /// [[a,b],[c]] becomes a,b,c.
        /// </summary>
        public void CopyCopyPoints(List<List<Point>> points)
        {
            for (int j = 0; j < points.Count; j++)
            {
                List<Point> temp = points[j];
                for (var i = 0; i < temp.Count; i++)
                {
                    var p = new Point();
                    p.X = temp[i].X;
                    p.Y = temp[i].Y;
                    Points.Add(p);
                }
            }
        }

        public void CopyTuplePoints(List<Tuple<Point, Point>> points)
        {
            foreach (var temp in points)
            {
                // Point is a struct, so Add stores a copy and reusing p for Item2 is fine. Each
                // tuple adds two points.
                var p = new Point();
                p.X = temp.Item1.X;
                p.Y = temp.Item1.Y;
                Points.Add(p);
                p.X = temp.Item2.X;
                p.Y = temp.Item2.Y;
                Points.Add(p);
            }
        }

        public object Clone()
        {
            var s = new Shape();
            s.X = X;
            s.Y = Y;
            s.Width = Width;
            s.Height = Height;
            s.pen = pen;
            s.shape = shape;
            s.Text = Text;
            s.Image = Image;
            s.blur = blur;
            s.brush = brush;
            s.Number = Number;
            s.Fill = Fill;
            s.isNumber = isNumber;
            // Rebuilds each point so the clone's list is separate from this one.
            for (var i = 0; i < Points.Count; i++) s.Points.Add(new Point(Points[i].X, Points[i].Y));

            return s;
        }
    }
}
