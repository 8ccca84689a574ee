/*
 * Shows an OK/Cancel box that uses Resources.Message as both text and caption, then writes the
 * choice to a reference argument: 1 for OK, otherwise 2.
 */
namespace VWChecker
{
    using System.Windows.Forms;
    using VWChecker.Properties;


    public static class ManagedClass
    {
        public static void ShowValue(ref int value)
        {
            if (MessageBox.Show(Resources.Message, Resources.Message, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                value = 1;
            }
            else
            {
                value = 2;
            }
        }
    }
}
