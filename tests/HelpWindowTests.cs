/*
 * Opens the help window after clearing the stored licence state and checks that it reports a fresh
 * trial with fifteen days left.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class HelpWindowTests
    {
        [Fact]
        public void OnAFreshLicenceTheWindowShowsTheTrialsFifteenDays()
        {
            // The false argument lets the delete pass when the key is already absent.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\VWChecker", false);
            using (var help = new UserInterface.Help(false))
            {
                help.Show();
                Assert.True(help.Visible);
                Assert.Equal("Licence: Trial", help.Controls["licenseLabel"].Text);
                Assert.Equal("Days left: 15", help.Controls["daysLabel"].Text);
                help.Close();
            }
        }
    }
}
