/*
 * Checks the licence object against the current user's registry: a first check starts a trial, and
 * backdated trial records drive the day count, the boxes shown and refusal. Activation, the online
 * check, the registry name map and the nested cipher are checked on their own.
 * Ui.AnswerMessageBoxes answers every box and returns each one as its text and caption joined by a
 * bar. All tests share one licence object and one registry, so each trial test first writes the
 * record it needs.
 */
using System;
using System.Windows.Forms;
using CommonFiles;
using iYMyUKShx3p2UdaFdR;
using Microsoft.Win32;
using VMCommon;
using VWChecker;
using Xunit;

namespace Tests
{
    public class LicenseTests
    {
        static VWLicense license = VWLicense.License("Revit", "_3DPDF_Converter");

        // The trial record's registry name, as IsLicense derives it (through the hidden-string stand-in).
        static string TrialName => productNameForReg.getstring("Revit#1686_3DPDF_Converter");

        /// <summary>
        /// Writes a trial record that began the given number of days ago: the start time and the
        /// trial length of 15 are joined by a dollar sign and enciphered with that sign as
        /// separator.
        /// </summary>
        static void StartTrialDaysAgo(int days)
        {
            new LicenseStorage().cVAD6XIcU(TrialName, VMStringCipher.Encrypt(DateTime.Now.AddDays(-days).ToString() + "$15", "$"));
        }

        [Fact]
        public void FirstCheckStartsAFifteenDayTrial()
        {
            // With no record at all, the check itself must create the trial record, which is read
            // back at the end.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\VWChecker", false);
            bool passed = false;
            var boxes = Ui.AnswerMessageBoxes(DialogResult.No, () => passed = license.checkProductLicense());
            Assert.True(passed);
            Assert.Empty(boxes);
            Assert.Equal(VWLicense.licenseType.Trial, license.LicenseType);
            Assert.Equal(15, license.No_of_days_left);
            Assert.NotNull(new LicenseStorage().iQBCMXigN(TrialName));
        }
    
        [Fact]
        public void LaterChecksCountDownWarnFromThreeDaysAndRefuseOnceExpired()
        {
            // Five days into the fifteen-day trial leaves 15 - 5 = 10 days and shows nothing.
            // Twelve days leaves 3, which shows a licence box and the purchase question yet still
            // passes. At fifteen days none remain and the check fails.
            StartTrialDaysAgo(5);
            bool passed = false;
            Assert.Empty(Ui.AnswerMessageBoxes(DialogResult.No, () => passed = license.checkProductLicense()));
            Assert.True(passed);
            Assert.Equal(10, license.No_of_days_left);

            StartTrialDaysAgo(12);
            var boxes = Ui.AnswerMessageBoxes(DialogResult.No, () => passed = license.checkProductLicense());
            Assert.True(passed);
            Assert.Equal(3, license.No_of_days_left);
            Assert.Equal(new[] { "#2136 | License error", "#3202 | Do you want to purchase this product?." }, boxes);

            StartTrialDaysAgo(15);
            boxes = Ui.AnswerMessageBoxes(DialogResult.No, () => passed = license.checkProductLicense());
            Assert.False(passed);
            Assert.Equal(0, license.No_of_days_left);
            Assert.Equal(new[] { "Sorry, Trial period for VW Checker has expired | License error", "#3202 | Do you want to purchase this product?." }, boxes);
        }

        [Fact]
        public void ActivationIsRefusedAndTheOnlineCheckPassesWithoutTheServer()
        {
            Assert.False(license.ActivateLicense("any key"));
            // A refused activation leaves no key record for the product.
            Assert.Null(new LicenseStorage().Dpv4edK06("Revit#1686_3DPDF_Converter"));
            Assert.True(license.VerifyOnline());
        }

        [Fact]
        public void ShowValueGivesOneForOkAndTwoOtherwise()
        {
            int value = 0;
            // ShowValue asks once and reports the answer through the ref argument: OK gives 1 and
            // Cancel gives 2.
            Assert.Equal(new[] { "Do you want to continue? | Do you want to continue?" }, Ui.AnswerMessageBoxes(DialogResult.OK, () => ManagedClass.ShowValue(ref value)));
            Assert.Equal(1, value);
            Ui.AnswerMessageBoxes(DialogResult.Cancel, () => ManagedClass.ShowValue(ref value));
            Assert.Equal(2, value);
        }

        [Fact]
        public void ProductNamesMapForTheRegistryAndUnknownOnesGiveEmpty()
        {
            Assert.Equal("OBJ_Converter_for_Navisworks_API_2019", productNameForReg.getstring("OBJ_Converter_for_Navisworks_2019"));
            Assert.Equal("", productNameForReg.getstring("Revit_3DPDF_Converter"));
            Assert.Equal("", productNameForReg.getstring(null));
        }

        [Fact]
        public void EncipheredFieldsSplitBackAlsoWhenAFieldIsEncipheredText()
        {
            // The inner ciphertext must not contain the outer separator, or the outer split would
            // give more than two fields.
            string inner = VMStringCipher.Encrypt("machine|adapter|key", "|");
            string outer = VMStringCipher.Encrypt(inner + "#4476" + "Revit|_3DPDF_Converter|Full", "#4476");
            string[] fields = VMStringCipher.Decrypt(outer, "#4476").Split(new[] { "#4476" }, StringSplitOptions.None);
            Assert.Equal(2, fields.Length);
            Assert.Equal(new[] { "machine", "adapter", "key" }, VMStringCipher.Decrypt(fields[0], "|").Split('|'));
            Assert.Equal("Revit|_3DPDF_Converter|Full", fields[1]);
        }
    }
}
