/*
 * Settings dialog that moves a set of product export options between the user settings object and
 * its controls, and lays out its visible groups in code. The constructor builds the designer
 * controls, hides every option group, shows five of them again and stacks them vertically with a
 * 10-pixel gap, reading each position from the control above. LoadSettings fills each control from
 * GetUserSettings(). SaveSettings writes the same controls back, persists the settings and then
 * copies them to the common settings. ResetDefaults only rewrites the controls, so its defaults
 * take effect only once SaveSettings runs. Controls inside hidden groups still take part in
 * loading and saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UserInterface
{
    public partial class ProductSettingsDialog : Form
    {
        /// <summary>
        /// Designer component container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl mainTabs;
        private System.Windows.Forms.TabPage modelTabPage;
        private System.Windows.Forms.GroupBox conversionGroup;
        private System.Windows.Forms.CheckBox steadyConversionFlowCheck;
        private System.Windows.Forms.GroupBox axesGroup;
        private System.Windows.Forms.CheckBox yzFlipCheck;
        private System.Windows.Forms.GroupBox sectionBoxGroup;
        private System.Windows.Forms.CheckBox sectionBoxCheck;
        private System.Windows.Forms.ToolTip mainToolTip;
        private System.Windows.Forms.GroupBox unitGroup;
        private System.Windows.Forms.Label unitLabel;
        private System.Windows.Forms.ComboBox unitCombo;
        private System.Windows.Forms.TabPage contentsTabPage;
        private System.Windows.Forms.GroupBox lodGroup;
        private System.Windows.Forms.PictureBox previewPicture;
        private System.Windows.Forms.ToolTip helpToolTip;
        private System.Windows.Forms.CheckBox dontShowAtConvertCheck;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.GroupBox buttonsGroup;
        private System.Windows.Forms.LinkLabel websiteLink;
        private System.Windows.Forms.GroupBox detailingGroup;
        private System.Windows.Forms.TrackBar detailingTrack;
        private System.Windows.Forms.Label detailingLabel;
        private System.Windows.Forms.GroupBox accuracyGroup;
        private System.Windows.Forms.Label coarseLabel;
        private System.Windows.Forms.GroupBox retriesGroup;
        private System.Windows.Forms.Label retryLabel;
        private System.Windows.Forms.Label timesLabel;
        private System.Windows.Forms.NumericUpDown retryCount;
        private System.Windows.Forms.GroupBox normalsGroup;
        /// <summary>
        /// Only normalsOnRadio is read when saving; this button is set on load as the opposite of
        /// the normals setting.
        /// </summary>
        private System.Windows.Forms.RadioButton normalsOffRadio;
        private System.Windows.Forms.Label normalsLabel;
        private System.Windows.Forms.RadioButton normalsOnRadio;
        private System.Windows.Forms.GroupBox texturesGroup;
        private System.Windows.Forms.CheckBox textureCheck;
        private System.Windows.Forms.GroupBox csvGroup;
        private System.Windows.Forms.CheckBox propCsvExportCheck;
        private System.Windows.Forms.ToolTip tipToolTip;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.GroupBox propertiesGroup;
        private System.Windows.Forms.CheckBox propertyToPdfCheck;
        private System.Windows.Forms.TabPage pdfTabPage;
        private System.Windows.Forms.GroupBox views2dGroup;
        private System.Windows.Forms.Label viewQualityLabel;
        private System.Windows.Forms.ComboBox viewQualityCombo;
        private System.Windows.Forms.CheckBox include2dViewsCheck;
        private System.Windows.Forms.GroupBox backgroundColorGroup;
        /// <summary>
        /// The BackColor of this label holds the chosen PDF background colour. Load, save and reset
        /// all read or write it there, not a separate field.
        /// </summary>
        private System.Windows.Forms.Label backgroundColorLabel;
        private System.Windows.Forms.Button backgroundColorButton;
        private System.Windows.Forms.Label propertiesLabel;
        private System.Windows.Forms.GroupBox lightingGroup;
        private System.Windows.Forms.Label lightTypeLabel;
        private System.Windows.Forms.ComboBox lightTypeCombo;
        private System.Windows.Forms.GroupBox renderModeGroup;
        private System.Windows.Forms.Label renderModeLabel;
        private System.Windows.Forms.ComboBox renderModeCombo;
        private System.Windows.Forms.Label chunkSizeLabel;
        /// <summary>
        /// Holds the chunk size as text. It is filled with the setting's ToString() on load and
        /// parsed by ParseScale on save.
        /// </summary>
        private System.Windows.Forms.TextBox chunkSizeText;
        private System.Windows.Forms.CheckBox separateObjsCheck;
        private System.Windows.Forms.GroupBox separateObjsGroup;
        private System.Windows.Forms.GroupBox hiddenEntitiesGroup;
        private System.Windows.Forms.CheckBox skipHiddenCheck;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.GroupBox objScaleGroup;
        /// <summary>
        /// Holds the OBJ scale factor as text and takes the same ToString / ParseScale round trip
        /// as chunkSizeText.
        /// </summary>
        private System.Windows.Forms.TextBox scaleFactorText;
        private System.Windows.Forms.Label scaleFactorLabel;
        private System.Windows.Forms.Label fineLabel;
        /// <summary>
        /// Saved as the accuracy setting. On load its value is also passed to UpdateAccuracyLabel.
        /// </summary>
        private System.Windows.Forms.TrackBar accuracyTrack;
        private System.Windows.Forms.Label accuracyLabel;
        /// <summary>
        /// Saved as the LOD setting. On load its value is also passed to UpdatePreviewImage.
        /// </summary>
        private System.Windows.Forms.TrackBar lodTrack;
        private System.Windows.Forms.GroupBox groupNamesGroup;
        private System.Windows.Forms.CheckBox guidAsGroupNameCheck;

        /// <summary>
        /// Builds the form, then overrides the designer layout. All code after InitializeComponent
        /// touches designer controls, which exist only once InitializeComponent has run, so the
        /// hide, show and move steps must stay after that call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ProductSettingsDialog()
        {
            RunStartupSequence();
            PrepareForm(this);
            InitializeComponent();

            // Vertical gap in pixels between stacked groups. It is also the offset of websiteLink
            // below the tab control: 406 + 10 puts the link at Y 416.
            int margin = 10;

            // Every group is hidden first, and the second list below decides which ones show. Of
            // the sixteen distinct groups, eleven stay hidden.
            SetControlVisible(lodGroup, false);
            SetControlVisible(accuracyGroup, false);
            SetControlVisible(normalsGroup, false);
            SetControlVisible(unitGroup, false);
            SetControlVisible(axesGroup, false);
            SetControlVisible(sectionBoxGroup, false);
            SetControlVisible(hiddenEntitiesGroup, false);
            SetControlVisible(detailingGroup, false);
            SetControlVisible(conversionGroup, false);
            SetControlVisible(retriesGroup, false);
            SetControlVisible(csvGroup, false);
            SetControlVisible(separateObjsGroup, false);
            SetControlVisible(texturesGroup, false);
            SetControlVisible(lodGroup, false);
            SetControlVisible(propertiesGroup, false);
            SetControlVisible(objScaleGroup, false);
            SetControlVisible(groupNamesGroup, false);

            // The tab control and form heights are fixed before positions are computed, because
            // websiteLink's position depends on the tab height.
            SetControlHeight(mainTabs, 406);
            // The form itself is set to 560 high, below the 406-high tab control and the link and
            // buttons placed under it.
            SetControlHeightAlt(this, 560);

            // These five are the only option groups left visible. Only their positions are
            // recomputed below, so the hidden groups keep their designer positions.
            SetControlVisible(accuracyGroup, true);
            SetControlVisible(normalsGroup, true);
            SetControlVisible(texturesGroup, true);
            SetControlVisible(lodGroup, true);
            SetControlVisible(propertiesGroup, true);

            // The layout is a vertical chain. Each group's position is read back from the control
            // it follows, so these steps must run in this order. texturesGroup and accuracyGroup both
            // take lodGroup's original spot before lodGroup is moved below accuracyGroup.
            SetControlLocation(texturesGroup, new System.Drawing.Point(GetControlLocation(lodGroup).X, GetControlLocation(lodGroup).Y));

            // propertiesGroup sits one margin below texturesGroup, so the two form a second stack
            // starting at the same top point as the accuracyGroup stack.
            SetControlLocation(propertiesGroup, new System.Drawing.Point(GetControlLocation(lodGroup).X, GetControlLocation(texturesGroup).Y + GetControlHeight(texturesGroup) + margin));

            SetControlLocation(accuracyGroup, new System.Drawing.Point(GetControlLocation(lodGroup).X, GetControlLocation(lodGroup).Y));

            // lodGroup moves down by accuracyGroup's height plus the margin. With accuracyGroup at Y 20
            // and 60 high, lodGroup lands at Y 90.
            SetControlLocation(lodGroup, new System.Drawing.Point(GetControlLocation(lodGroup).X, GetControlLocation(accuracyGroup).Y + GetControlHeight(accuracyGroup) + margin));

            // This reads lodGroup's new position, so it must come after lodGroup has been
            // moved. Otherwise normalsGroup would overlap accuracyGroup.
            SetControlLocation(normalsGroup, new System.Drawing.Point(GetControlLocation(lodGroup).X, GetControlLocation(lodGroup).Y + GetControlHeight(lodGroup) + margin));

            // websiteLink is placed from the tab control's height (406 by this point) plus the
            // margin, not from any group. Changing the tab height moves the link.
            SetControlLocation(websiteLink, new System.Drawing.Point(GetControlLocation(lodGroup).X, GetControlHeight(mainTabs) + margin));

            // buttonsGroup starts right where websiteLink ends, with no margin between them.
            SetControlLocation(buttonsGroup, new System.Drawing.Point(GetControlLocation(lodGroup).X, GetControlLocation(websiteLink).Y + GetControlHeight(websiteLink)));
        }

        /// <summary>
        /// Copies every option control into the object returned by GetUserSettings(), calling it
        /// again for each setter. Check boxes give booleans, track bars give integers, combo boxes
        /// give their text, and the background colour comes from a label's BackColor. The normals
        /// setting is true exactly when normalsOnRadio is checked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveSettings(object o, System.EventArgs s)
        {
            SetAccuracySetting(GetUserSettings(), GetTrackBarValue(accuracyTrack));
            SetNormalsSetting(GetUserSettings(), GetRadioChecked(normalsOnRadio));
            SetDontShowAtConvertSetting(GetUserSettings(), GetCheckBoxChecked(dontShowAtConvertCheck));
            SetYZFlipSetting(GetUserSettings(), GetCheckBoxChecked(yzFlipCheck));
            SetUnitSetting(GetUserSettings(), GetControlText(unitCombo));
            SetSectionBoxSetting(GetUserSettings(), GetCheckBoxChecked(sectionBoxCheck));
            SetSkipHiddenSetting(GetUserSettings(), GetCheckBoxChecked(skipHiddenCheck));
            SetDetailingSetting(GetUserSettings(), GetTrackBarValue(detailingTrack));
            SetSteadyConversionFlowSetting(GetUserSettings(), GetCheckBoxChecked(steadyConversionFlowCheck));
            SetTextureSetting(GetUserSettings(), GetCheckBoxChecked(textureCheck));
            SetPdfRenderTypeSetting(GetUserSettings(), GetControlText(renderModeCombo));
            SetLodSetting(GetUserSettings(), GetTrackBarValue(lodTrack));
            SetPdfLightTypeSetting(GetUserSettings(), GetControlText(lightTypeCombo));
            SetInclude2dViewsSetting(GetUserSettings(), GetCheckBoxChecked(include2dViewsCheck));
            SetPdfBackgroundColorSetting(GetUserSettings(), GetControlBackColor(backgroundColorLabel));
            SetPdf2DViewQualitySetting(GetUserSettings(), GetControlText(viewQualityCombo));
            SetPropertyToPdfSetting(GetUserSettings(), GetCheckBoxChecked(propertyToPdfCheck));
            SetPropCsvExportSetting(GetUserSettings(), GetCheckBoxChecked(propCsvExportCheck));
            // The scale factor text is converted by ParseScale before it is stored. LoadSettings
            // writes the value back with ToString.
            SetObjScaleFactorSetting(GetUserSettings(), ParseScale((string)GetControlText(scaleFactorText)));
            SetSeparateObjsSetting(GetUserSettings(), GetCheckBoxChecked(separateObjsCheck));
            SetGuidAsGroupNameSetting(GetUserSettings(), GetCheckBoxChecked(guidAsGroupNameCheck));
            // The chunk size box takes the same digits-and-point text, parsed the same way.
            SetSeparateObjChunkSizeSetting(GetUserSettings(), ParseScale((string)GetControlText(chunkSizeText)));
            // Persisting happens only after all 22 setters have run, so a partial set of values is
            // never saved.
            SaveUserSettings(GetUserSettings());
            // The copy runs after the save, so the common settings receive the values that were
            // just persisted.
            CopyUserSettingsToCommonSettings();
        }

        /// <summary>
        /// Mirror of SaveSettings. Each control is set from the matching user setting, including
        /// controls in the groups the constructor leaves hidden.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadSettings(object o, System.EventArgs s)
        {
            // Both radio buttons are driven from the one normals flag, so exactly one of them ends
            // up checked: on when the flag is true, off when it is false.
            SetRadioChecked(normalsOnRadio, GetNormalsSetting(GetUserSettings()));
            SetRadioChecked(normalsOffRadio, !GetNormalsSetting(GetUserSettings()));
            SetCheckBoxChecked(dontShowAtConvertCheck, GetDontShowAtConvertSetting(GetUserSettings()));
            SetCheckBoxChecked(yzFlipCheck, GetYZFlipSetting(GetUserSettings()));
            SetControlText(unitCombo, GetUnitSetting(GetUserSettings()));
            SetCheckBoxChecked(sectionBoxCheck, GetSectionBoxSetting(GetUserSettings()));
            SetCheckBoxChecked(skipHiddenCheck, GetSkipHiddenSetting(GetUserSettings()));
            SetTrackBarValue(detailingTrack, GetDetailingSetting(GetUserSettings()));
            SetCheckBoxChecked(steadyConversionFlowCheck, GetSteadyConversionFlowSetting(GetUserSettings()));
            SetCheckBoxChecked(textureCheck, GetTextureSetting(GetUserSettings()));
            SetControlText(renderModeCombo, GetPdfRenderTypeSetting(GetUserSettings()));
            SetControlText(lightTypeCombo, GetPdfLightTypeSetting(GetUserSettings()));
            SetCheckBoxChecked(include2dViewsCheck, GetInclude2dViewsSetting(GetUserSettings()));
            SetControlBackColor(backgroundColorLabel, GetPdfBackgroundColorSetting(GetUserSettings()));
            SetControlText(viewQualityCombo, GetPdf2DViewQualitySetting(GetUserSettings()));
            SetCheckBoxChecked(propertyToPdfCheck, GetPropertyToPdfSetting(GetUserSettings()));
            SetCheckBoxChecked(propCsvExportCheck, GetPropCsvExportSetting(GetUserSettings()));
            SetCheckBoxChecked(separateObjsCheck, GetSeparateObjsSetting(GetUserSettings()));
            SetCheckBoxChecked(guidAsGroupNameCheck, GetGuidAsGroupNameSetting(GetUserSettings()));
            // Numeric settings are shown as text here and are parsed again by ParseScale when the
            // dialog saves.
            SetControlText(chunkSizeText, GetSeparateObjChunkSizeSetting(GetUserSettings()).ToString());
            SetControlText(scaleFactorText, GetObjScaleFactorSetting(GetUserSettings()).ToString());
            SetTrackBarValue(accuracyTrack, GetAccuracySetting(GetUserSettings()));
            // The label is updated from the value read back from the track bar, not from the
            // setting, so the label follows whatever value the control now holds.
            UpdateAccuracyLabel(GetTrackBarValue(accuracyTrack));
            SetTrackBarValue(lodTrack, GetLodSetting(GetUserSettings()));
            // As with accuracy, the preview is driven by the LOD value read back from lodTrack
            // after it has been set.
            UpdatePreviewImage(GetTrackBarValue(lodTrack));
        }

        /// <summary>
        /// Closes the dialog only. This handler does not call SaveSettings itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnOkClicked(object o, System.EventArgs s)
        {
            CloseDialog(this);
        }

        /// <summary>
        /// Restores default values in the controls only. The user settings object is not touched,
        /// so nothing is stored until SaveSettings runs. The text defaults come from LookupResource
        /// by numeric ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ResetDefaults(object o, System.EventArgs s)
        {
            // Product default values
            SetRadioChecked(normalsOnRadio, true);
            // Default numeric positions set here are accuracy 4, LOD 8 and detailing 0.
            SetTrackBarValue(accuracyTrack, 4);
            SetCheckBoxChecked(dontShowAtConvertCheck, false);
            SetCheckBoxChecked(yzFlipCheck, false);
            SetControlText(unitCombo, LookupResource(2628));
            SetCheckBoxChecked(sectionBoxCheck, false);
            SetCheckBoxChecked(skipHiddenCheck, false);
            SetTrackBarValue(detailingTrack, 0);
            SetCheckBoxChecked(steadyConversionFlowCheck, false);
            // The retry counter is given its default here; neither LoadSettings nor SaveSettings
            // reads or writes it.
            SetNumericUpDownValue(retryCount, new decimal(25));
            SetCheckBoxChecked(textureCheck, true);
            SetCheckBoxChecked(propCsvExportCheck, false);
            SetControlText(renderModeCombo, LookupResource(2656));
            SetCheckBoxChecked(guidAsGroupNameCheck, false);
            SetTrackBarValue(lodTrack, 8);
            SetControlText(lightTypeCombo, LookupResource(2670));
            SetCheckBoxChecked(include2dViewsCheck, false);
            // The default background is white, stored on the label's BackColor, which SaveSettings
            // reads as the PDF background colour.
            SetControlBackColor(backgroundColorLabel, MakeColorFromRgb(255, 255, 255));
            SetControlText(viewQualityCombo, LookupResource(2712));
            SetCheckBoxChecked(propertyToPdfCheck, false);
            SetCheckBoxChecked(separateObjsCheck, false);
            // Chunk size and scale factor defaults are written as resource text. SaveSettings
            // later parses that text with ParseScale.
            SetControlText(chunkSizeText, LookupResource(2722));
            SetControlText(scaleFactorText, LookupResource(2730));
        }
    }
}
