// Stand-in for the start-up step that prepared the hidden-string tables before a form is built.
// With the placeholder lookups there is nothing to prepare.
namespace Core
{
    public static class Bootstrapper
    {
        public static void WarmUp()
        {
        }
    }
}
