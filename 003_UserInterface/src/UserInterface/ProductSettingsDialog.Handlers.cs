/*
 * Event handlers and helpers for the product settings dialog. A static routine copies a fixed set
 * of user settings into the common settings through paired getter and setter calls. The instance
 * handlers keep controls in step: track bars refresh a preview image and a text label, check boxes
 * enable or disable dependent inputs, and a key filter limits a text box to digits and one period.
 * Other handlers open a color picker, copy a file to the desktop with message-box feedback, or
 * start an external process, and a parse helper falls back to a scale of one.
 */
using VWChecker;
using ProductSettings;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace UserInterface
{
    public partial class ProductSettingsDialog : Form
    {
        #region Methods
        /// <summary>
        /// GetCommonSettings and GetUserSettings are called again for every pair rather than
        /// cached; each line reads one user value and writes it to the matching common value, so a
        /// new setting is carried over only if a pair is added here.
        /// </summary>
        internal static void CopyUserSettingsToCommonSettings()
        {
            SetCommonAccuracy(GetCommonSettings(), GetAccuracySetting(GetUserSettings()));
            SetCommonNormals(GetCommonSettings(), GetNormalsSetting(GetUserSettings()));
            SetCommonDontShowAtConvert(GetCommonSettings(), GetDontShowAtConvertSetting(GetUserSettings()));
            SetCommonYZFlip(GetCommonSettings(), GetYZFlipSetting(GetUserSettings()));
            SetCommonExportSelecterEntities(GetCommonSettings(), GetExportSelecterEntitiesSetting(GetUserSettings()));
            SetCommonSkipHiddenEntities(GetCommonSettings(), GetSkipHiddenSetting(GetUserSettings()));
            SetCommonUnit(GetCommonSettings(), GetUnitSetting(GetUserSettings()));
            SetCommonSectionBox(GetCommonSettings(), GetSectionBoxSetting(GetUserSettings()));
            SetCommonDetailing(GetCommonSettings(), GetDetailingSetting(GetUserSettings()));
            SetCommonSteadyConversionFlow(GetCommonSettings(), GetSteadyConversionFlowSetting(GetUserSettings()));
            SetCommonTexture(GetCommonSettings(), GetTextureSetting(GetUserSettings()));
            SetCommonPdfRenderType(GetCommonSettings(), GetPdfRenderTypeSetting(GetUserSettings()));
            SetCommonLod(GetCommonSettings(), GetLodSetting(GetUserSettings()));
            SetCommonPdfLightType(GetCommonSettings(), GetPdfLightTypeSetting(GetUserSettings()));
            SetCommonInclude2dViews(GetCommonSettings(), GetInclude2dViewsSetting(GetUserSettings()));
            SetCommonPdfBgColor(GetCommonSettings(), GetPdfBackgroundColorSetting(GetUserSettings()));
            SetCommonPdf2DViewQuality(GetCommonSettings(), GetPdf2DViewQualitySetting(GetUserSettings()));
            SetCommonPropertyToPdf(GetCommonSettings(), GetPropertyToPdfSetting(GetUserSettings()));
            SetCommonPropCsvExport(GetCommonSettings(), GetPropCsvExportSetting(GetUserSettings()));
            SetCommonSeparateObjs(GetCommonSettings(), GetSeparateObjsSetting(GetUserSettings()));
            SetCommonSeparateObjChunkSize(GetCommonSettings(), GetSeparateObjChunkSizeSetting(GetUserSettings()));
            SetCommonObjScaleFactor(GetCommonSettings(), GetObjScaleFactorSetting(GetUserSettings()));
            SetCommonIsGuidAsGroupName(GetCommonSettings(), GetGuidAsGroupNameSetting(GetUserSettings()));
        }

        private void OnLodTrackBarScroll(object o, EventArgs s)
        {
            UpdatePreviewImage(lodTrack.Value);
        }

        /// <summary>
        /// Maps the value in bands of three to one of four preview images and returns after the
        /// first match; for example 5 picks the 4 to 6 image, while 11 gets the default.
        /// </summary>
        private void UpdatePreviewImage(int lod)
        {
            if ((lod == 1) || (lod == 2) || (lod == 3))
            {
                SetPictureBoxImage(previewPicture, GetPreviewLod1To3());
                return;
            }
            if ((lod == 4) || (lod == 5) || (lod == 6))
            {
                SetPictureBoxImage(previewPicture, GetPreviewLod4To6());
                return;
            }
            // 7, 8 and 9 select this image. Values 10, 11 and 12, anything above 15, and zero or
            // below all fall through to the default image at the end.
            if ((lod == 7) || (lod == 8) || (lod == 9))
            {
                SetPictureBoxImage(previewPicture, GetPreviewLod7To9());
                return;
            }
            if ((lod == 13) || (lod == 14) || (lod == 15))
            {
                SetPictureBoxImage(previewPicture, GetPreviewLod13To15());
                return;
            }
            SetPictureBoxImage(previewPicture, GetPreviewDefault());
        }

        private void OnAccuracyTrackBarScroll(object o, EventArgs s)
        {
            UpdateAccuracyLabel(accuracyTrack.Value);
        }

        private void UpdateAccuracyLabel(int accuracy)
        {
            string accuracyText;
            // Values below 3 are clamped: both the track bar and the local value are forced to 3,
            // so the track bar cannot settle under 3 even if its minimum is lower.
            if (accuracy < 3)
            {
                accuracyTrack.Value = 3;
                accuracy = 3;
            }
            // The descriptive text has three bands: exactly 3, then 4 to 6, then 7 and above; for
            // example 5 selects the middle text.
            if (accuracy == 3)
            {
                accuracyText = (string)LookupResource(2770);
            }
            else if (accuracy <= 6)
            {
                accuracyText = (string)LookupResource(2736);
            }
            else
            {
                accuracyText = (string)LookupResource(2798);
            }
            // The label is built from a resource prefix, the number, a resource separator and the
            // band text.
            accuracyLabel.Text = LookupResource(2828) + accuracy.ToString() + LookupResource(2860) + accuracyText;
        }

        private void OnDialogClosing(object sender, CancelEventArgs e)
        {
            // A failure to start the process is swallowed, and the cancel flag is left untouched,
            // so the dialog still closes.
            try { System.Diagnostics.Process.Start("http://www.vendor.example"); }
            catch { }
        }

        private void OnLinkLabelClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Errors are ignored, so a failed start leaves the click with no visible effect.
            try { System.Diagnostics.Process.Start("http://www.vendor.example"); }
            catch { }
        }

        private void OnPickColorClick(object sender, EventArgs s)
        {
            // The chosen color is applied only when the dialog returns OK; cancelling leaves the
            // label unchanged.
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK)
            {
                backgroundColorLabel.BackColor = cd.Color;
            }
        }

        private void OnBackgroundColorLabelRefresh(object sender, EventArgs e)
        {
            // Matching the fore color to the back color hides any label text, so the label shows
            // only as a color swatch.
            backgroundColorLabel.ForeColor = backgroundColorLabel.BackColor;
        }

        private void OnInclude2dViewsCheckChanged(object sender, EventArgs e)
        {
            if (include2dViewsCheck.Checked)
            {
                viewQualityCombo.Enabled = true;
                viewQualityLabel.Enabled = true;
            }
            else
            {
                viewQualityCombo.Enabled = false;
                viewQualityLabel.Enabled = false;
            }
        }

        private void OnValueKeyPress(object o, KeyPressEventArgs s)
        {
            // Rejects anything that is not a control key (such as backspace), a digit or a period;
            // setting Handled keeps the character out of the text box.
            if (!Char.IsControl(s.KeyChar) && !Char.IsDigit(s.KeyChar) && (s.KeyChar != '.'))
            {
                s.Handled = true;
            }
            // A period is also rejected when the text already holds one, so at most one decimal
            // point can be typed.
            if ((s.KeyChar == '.') && ((o as System.Windows.Forms.TextBox).Text.IndexOf('.') > -1))
            {
                s.Handled = true;
            }
        }

        private void OnSeparateObjsCheckChanged(object sender, EventArgs e)
        {
            chunkSizeText.Enabled = separateObjsCheck.Checked;
        }

        private void OnSaveToDesktopClick(object sender, EventArgs e)
        {
            // sourceFile starts empty so the failure message can still show whatever path was
            // built before the error.
            string desktopFile = null;
            string sourceFile = "";
            try
            {
                // The source folder depends on the licensed application name: if the name contains
                // the resource text, the file sits beside the executing assembly; otherwise it is
                // taken from the folder one level higher.
                if (StringContains(GetApplicationName(GetLicense()), LookupResource(3006)))
                {
                    sourceFile = (string)CombinePath(GetDirectoryName(GetAssemblyLocation(GetExecutingAssembly())), LookupResource(3022));
                }
                else
                {
                    sourceFile = (string)CombinePath(GetDirectoryName(GetParentDirectory(GetAssemblyLocation(GetExecutingAssembly())).ToString()), LookupResource(3022));
                }
                // The desktop path is joined by concatenation, not combined, so any separator has
                // to come from the resource text itself.
                desktopFile = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + LookupResource(3066);
                // Passing true overwrites an existing copy on the desktop.
                File.Copy(sourceFile, desktopFile, true);
                MessageBox.Show(LookupResource(3096) + desktopFile, (string)LookupResource(3184));
            }
            catch
            {
                // Any exception, from building the path or from the copy, lands here; the
                // application name is reported before the message shows the source path.
                ReportApplicationName(GetApplicationName(GetLicense()));
                MessageBox.Show(LookupResource(3220) + sourceFile, (string)LookupResource(3362));
            }
        }

        private double ParseScale(string scaleText)
        {
            // TryParse sets scale to 0 when it fails, so the fallback has to be returned
            // explicitly; "2.5" yields 2.5, while "" or "abc" yield 1. Parsing follows the current
            // culture's number format.
            double scale = 1d;
            if (double.TryParse(scaleText, out scale))
            {
                return scale;
            }
            return 1d;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer component container is released only on an explicit dispose, and then
            // the base form frees its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
