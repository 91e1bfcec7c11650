using System.Collections.Generic;
using System.Drawing;

namespace Advance.Tools
{
    /// <summary>
    /// Callout lines keep unused points at (0, 0).
    /// </summary>
    public static class S_Points
    {
        /// <summary>
        /// The points of a line up to the first unused one.
        /// </summary>
        public static Point[] validPointCount(Point p, Point p1, Point p2, Point p3, Point p4)
        {
            Point[] all = new Point[] { p, p1, p2, p3, p4 };
            List<Point> points = new List<Point>();
            for (int i = 0; i < all.Length; i++)
            {
                if (isPointEmepy(all[i]))
                {
                    break;
                }
                points.Add(all[i]);
            }
            return points.ToArray();
        }

        public static bool isPointEmepy(Point p)
        {
            return p.X == 0 && p.Y == 0;
        }
    }
}
