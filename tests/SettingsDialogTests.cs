/*
 * Exercises the product settings dialog and its notice window against the stored user settings.
 * Tests open the dialog modelessly, or modally when a timer from Ui answers it, and reach its
 * private controls by field name through Ui.Field. They set values, press buttons, then reload
 * Settings.Default to see what was persisted. They also check that CommonSettings mirrors the
 * saved values, including in a fresh application domain. All tests share one stored settings
 * object, so each sets up its own starting state, and the assembly attribute in Ui.cs runs them
 * one at a time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ProductSettings;
using UserInterface;
using UserInterface.Properties;
using VWChecker;
using Xunit;

namespace Tests
{
    public class SettingsDialogTests
    {
        /// <summary>
        /// The one shared settings instance; whatever a test saves persists into later tests, so
        /// each test begins with Reset or SaveOtherThanDefaults.
        /// </summary>
        static readonly Settings settings = Settings.Default;

        /// <summary>
        /// Show rather than ShowDialog returns at once, so the test keeps control; callers close it
        /// and dispose it through using.
        /// </summary>
        static ProductSettingsDialog Open()
        {
            var dialog = new ProductSettingsDialog();
            dialog.Show();
            return dialog;
        }

        /// <summary>
        /// Reads a control from a private field of the dialog, searching base classes too; a wrong
        /// name throws MissingFieldException rather than returning null.
        /// </summary>
        static T C<T>(ProductSettingsDialog dialog, string name) => Ui.Field<T>(dialog, name);

        /// <summary>
        /// Every value written here differs from what the Reset button puts into the controls
        /// (accuracy 4, LOD 8, texture on, white background), so the tests can tell stored values
        /// from reset ones.
        /// </summary>
        static void SaveOtherThanDefaults()
        {
            settings.Accuracy = 7; settings.Normals = false; settings.CheckBoxDontShowAtConvert = true; settings.Unit = "mm";
            settings.LOD = 13; settings.PDFRenderType = "Wireframe"; settings.PdfLightType = "Sun Light"; settings.Texture = false;
            settings.PdfBackGroundColor = Color.Red; settings.Include2dViews = true; settings.OBJScaleFactor = 2.5;
            settings.SeparateOBJs = true; settings.SeparateObjChunkSize = 100;
            settings.Save();
        }

        [Fact]
        public void OpensWithTheSavedSettingsInItsControls()
        {
            SaveOtherThanDefaults();
            // Reloading makes the dialog read values as they come back from storage, not just the
            // in-memory copy.
            settings.Reload();
            using (var d = Open())
            {
                Assert.Equal(7, C<TrackBar>(d, "accuracyTrack").Value);
                Assert.True(C<RadioButton>(d, "normalsOffRadio").Checked);
                Assert.False(C<RadioButton>(d, "normalsOnRadio").Checked);
                Assert.True(C<CheckBox>(d, "dontShowAtConvertCheck").Checked);
                Assert.False(C<CheckBox>(d, "textureCheck").Checked);
                Assert.Equal("mm", C<ComboBox>(d, "unitCombo").Text);
                Assert.Equal("Wireframe", C<ComboBox>(d, "renderModeCombo").Text);
                Assert.Equal("Sun Light", C<ComboBox>(d, "lightTypeCombo").Text);
                Assert.Equal(13, C<TrackBar>(d, "lodTrack").Value);
                // At LOD 13 the preview has width 5, the same picture the slider test expects at
                // level 14.
                Assert.Equal(5, C<PictureBox>(d, "previewPicture").Image.Width);
                // Colours are compared through ToArgb because Color equality also weighs whether a
                // colour is a named one, and Color.Red would not equal an unnamed red.
                Assert.Equal(Color.Red.ToArgb(), C<Label>(d, "backgroundColorLabel").BackColor.ToArgb());
                Assert.True(C<CheckBox>(d, "include2dViewsCheck").Checked);
                // The expected text follows the current culture's decimal separator, as the
                // control's text does.
                Assert.Equal(2.5.ToString(), C<TextBox>(d, "scaleFactorText").Text);
                Assert.True(C<CheckBox>(d, "separateObjsCheck").Checked);
                Assert.Equal("100", C<TextBox>(d, "chunkSizeText").Text);
                // The same wording the slider test expects when accuracy is set to 7.
                Assert.Equal("#28287#2860#2798", C<Label>(d, "accuracyLabel").Text);
                d.Close();
            }
        }

        [Fact]
        public void ANewProcessStartsWithTheStoredSettingsInForce()
        {
            SaveOtherThanDefaults();
            // A new application domain stands for a new start of the program (under the same name, so
            // Mono's settings provider finds the same stored user settings).
            AppDomain start = AppDomain.CreateDomain(AppDomain.CurrentDomain.FriendlyName, null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // The callback captures nothing, so it can run in the other domain; its statics,
                // including CommonSettings, start fresh there, so the values can only come from
                // stored settings. bool.ToString gives "True", so the result reads "True
                // Wireframe".
                start.DoCallBack(() => AppDomain.CurrentDomain.SetData("in force", CommonSettings.getSettings.CheckBoxDontShowAtConvert + " " + CommonSettings.getSettings.PdfRenderType));
                Assert.Equal("True Wireframe", start.GetData("in force"));
            }
            finally { AppDomain.Unload(start); }
        }

        [Fact]
        public void OkStoresEveryControlAndCopiesItIntoTheCommonSettings()
        {
            // Starting from Reset means each value asserted afterwards had to be written from a
            // control.
            settings.Reset();
            using (var d = Open())
            {
                C<TrackBar>(d, "accuracyTrack").Value = 5;
                C<RadioButton>(d, "normalsOffRadio").Checked = true;
                C<CheckBox>(d, "dontShowAtConvertCheck").Checked = true;
                C<CheckBox>(d, "yzFlipCheck").Checked = true;
                C<ComboBox>(d, "unitCombo").Text = "cm";
                C<CheckBox>(d, "sectionBoxCheck").Checked = true;
                C<CheckBox>(d, "skipHiddenCheck").Checked = true;
                C<TrackBar>(d, "detailingTrack").Value = 3;
                C<CheckBox>(d, "steadyConversionFlowCheck").Checked = true;
                C<CheckBox>(d, "textureCheck").Checked = false;
                C<ComboBox>(d, "renderModeCombo").Text = "Transparent";
                C<TrackBar>(d, "lodTrack").Value = 2;
                C<ComboBox>(d, "lightTypeCombo").Text = "Dark Light";
                C<CheckBox>(d, "include2dViewsCheck").Checked = true;
                // The colour is set straight on the swatch label, which shows that OK takes the
                // background colour from the label's BackColor.
                C<Label>(d, "backgroundColorLabel").BackColor = Color.Blue;
                C<ComboBox>(d, "viewQualityCombo").Text = "High";
                C<CheckBox>(d, "propertyToPdfCheck").Checked = true;
                C<CheckBox>(d, "propCsvExportCheck").Checked = true;
                C<TextBox>(d, "scaleFactorText").Text = "0.5";
                C<CheckBox>(d, "separateObjsCheck").Checked = true;
                C<CheckBox>(d, "guidAsGroupNameCheck").Checked = true;
                C<TextBox>(d, "chunkSizeText").Text = "50";
                // OK must both set DialogResult and save; the dialog is disposed when the using
                // block ends.
                C<Button>(d, "okButton").PerformClick();
                Assert.Equal(DialogResult.OK, d.DialogResult);
            }
            // Reload drops in-memory values, so the first array shows what Save actually
            // persisted.
            settings.Reload();
            // Object arrays compare element by element with Equals, so each expected value must
            // also match the type of its setting; 50.0 requires the chunk size to be a double.
            Assert.Equal(new object[] { 5, false, true, true, "cm", true, true, 3, true, false, "Transparent", 2, "Dark Light", true, Color.Blue.ToArgb(), "High", true, true, 0.5, true, true, 50.0 },
                new object[] { settings.Accuracy, settings.Normals, settings.CheckBoxDontShowAtConvert, settings.y_z_flip, settings.Unit, settings.SectionBox,
                    settings.skipHidden, settings.Detailing, settings.StadyConversionFlow, settings.Texture, settings.PDFRenderType, settings.LOD,
                    settings.PdfLightType, settings.Include2dViews, settings.PdfBackGroundColor.ToArgb(), settings.Pdf2DViewQuality,
                    settings.PropertyToPDF, settings.PropCSVExport, settings.OBJScaleFactor, settings.SeparateOBJs, settings.isGuidAsGroupName, settings.SeparateObjChunkSize });
            // The same values in the same order, now read through CommonSettings' differently
            // named members, show OK also copies them there.
            CommonSettings common = CommonSettings.getSettings;
            Assert.Equal(new object[] { 5, false, true, true, "cm", true, true, 3, true, false, "Transparent", 2, "Dark Light", true, Color.Blue.ToArgb(), "High", true, true, 0.5, true, true, 50.0 },
                new object[] { common.Accuracy, common.Normals, common.CheckBoxDontShowAtConvert, common.Y_Z_Flip, common.Unit, common.SectionBox,
                    common.SkipHiddenEntities, common.Detailing, common.StadyConversionFlow, common.Texture, common.PdfRenderType, common.lod,
                    common.PdfLightType, common.Include2dViews, common.PdfBgColor.ToArgb(), common.Pdf2DViewQuality,
                    common.PropertyToPDF, common.PropCSVExport, common.ObjScaleFactor, common.SeparateOBJs, common.IsGuidAsGroupName, common.SeparateObjChunkSize });
        }

        [Fact]
        public void CancelStoresNothingAndApplyStores()
        {
            // Saving after Reset makes 4 the stored accuracy, so the later check of 4 proves that
            // Cancel discarded the 9.
            settings.Reset();
            settings.Save();
            DialogResult result = DialogResult.None;
            // ShowDialog blocks in its modal loop; the timer in WhileOpen finds the dialog by type
            // name and presses Cancel from inside that loop, letting the call return.
            Ui.WhileOpen("ProductSettingsDialog", d =>
            {
                C<TrackBar>((ProductSettingsDialog)d, "accuracyTrack").Value = 9;
                C<Button>((ProductSettingsDialog)d, "cancelButton").PerformClick();
            }, () => result = new ProductSettingsDialog().ShowDialog());
            Assert.Equal(DialogResult.Cancel, result);
            settings.Reload();
            Assert.Equal(4, settings.Accuracy);

            using (var d = Open())
            {
                C<TrackBar>(d, "accuracyTrack").Value = 9;
                // Apply saves without closing, so the dialog is closed by hand after it.
                C<Button>(d, "applyButton").PerformClick();
                d.Close();
            }
            settings.Reload();
            Assert.Equal(9, settings.Accuracy);
        }

        [Fact]
        public void ResetPutsTheDefaultsIntoTheControlsAndStoresNothing()
        {
            SaveOtherThanDefaults();
            using (var d = Open())
            {
                // Reset only changes the controls; the stored values checked afterwards are still
                // the 7 and 13 from SaveOtherThanDefaults.
                C<Button>(d, "resetButton").PerformClick();
                Assert.Equal(4, C<TrackBar>(d, "accuracyTrack").Value);
                Assert.True(C<RadioButton>(d, "normalsOnRadio").Checked);
                Assert.False(C<CheckBox>(d, "dontShowAtConvertCheck").Checked);
                Assert.True(C<CheckBox>(d, "textureCheck").Checked);
                Assert.Equal(8, C<TrackBar>(d, "lodTrack").Value);
                Assert.Equal(25, C<NumericUpDown>(d, "retryCount").Value);
                Assert.Equal(Color.White.ToArgb(), C<Label>(d, "backgroundColorLabel").BackColor.ToArgb());
                Assert.False(C<CheckBox>(d, "include2dViewsCheck").Checked);
                Assert.Equal("#2656", C<ComboBox>(d, "renderModeCombo").Text);
                Assert.Equal("#2730", C<TextBox>(d, "scaleFactorText").Text);
                d.Close();
            }
            settings.Reload();
            Assert.Equal(7, settings.Accuracy);
            Assert.Equal(13, settings.LOD);
        }

        [Fact]
        public void TheSlidersPickTheAccuracyWordingAndThePreviewPicture()
        {
            using (var d = Open())
            {
                TrackBar accuracy = C<TrackBar>(d, "accuracyTrack");
                Label label = C<Label>(d, "accuracyLabel");
                accuracy.Value = 3;
                Assert.Equal("#28283#2860#2770", label.Text);
                accuracy.Value = 6;
                Assert.Equal("#28286#2860#2736", label.Text);
                accuracy.Value = 7;
                Assert.Equal("#28287#2860#2798", label.Text);
                // Setting 1 is expected to read back as 3, so the dialog keeps accuracy from
                // staying below 3 and shows the matching wording.
                accuracy.Value = 1;
                Assert.Equal(3, accuracy.Value);
                Assert.Equal("#28283#2860#2770", label.Text);

                TrackBar lod = C<TrackBar>(d, "lodTrack");
                PictureBox preview = C<PictureBox>(d, "previewPicture");
                // Each pair is a LOD level and the width of the preview image expected for it; the
                // levels are not in order, so each picture must follow the current value and not
                // the direction of change.
                foreach (var (level, picture) in new[] { (2, 6), (5, 3), (7, 2), (14, 5), (10, 4) })
                {
                    lod.Value = level;
                    Assert.Equal(picture, preview.Image.Width);
                }
                d.Close();
            }
        }

        [Fact]
        public void TheChosenBackgroundColourShowsOnTheSwatchAndIsSaved()
        {
            using (var d = Open())
            {
                // The colour chooser runs modally from the button's OnClick; its window is found
                // by the type name DialogForm, its owner field leads back to the ColorDialog, and
                // that dialog's okButton confirms the colour.
                Ui.WhileOpen("DialogForm", form =>
                {
                    var colorDialog = Ui.Field<ColorDialog>(form, "owner");
                    colorDialog.Color = Color.FromArgb(10, 20, 30);
                    Ui.Field<Button>(colorDialog, "okButton").PerformClick();
                }, () => Ui.Raise(C<Button>(d, "backgroundColorButton"), "OnClick", EventArgs.Empty));
                Label swatch = C<Label>(d, "backgroundColorLabel");
                Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), swatch.BackColor.ToArgb());
                // The swatch's text colour is set to match its background, so it shows only the
                // colour.
                Assert.Equal(swatch.BackColor, swatch.ForeColor);
                C<Button>(d, "okButton").PerformClick();
            }
            settings.Reload();
            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), settings.PdfBackGroundColor.ToArgb());
        }

        [Fact]
        public void ChecksEnableTheirFieldsAndTheScaleBoxTakesDigitsAndOnePoint()
        {
            settings.Reset();
            using (var d = Open())
            {
                CheckBox include2d = C<CheckBox>(d, "include2dViewsCheck");
                ComboBox quality = C<ComboBox>(d, "viewQualityCombo");
                // After Reset the 2D-views box is unchecked, so the quality list starts disabled
                // and follows the box both ways.
                Assert.False(quality.Enabled);
                include2d.Checked = true;
                Assert.True(quality.Enabled);
                include2d.Checked = false;
                Assert.False(quality.Enabled);
                C<CheckBox>(d, "separateObjsCheck").Checked = true;
                Assert.True(C<TextBox>(d, "chunkSizeText").Enabled);

                TextBox scale = C<TextBox>(d, "scaleFactorText");
                scale.Text = "1";
                // Handled set to true means the box swallowed the key; digits, one point and
                // backspace pass, and letters do not.
                Func<char, bool> refused = key =>
                {
                    var e = new KeyPressEventArgs(key);
                    Ui.Raise(scale, "OnKeyPress", e);
                    return e.Handled;
                };
                Assert.False(refused('5'));
                Assert.False(refused('.'));
                Assert.False(refused('\b'));
                Assert.True(refused('a'));
                scale.Text = "1.5";
                // A second point is refused once the text already holds one.
                Assert.True(refused('.'));

                // Text set directly bypasses the key filter; saving "abc" is expected to leave a
                // stored factor of 1 rather than fail.
                scale.Text = "abc";
                C<Button>(d, "applyButton").PerformClick();
                d.Close();
            }
            settings.Reload();
            Assert.Equal(1, settings.OBJScaleFactor);
        }

        [Fact]
        public void TheHelpButtonReportsThatTheGuideCannotBeCopied()
        {
            VWLicense.License("Revit", "_3DPDF_Converter");
            using (var d = Open())
            {
                // The help handler is raised directly, and each message box it opens is answered
                // OK and recorded as its text and caption.
                var boxes = Ui.AnswerMessageBoxes(DialogResult.OK, () => Ui.Raise(d, "OnHelpButtonClicked", new CancelEventArgs()));
                // The expected path is taken from the folder two levels above the dialog's
                // assembly.
                string guide = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(typeof(ProductSettingsDialog).Assembly.Location)), "#3022");
                Assert.Equal(new[] { "#3220" + guide + " | #3362" }, boxes);
                // The handler is expected not to leave a copy on the desktop.
                Assert.False(File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "#3066"));
                d.Close();
            }
        }

        [Fact]
        public void TheNoticeShowsItsPictureAndMessageAndClosesWithItsButton()
        {
            var notice = new PartialFileSaved();
            notice.Show();
            Assert.Equal(7, Ui.Field<PictureBox>(notice, "pictureBox").Image.Width);
            Assert.Equal("#2294", Ui.Field<RichTextBox>(notice, "messageTextBox").Text);
            Ui.Field<Button>(notice, "closeButton").PerformClick();
            // Closing a form shown modelessly disposes it, so the close button must close the
            // notice and not just hide it.
            Assert.True(notice.IsDisposed);
        }
    }
}
