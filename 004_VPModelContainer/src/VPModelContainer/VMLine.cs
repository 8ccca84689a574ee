/*
 * Carries line geometry as point positions and integer indices, plus a material and material
 * index.
 */
using System.Collections.Generic;
using System.Windows.Media.Media3D;



namespace VPModelContainer
{
    public class VMLine : VMPartBase
    {
        public List<Point3D> vertices;
        public List<int> indices;
        public VMMaterial lineMaterial;
        public int materialIndex;


    }
}
