/*
 * Compares float3 points by exact component equality, so they can serve as keys in hash-based
 * collections.
 */
using System.Collections.Generic;

using System.Runtime.CompilerServices;

namespace VMCommonUtils
{
    public class FloatComparer : IEqualityComparer<float3>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Equals(float3 first, float3 second)
        {
            return FloatComparer.equals(first, second);            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetHashCode(float3 obj)
        {
            // Truncates the sum toward zero, so (1.2, 0.5, 0.9) sums to 2.6 and hashes to 2.
            // Points equal under Equals always share a hash.
            return (int)(obj.x + obj.y + obj.z);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool equals(float3 a, float3 b)
        {
            // Plain == with no tolerance, so NaN components never match.
            if (a.x == b.x)
                if (a.y == b.y)
                    if (a.z == b.z)
                        return true;
            return false;
        }
    }
}
