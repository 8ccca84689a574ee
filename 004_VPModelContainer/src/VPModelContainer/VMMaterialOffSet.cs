/*
 * Holds two integers for a part's materials: a material index key and an offset used to find a
 * material in the part's face material list.
 */
using System.Windows.Media.Media3D;


namespace VPModelContainer
{
    /// <summary>
    /// VMMaterialOffSetは、パーツ内のマテリアルのオフセット情報
    /// 生成されたVMMaterialOffSetはそのパーツが持っている最初のマテリアルのインデックスを保持している
    /// </summary>
    public class VMMaterialOffSet
    {
        /// <summary>
        /// パーツ内のマテリアルインデックス番号
        /// </summary>
        private int key;

        /// <summary>
        /// 別途VMPart.faceMaterialListが保持するマテリアルの内から参照したいマテリアルを
        /// 求める為のオフセット、Add用の引数では、マテリアルの加算値ともなる
        /// </summary>
        private int offset;

        public int Key
		{ 
			get { return key;} 
			set { key = value;}
		}
        public int Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        /// <summary>
        /// Stores both values exactly as given; negative or out-of-range numbers are not rejected.
        /// </summary>
        public VMMaterialOffSet(int key, int offset)
        {
            this.key = key;
            this.offset = offset;
        }

        /// <summary>
        /// Leaves key and offset at zero, the default for int fields, until the properties are set.
        /// </summary>
        public VMMaterialOffSet()
        {
            
        }
    }
}
