// Stand-in for the hidden-string table that the PDF writer reads. The table itself is not part of
// this source and is not rebuilt: every lookup returns a placeholder that names its index.
namespace cqbk1w2lmcW8OxpQTq
{
    public static class StringLookup
    {
        public static string M1tJc6U8B(int index)
        {
            return "#" + index;
        }
    }
}
