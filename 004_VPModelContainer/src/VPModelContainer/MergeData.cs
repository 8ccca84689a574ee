/*
 * Welds a triangle mesh by merging corners whose coordinates match exactly once narrowed to float.
 * Corners are given one new index each in first-seen order, a remap table sends old indices to new
 * ones, each triangle is rewritten with the new indices, and triangles that collapse are dropped.
 * The result is a new face with the shortened point list and the input face's material.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows.Media.Media3D;

namespace VPModelContainer
{
    public class MergeData
    {
        /// <summary>
        /// Equality is exact on each float, so vertices a tiny distance apart stay separate.
        /// </summary>
        class VertexComparer : IEqualityComparer<Vertex>
        {
            public bool Equals(Vertex first, Vertex second)
            {
                return (first.X == second.X && first.Y == second.Y && first.Z == second.Z);
            }

            public int GetHashCode(Vertex vertex)
            {
                // Truncates the coordinate sum, so (0.2, 0.3, 0.4) and (0.1, 0.1, 0.1) both hash
                // to 0 and Equals decides between them.
                return (int)(vertex.X + vertex.Y + vertex.Z);
            }
        }

        class Vertex
        {
            public float X, Y, Z;

            public Vertex(float x, float y, float z)
            {
                X = x;
                Y = y;
                Z = z;
            }
        }

        class Triangle
        {
            public int[] Indices;
            private Vertex CrossProduct(Vertex first, Vertex second)
            {
                return new Vertex((first.Y * second.Z) - (first.Z * second.Y), (first.Z * second.X) - (first.X * second.Z), (first.X * second.Y) - (first.Y * second.X));
            }

            public Triangle()
            {
                Indices = new int[3];
            }
        }

        /// <summary>
        /// Expects face.vertices and face.indices to have counts that are multiples of three;
        /// otherwise the a + 1 or a + 2 lookups run past the end.
        /// </summary>
        public static VMFace shareFace_Map(VMFace face)
        {
            List<Vertex> vertexList = new List<Vertex>();
            Dictionary<Vertex, int> uniqueVertices = new Dictionary<Vertex, int>(new VertexComparer());
            List<Triangle> triangles = new List<Triangle>();

            // Each coordinate is narrowed to float here, so points that differ only beyond float
            // precision merge.
            for (int a = 0; a < face.vertices.Count; a += 3)
            {
                vertexList.Add(new Vertex((float)face.vertices[a].X, (float)face.vertices[a].Y, (float)face.vertices[a].Z));
                vertexList.Add(new Vertex((float)face.vertices[a + 1].X, (float)face.vertices[a + 1].Y, (float)face.vertices[a + 1].Z));
                vertexList.Add(new Vertex((float)face.vertices[a + 2].X, (float)face.vertices[a + 2].Y, (float)face.vertices[a + 2].Z));
            }

            for (int a = 0; a < face.indices.Count; a += 3)
            {
                Triangle triangle = new Triangle();
                triangle.Indices[0] = face.indices[a];
                triangle.Indices[1] = face.indices[a + 1];
                triangle.Indices[2] = face.indices[a + 2];
                triangles.Add(triangle);
            }

            Dictionary<int, int> remap = new Dictionary<int, int>();

            // cnt is the next new index. For vertices A, B, A, C: A gets 0, B gets 1, index 2 maps
            // to 0, and C gets 2 with index 3 mapped to 2.
            int cnt = 0;
            for (int i = 0; i < vertexList.Count; i++)
            {
                if (!uniqueVertices.ContainsKey(vertexList[i]))
                {
                    uniqueVertices.Add(vertexList[i], cnt);
                    // An index whose new value equals its old one gets no entry; the lookups below
                    // keep such indices unchanged.
                    if (i != cnt)
                        remap.Add(i, cnt);
                    cnt++;
                }
                else
                {
                    int existing;
                    uniqueVertices.TryGetValue(vertexList[i], out existing);
                    remap.Add(i, existing);
                }
            }

            List<Point3D> points = new List<Point3D>();
            foreach (Triangle triangle in triangles)
            {
                // Triangle indices are copies, so rewriting them leaves the input face's index
                // list untouched.
                if (remap.ContainsKey(triangle.Indices[0]))
                {
                    int mapped;
                    remap.TryGetValue(triangle.Indices[0], out mapped);
                    triangle.Indices[0] = mapped;
                }
                if (remap.ContainsKey(triangle.Indices[1]))
                {
                    int mapped;
                    remap.TryGetValue(triangle.Indices[1], out mapped);
                    triangle.Indices[1] = mapped;
                }
                if (remap.ContainsKey(triangle.Indices[2]))
                {
                    int mapped;
                    remap.TryGetValue(triangle.Indices[2], out mapped);
                    triangle.Indices[2] = mapped;
                }
            }

            // Points must come out in the order their indices were handed out by cnt, or the
            // rewritten indices would point at the wrong points.
            foreach (var i in uniqueVertices)
            {
                points.Add(new Point3D(i.Key.X, i.Key.Y, i.Key.Z));
            }

            VMFace newFace = new VMFace();
            foreach (Triangle triangle in triangles)
            {
                // After merging, a triangle with two equal corners has no area, so it is left out.
                if (triangle.Indices[0] == triangle.Indices[1] || triangle.Indices[1] == triangle.Indices[2] || triangle.Indices[2] == triangle.Indices[0])
                    continue;
                newFace.indices.Add(triangle.Indices[0]);
                newFace.indices.Add(triangle.Indices[1]);
                newFace.indices.Add(triangle.Indices[2]);
            }
            // The welded face keeps the source material. Its vertex list is the merged points, not
            // the original coordinates.
            newFace.vertices = points;
            newFace.faceMaterial = face.faceMaterial;

            return newFace;
        }
    }
}
