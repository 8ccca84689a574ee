/*
 * Gives the dialog a settable settings object through its partial class.
 */
using System.Windows.Forms;

namespace UserInterface
{
    public partial class ProductSettingsDialog : Form
    {
        #region [Properties]
        /// <summary>
        /// Auto-property stays null until a caller assigns it.
        /// </summary>
        public Properties.Settings m_prodsettings { get; set; }
        #endregion
    }
}
