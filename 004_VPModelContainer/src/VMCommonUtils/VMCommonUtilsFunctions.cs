/*
 * Decides whether a conversion may go ahead, first showing the product settings dialog unless the
 * user chose not to see it.
 */
using System.Windows.Forms;

namespace VMCommonUtils
{
    public class VMCommonUtilsFunctions
    {
        public static bool showSettingDialogAtConvert()
        {
            // SETTINGS DIALOG AT CONVERT
            if (ProductSettings.CommonSettings.getSettings.CheckBoxDontShowAtConvert == false)
            {
                DialogResult settings_result;
                UserInterface.ProductSettingsDialog settingsDlg = new UserInterface.ProductSettingsDialog();
                settings_result = settingsDlg.ShowDialog();
                // Cancel or Abort stops the conversion. Any other dialog result, or a skipped
                // dialog, returns true so the conversion continues.
                if (settings_result == DialogResult.Cancel)
                {
                    return false;
                }
                if (settings_result == DialogResult.Abort)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
