/*
 * Gives every part a 3D transformation matrix that starts as identity, so an unplaced part stays
 * where it is.
 */
using System.Windows.Media.Media3D;


namespace VPModelContainer
{
    public class VMPartBase
    {
        
        /// <summary>
        /// 配置するパーツのアセンブリにおける位置
        /// アセンブリの場合Identidyにしておく
        /// </summary>
        private Matrix3D transformation;

        public Matrix3D Transformation
        {
            get { return transformation; }
            set { transformation = value; }
        }

        public VMPartBase()
        {
            // Matrix3D is a struct, so the getter hands out a copy, and a change only sticks when
            // a whole matrix is assigned back.
            this.transformation = Matrix3D.Identity;
        }
        
    }
}
