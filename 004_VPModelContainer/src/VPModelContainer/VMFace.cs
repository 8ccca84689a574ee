/*
 * Holds a triangle mesh part and turns a triangle soup, where every three consecutive positions
 * form one triangle with no shared corners, into an indexed mesh. ShareFaceVerticeMap converts
 * each position to a float3 and uses a dictionary keyed through FloatComparer to give each
 * distinct position one index. It then rewrites each triangle's three corners through that mapping
 * and drops triangles whose corners collapse together. When the Normals setting is on, normals go
 * through the same pass, and their triangles are dropped in step with the position triangles.
 */
using System.Collections.Generic;
using System.Windows.Media.Media3D;

using VMCommonUtils;

namespace VPModelContainer
{
    public class VMFace : VMPartBase
    {
        /// <summary>
        /// Corner positions: read in triples, one triple per triangle, when passed into
        /// ShareFaceVerticeMap, and holding each distinct position once on the face it returns.
        /// </summary>
        public List<Point3D> vertices;
        public List<VMUVPoint> uvList;
        /// <summary>
        /// Three entries per triangle, each an index into vertices; ShareFaceVerticeMap fills it on
        /// the new face and never reads it from the input.
        /// </summary>
        public List<int> indices;
        /// <summary>
        /// Three entries per triangle indexing normals, kept triangle for triangle with indices.
        /// </summary>
        public List<int> normalIndices;
        public List<Point3D> normals;

        public int materialIndex;

        public VMMaterial faceMaterial;

        public VMFace()
        {
            this.vertices = new List<Point3D>();
            this.uvList = new List<VMUVPoint>();
            this.indices = new List<int>();
            this.normalIndices = new List<int>();
            this.normals = new List<Point3D>();
        }

        /// <summary>
        /// Returns a new face and leaves iFace unchanged. vertices.Count must be a multiple of
        /// three, or the i + 1 or i + 2 lookup runs past the end of the list; the same holds for
        /// normals when that setting is on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static VMFace ShareFaceVerticeMap(VMFace iFace)
        {
            VMFace oFace = new VMFace();

            oFace.Transformation = iFace.Transformation;



            //tridata type variable
            List<tridata> indexData = new List<tridata>();
            List<float3> allvertex = new List<float3>();
            // FloatComparer decides which float3 keys count as the same position, so it sets what
            // gets merged.
            Dictionary<float3, int> vertexmap = new Dictionary<float3, int>(new FloatComparer());

            // Holds only positions whose new index differs from their old one; a position missing
            // from it keeps its index unchanged.
            Dictionary<int, int> indexmap = new Dictionary<int, int>();
            int count = 0;
            int index = 0;
            tridata temp;
            for (int i = 0; i < iFace.vertices.Count; i += 3)
            {
                temp = new tridata();
                temp.v[0] = i;
                allvertex.Add(new float3((float)iFace.vertices[i].X, (float)iFace.vertices[i].Y, (float)iFace.vertices[i].Z));
                allvertex.Add(new float3((float)iFace.vertices[i + 1].X, (float)iFace.vertices[i + 1].Y, (float)iFace.vertices[i + 1].Z));
                allvertex.Add(new float3((float)iFace.vertices[i + 2].X, (float)iFace.vertices[i + 2].Y, (float)iFace.vertices[i + 2].Z));


                temp.v[1] = i + 1;
                temp.v[2] = i + 2;



                indexData.Add(temp);



            }


            //snippet to generate single face

            for (; count < allvertex.Count; count++)
            {
                // Example: positions A B C A C D give A=0, B=1, C=2, then repeats 3→0 and 4→2, and
                // D at 5 becomes 3, so indexmap is {3:0, 4:2, 5:3} and the triangles become
                // (0,1,2) and (0,2,3).
                if (!vertexmap.ContainsKey(allvertex[count]))
                {
                    vertexmap.Add(allvertex[count], index);
                    // Until the first repeat, count equals index, so no entry is needed.
                    if (count != index)
                    {
                        indexmap.Add(count, index);
                    }
                    index++;
                }
                else
                {
                    int shared;
                    vertexmap.TryGetValue(allvertex[count], out shared);
                    indexmap.Add(count, shared);
                }
            }


            // Writing through rdata.v changes the triangle stored in indexData, which the later
            // loops read.
            foreach (tridata rdata in indexData)
            {

                if (indexmap.ContainsKey(rdata.v[0]))
                {
                    int x;
                    indexmap.TryGetValue(rdata.v[0], out x);
                    rdata.v[0] = x;

                }

                if (indexmap.ContainsKey(rdata.v[1]))
                {
                    int y;
                    indexmap.TryGetValue(rdata.v[1], out y);
                    rdata.v[1] = y;

                }

                if (indexmap.ContainsKey(rdata.v[2]))
                {
                    int z;
                    indexmap.TryGetValue(rdata.v[2], out z);
                    rdata.v[2] = z;

                }

            }


            // Each map value is the index the rewritten triangles use; positions are appended in
            // the order the map enumerates them.
            foreach (KeyValuePair<float3, int> arg in vertexmap)
            {
                oFace.vertices.Add(new Point3D(arg.Key.x, arg.Key.y, arg.Key.z));
            }



            foreach (tridata rdata in indexData)
            {
                // A triangle with two corners merged into one index has no area and is left out.
                if (rdata.v[0] == rdata.v[1] || rdata.v[1] == rdata.v[2] || rdata.v[2] == rdata.v[0])
                {
                    continue;
                }
                oFace.indices.Add(rdata.v[0]);
                oFace.indices.Add(rdata.v[1]);
                oFace.indices.Add(rdata.v[2]);
            }

            // When the setting is off, the new face's normals and normalIndices stay empty.
            if (ProductSettings.CommonSettings.getSettings.Normals)
            {
                List<tridata> normalIndexData = new List<tridata>();
                List<float3> allnormal = new List<float3>();
                Dictionary<float3, int> normalmap = new Dictionary<float3, int>(new FloatComparer());
                Dictionary<int, int> normalindexmap = new Dictionary<int, int>();
                int ncount = 0;
                int nindex = 0;


                for (int i = 0; i < iFace.normals.Count; i += 3)
                {

                    allnormal.Add(new float3((float)iFace.normals[i].X, (float)iFace.normals[i].Y, (float)iFace.normals[i].Z));
                    allnormal.Add(new float3((float)iFace.normals[i + 1].X, (float)iFace.normals[i + 1].Y, (float)iFace.normals[i + 1].Z));
                    allnormal.Add(new float3((float)iFace.normals[i + 2].X, (float)iFace.normals[i + 2].Y, (float)iFace.normals[i + 2].Z));

                    temp = new tridata();
                    temp.v[0] = i;
                    temp.v[1] = i + 1;
                    temp.v[2] = i + 2;

                    normalIndexData.Add(temp);

                }

                for (; ncount < allnormal.Count; ncount++)
                {
                    if (!normalmap.ContainsKey(allnormal[ncount]))
                    {
                        normalmap.Add(allnormal[ncount], nindex);
                        if (ncount != nindex)
                        {
                            normalindexmap.Add(ncount, nindex);
                        }
                        nindex++;
                    }
                    else
                    {
                        int shared;
                        normalmap.TryGetValue(allnormal[ncount], out shared);
                        normalindexmap.Add(ncount, shared);
                    }
                }

                foreach (tridata rdata in normalIndexData)
                {

                    if (normalindexmap.ContainsKey(rdata.v[0]))
                    {
                        int x;
                        normalindexmap.TryGetValue(rdata.v[0], out x);
                        rdata.v[0] = x;

                    }

                    if (normalindexmap.ContainsKey(rdata.v[1]))
                    {
                        int y;
                        normalindexmap.TryGetValue(rdata.v[1], out y);
                        rdata.v[1] = y;

                    }

                    if (normalindexmap.ContainsKey(rdata.v[2]))
                    {
                        int z;
                        normalindexmap.TryGetValue(rdata.v[2], out z);
                        rdata.v[2] = z;

                    }

                }

                foreach (KeyValuePair<float3, int> arg in normalmap)
                {
                    oFace.normals.Add(new Point3D(arg.Key.x, arg.Key.y, arg.Key.z));
                }

                // A normal triangle is left out with its position triangle when that was dropped
                // above, so the normal triangles stay in step with the position triangles.
                int triangle = 0;
                foreach (tridata rdata in normalIndexData)
                {
                    // normalIndexData must have no more triangles than indexData, or this lookup
                    // runs past its end.
                    tridata corners = indexData[triangle++];
                    if (corners.v[0] == corners.v[1] || corners.v[1] == corners.v[2] || corners.v[2] == corners.v[0])
                    {
                        continue;
                    }
                    oFace.normalIndices.Add(rdata.v[0]);
                    oFace.normalIndices.Add(rdata.v[1]);
                    oFace.normalIndices.Add(rdata.v[2]);
                }
            }
            // The material index and material are carried over unchanged.
            oFace.materialIndex = iFace.materialIndex;
            oFace.faceMaterial = iFace.faceMaterial;


            return oFace;
        }
    }

}
