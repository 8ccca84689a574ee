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
            // Sum truncated toward zero, so (0.4,0.3,0.2) and (0,0,0) both hash to 0; equal points
            // always share a hash.
            return (int)(obj.x + obj.y + obj.z);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool equals(object a, object b)
        {
            if (((float3)a).x == ((float3)b).x)
                if (((float3)a).y == ((float3)b).y)
                    if (((float3)a).z == ((float3)b).z)
                        return true;
            return false;
        }
    }
}
