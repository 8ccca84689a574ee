// Stand-in for the members of WPF's System.Windows.Media.Media3D (PresentationCore) that the mesh model
// calls: PresentationCore does not exist under Mono.
namespace System.Windows.Media.Media3D
{
    public struct Point3D
    {
        public double X, Y, Z;

        public Point3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    public struct Vector3D
    {
        public double X, Y, Z;

        public Vector3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    /// <summary>
    /// A 4x4 matrix in WPF's convention: points are row vectors multiplied on the left, so the
    /// translation sits in M41..M43 (OffsetX..OffsetZ).
    /// </summary>
    public struct Matrix3D
    {
        public double M11, M12, M13, M14, M21, M22, M23, M24, M31, M32, M33, M34, M41, M42, M43, M44;

        public Matrix3D(double m11, double m12, double m13, double m14, double m21, double m22, double m23, double m24,
            double m31, double m32, double m33, double m34, double offsetX, double offsetY, double offsetZ, double m44)
        {
            M11 = m11; M12 = m12; M13 = m13; M14 = m14;
            M21 = m21; M22 = m22; M23 = m23; M24 = m24;
            M31 = m31; M32 = m32; M33 = m33; M34 = m34;
            M41 = offsetX; M42 = offsetY; M43 = offsetZ; M44 = m44;
        }

        public static Matrix3D Identity => new Matrix3D(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);

        public Point3D Transform(Point3D point)
        {
            double x = point.X * M11 + point.Y * M21 + point.Z * M31 + M41;
            double y = point.X * M12 + point.Y * M22 + point.Z * M32 + M42;
            double z = point.X * M13 + point.Y * M23 + point.Z * M33 + M43;
            double w = point.X * M14 + point.Y * M24 + point.Z * M34 + M44;
            return w == 1 ? new Point3D(x, y, z) : new Point3D(x / w, y / w, z / w);
        }
    }
}
