// Stand-in for the hidden-resource table that the forms read. The table itself is not part of this
// source and is not rebuilt: every lookup returns a placeholder that names its index.
namespace iYtjGO9ejOVifA9VOL
{
    public static class ResourceLookup
    {
        public static object o694R2GRVR(int index)
        {
            return "#" + index;
        }
    }
}
