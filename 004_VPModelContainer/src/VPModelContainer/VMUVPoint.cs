/*
 * Stores one texture coordinate as a pair of float values, u and v, set by the constructor and
 * changeable through properties.
 */
using System.Windows.Media.Media3D;


namespace VPModelContainer
{
    public class VMUVPoint
    {
        // uv座標

        /// <summary>
        /// u座標
        /// </summary>
        private float u;
        /// <summary>
        /// v座標
        /// </summary>
        private float v;

        public float UCoord
        {
            get { return u; }
            set { u = value; }
        }

        public float VCoord
        {
            get { return v; }
            set { v = value; }
        }


        /// <summary>
        /// With no parameterless constructor, both coordinates must be given, and neither is
        /// clamped to the 0 to 1 range.
        /// </summary>
        public VMUVPoint( float u, float v)
        {
           this.u = u;
           this.v = v;
        }


    }
}
