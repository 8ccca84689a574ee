/*
 * Mutable three-float vector that compares by reference unless FloatComparer is used.
 */
namespace VMCommonUtils
{
    public class float3
    {
        public float x, y, z;

        public float3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
}
