/*
 * Keeps an axis-aligned 3D box as min and max corners, and reports its diagonal length and
 * midpoint. The box grows from the face vertices of VMPart objects or by merging other boxes. A
 * new box starts empty with inverted corners, so the first vertex or merged box sets both corners.
 */
using System;
using System.Windows.Media.Media3D;

namespace VPModelContainer
{
    public class BoundingBox
    {
        private Point3D m_max, m_min;
        public Point3D Max
        {
            get { return m_max; }
            set { m_max = value; }
        }
        public Point3D Min
        {
            get { return m_min; }
            set { m_min = value; }
        }
        /// <summary>
        /// Widens the box to take in each vertex of each face. It does not reset first, so calls on
        /// several parts build one box around all of them.
        /// </summary>
        public void UpdateBoundingBox(VMPart part)
        {
            // A fresh box starts empty, so it covers only the vertices. Vertices from (1,1,1) to
            // (2,2,2) give a box from (1,1,1) to (2,2,2).
            foreach (VMFace face in part.faceList)
            {
                foreach (Point3D point in face.vertices)
                {
                    //for max
                    m_max.X = (point.X > Max.X) ? point.X : Max.X;
                    m_max.Y = (point.Y > Max.Y) ? point.Y : Max.Y;
                    m_max.Z = (point.Z > Max.Z) ? point.Z : Max.Z;
                    //for min
                    m_min.X = (point.X < Min.X) ? point.X : Min.X;
                    m_min.Y = (point.Y < Min.Y) ? point.Y : Min.Y;
                    m_min.Z = (point.Z < Min.Z) ? point.Z : Min.Z;
                }
            }
        }

        public double DiagonalLength()
        {
            double a = Max.X - Min.X;
            double b = Max.Y - Min.Y;
            double c = Max.Z - Min.Z;
            double length = Math.Sqrt(a * a + b * b + c * c);
            // The length is cut to float precision, then rounded to five decimals. On a box that
            // is still empty, the corner difference overflows and the result is infinity.
            return Math.Round((float)length, 5);
        }
        public Point3D Center()
        {
            return new Point3D((Min.X + Max.X) * 0.5, (Min.Y + Max.Y) * 0.5, (Min.Z + Max.Z) * 0.5);
        }
        /// <summary>
        /// Merges per axis, keeping the larger max and the smaller min: (0,0,0)-(1,1,1) merged with
        /// (-1,0.5,0)-(0.5,2,1) gives (-1,0,0)-(1,2,1).
        /// </summary>
        public void SetBoundingBox(BoundingBox box)
        {
            Max = new Point3D((box.Max.X > Max.X) ? box.Max.X : Max.X, (box.Max.Y > Max.Y) ? box.Max.Y :Max.Y, (box.Max.Z > Max.Z) ? box.Max.Z : Max.Z);
            Min = new Point3D((box.Min.X < Min.X) ? box.Min.X : Min.X, (box.Min.Y < Min.Y) ? box.Min.Y : Min.Y, (box.Min.Z < Min.Z) ? box.Min.Z : Min.Z);
        }
        public Point3D GetCenter()
        {
            Point3D temp = new Point3D();
            temp.X = (Min.X + Max.X) / 2.0;
            temp.Y = (Min.Y + Max.Y) / 2.0;
            temp.Z = (Min.Z + Max.Z) / 2.0;
            return temp;
        }
        public BoundingBox()
        {
            // Empty: the max below every point and the min above every point.
            m_max = new Point3D(double.MinValue, double.MinValue, double.MinValue);
            m_min = new Point3D(double.MaxValue, double.MaxValue, double.MaxValue);
        }
    }
}
