// Stand-in for the hidden-string table that VWLicense reads. The table itself is not part of this
// source and is not rebuilt: every lookup returns a placeholder that names its index.
namespace zsDUNyATHeAUcpLInj
{
    public static class StringTable
    {
        public static object kVaibuicPV(int index)
        {
            return "#" + index;
        }
    }
}
