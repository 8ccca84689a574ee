using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using System.Windows.Media;


namespace VPModelContainer
{
    public partial class VMPart : VMPartBase
    {

        /// <summary>
        /// 部品の名前
        /// </summary>
		public string partName;
        /// <summary>
        /// プッロパティの一覧
        /// </summary>
        private Dictionary<string, string> propertyList;

        public Dictionary<string, string> PropertyList
        {
            get { return propertyList; }
            set { propertyList = value; }
        }

        public bool HaveTexture
        {
            get { return haveTexture; }
            set { haveTexture = value; }
        }

		public List<VMFace> faceList;
		public List<VMLine> lineList;
		/// <summary>
		/// 1つのパーツが持つ代表的なマテリアル
		/// </summary>
		public VMMaterial partMaterial;


        /// <summary>
        /// マテリアルインデックス番号のオフセットとその時に働いたマテリアルインデックスを収めたもの
        /// </summary>
        public List<VMMaterialOffSet> vmMaterialOffSet;
		public IList<VMMaterial> faceMaterialList;  // パーツ内の面が持つマテリアルの全リスト
        public IList<int> materialIndicesForPDF;
        private bool isSameMaterial;

        public bool IsSameMaterial
        {
            get { return isSameMaterial; }
            set { isSameMaterial = value; }
        }
        private bool isMarged;

        public bool IsMarged
        {
            get { return isMarged; }
            set { isMarged = value; }
        }
        
        
        private bool haveTexture;

        public VMPart()
        {
            this.faceList = new List<VMFace>();
            this.lineList = new List<VMLine>();
            this.vmMaterialOffSet = new List<VMMaterialOffSet>();
            this.faceMaterialList = new List<VMMaterial>();
            this.materialIndicesForPDF = new List<int>();
            this.propertyList = new Dictionary<string, string>();
            // Faces share one material until AddFace finds one that differs.
            this.isSameMaterial = true;
        }

        public VMPart(string partName) : this()
        {
            this.partName = partName;
        }

        /// <summary>
        /// パーツに面を加えるメソッド
        /// 面リストを持つパーツにのみ適用可能
        /// </summary>
        /// <param name="face"></param>
        public void AddFace(VMFace face)
        {
            // Every face, the first included, is checked for a texture. An empty TexturePath means
            // no texture; a null path also counts as textured, since null != "" is true.
            if (face.faceMaterial.TexturePath != "")
            {
                this.haveTexture = true;
            }

            // While faces share one material, later faces are checked against the first; once the
            // flag is false, faces are appended without the material check.
            if (this.isSameMaterial == false || this.faceList.Count <= 0)
            {
                this.faceList.Add(face);
                return;
            }

            if (this.faceList[0].faceMaterial.Equals(face.faceMaterial) == false)
            {
                this.isSameMaterial = false;
            }

            this.faceList.Add(face);
        }

        /// <summary>
        /// 座標情報を共有するメソッド
        /// </summary>
        /// <param name="ioPart"></param>
        public static void SharePartVerticesMap(ref VMPart ioPart)
        {

            // vmfaceの展開処理を共通化する
            for (int i = 0; i < ioPart.faceList.Count; i++)
            {
                // Each face is replaced by the instance ShareFaceVerticeMap returns, and the
                // caller's faceList is changed in place.
                VMFace f = VMFace.ShareFaceVerticeMap(ioPart.faceList[i]);
                ioPart.faceList[i] = f;
            }
        }


        /// <summary>
        /// パーツをマージしてレンダリング数を削減するためのメソッド
        /// faceListの直下にマージした結果を入れる
        /// </summary>
        /// <param name="iPart"></param>
        /// <returns></returns>
        public static VMPart MergeFaces(VMPart iPart)
		{
			// The result is a new part holding exactly one face; the source part's faces are read
			// but not modified.
			VMPart mergedPart = new VMPart( iPart.partName );
			VMFace mergedFace = new VMFace();
			int offset = 0;


			foreach ( VMFace iFace in iPart.faceList )
            {
				foreach ( Point3D v in iFace.vertices )
                {
					// Vertices are baked into assembly space with each face's own transformation,
					// so the merged face's transformation should be left as is.
					Point3D v3d = iFace.Transformation.Transform( v );
					// Rounding through float gives single precision, so nearly equal coordinates
					// from different faces become identical.
					v3d.X = (double)(float)v3d.X;
					v3d.Y = (double)(float)v3d.Y;
					v3d.Z = (double)(float)v3d.Z;
					mergedFace.vertices.Add( v3d );
                }
				for ( int j = 0; j < iFace.indices.Count; j++ )
                {
					// Indices are shifted by the vertices already copied: if face A has 4
					// vertices, face B's index 0 becomes 4.
					mergedFace.indices.Add( iFace.indices[j] + offset );
                }
				// Taken after the indices, so each face's offset counts only the vertices of
				// earlier faces.
				offset += iFace.vertices.Count;
            }


			// 元のパーツから面の第一要素目のマテリアルを所持させる
			// A part without faces gives one empty face without a material.
			if ( iPart.faceList.Count > 0 )
				mergedFace.faceMaterial = iPart.faceList[0].faceMaterial;
			// The property dictionary is shared by reference with the source part.
			mergedPart.PropertyList = iPart.PropertyList;

			mergedPart.faceList.Add( mergedFace );

			return mergedPart;
		}


    }
}
