/*
 * Pairs one part with a flat array of doubles that places it in an assembly.
 */
using System.Windows.Media.Media3D;


namespace VPModelContainer
{
    public class VMContainer
    {
        private VMPart part;
        /// <summary>
        /// No length or layout is checked, and the setter stores the caller's array reference
        /// rather than a copy.
        /// </summary>
        private double[] transMatrix;

        /// <summary>
        /// アセンブリ内のパーツ
        /// </summary>
        public VMPart Part
        {
            get { return part; }
            set { part = value; }
        }

        /// <summary>
        /// 個々のパーツのアセンブリにおける移動行列
        /// </summary>
        public double[] TransMatrix
        {
            get { return transMatrix; }
            set { transMatrix = value; }
        }
    }
}
