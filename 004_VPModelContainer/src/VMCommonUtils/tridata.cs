/*
 * Describes one triangle by three vertex indices.
 */
using System.Runtime.CompilerServices;

namespace VMCommonUtils
{
    public class tridata
    {
        public int[] v; // triangle vertex indices

        [MethodImpl(MethodImplOptions.NoInlining)]
        float3 cross(float3 a, float3 b) { return new float3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
        public tridata()
        {
            v = new int[3];
        }
    };
}
