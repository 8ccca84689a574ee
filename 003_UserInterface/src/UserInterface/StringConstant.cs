/*
 * Defines compile-time string constants for an unexpected-error message, its title and a contact
 * line.
 */
namespace UserInterface
{
    /// <summary>
    /// Shared message strings
    /// </summary>
    public static class StringConstant
    {
        /// <summary>
        /// Ends with a colon, unlike the title constant below.
        /// </summary>
        public const string SIMPLE_EXCEPTION_MESSAGE = "Unexpected Error:";
        public const string SIMPLE_EXCEPTION_TITLE = "Unexpected Error";
        public const string CONTACT_MESSAGE = "Please write to contact@pdfsupport.example";
    }
}
