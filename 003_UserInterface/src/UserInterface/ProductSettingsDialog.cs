using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UserInterface
{
    public partial class ProductSettingsDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl mainTabs;
        private System.Windows.Forms.TabPage firstTabPage;
        private System.Windows.Forms.GroupBox generalGroup;
        private System.Windows.Forms.CheckBox showHintsCheck;
        private System.Windows.Forms.GroupBox autoSaveGroup;
        private System.Windows.Forms.CheckBox autoSaveCheck;
        private System.Windows.Forms.GroupBox displayGroup;
        private System.Windows.Forms.CheckBox fullScreenCheck;
        private System.Windows.Forms.ToolTip mainToolTip;
        private System.Windows.Forms.GroupBox languageGroup;
        private System.Windows.Forms.Label languageLabel;
        private System.Windows.Forms.ComboBox languageCombo;
        private System.Windows.Forms.TabPage secondTabPage;
        private System.Windows.Forms.GroupBox colorGroup;
        private System.Windows.Forms.PictureBox previewPicture;
        private System.Windows.Forms.ToolTip helpToolTip;
        private System.Windows.Forms.CheckBox enableSoundCheck;
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.GroupBox linksGroup;
        private System.Windows.Forms.LinkLabel helpLink;
        private System.Windows.Forms.GroupBox opacityGroup;
        private System.Windows.Forms.TrackBar opacityTrack;
        private System.Windows.Forms.Label opacityLabel;
        private System.Windows.Forms.GroupBox fontGroup;
        private System.Windows.Forms.Label fontLabel;
        private System.Windows.Forms.GroupBox sizeGroup;
        private System.Windows.Forms.Label sizeLabel;
        private System.Windows.Forms.Label unitsLabel;
        private System.Windows.Forms.NumericUpDown retryCount;
        private System.Windows.Forms.GroupBox modeGroup;
        private System.Windows.Forms.RadioButton modeFirstRadio;
        private System.Windows.Forms.Label modeLabel;
        private System.Windows.Forms.RadioButton modeSecondRadio;
        private System.Windows.Forms.GroupBox timeoutGroup;
        private System.Windows.Forms.CheckBox timeoutCheck;
        private System.Windows.Forms.GroupBox retryGroup;
        private System.Windows.Forms.CheckBox soundCheck;
        private System.Windows.Forms.ToolTip tipToolTip;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.GroupBox themeGroup;
        private System.Windows.Forms.CheckBox themeCheck;
        private System.Windows.Forms.TabPage thirdTabPage;
        private System.Windows.Forms.GroupBox accentGroup;
        private System.Windows.Forms.Label accentLabel;
        private System.Windows.Forms.ComboBox accentCombo;
        private System.Windows.Forms.CheckBox enableCheckBox;
        private System.Windows.Forms.GroupBox colorPickGroup;
        private System.Windows.Forms.Label colorLabel;
        private System.Windows.Forms.Button colorButton;
        private System.Windows.Forms.Label themeLabel;
        private System.Windows.Forms.GroupBox profileGroup;
        private System.Windows.Forms.Label profileLabel;
        private System.Windows.Forms.ComboBox profileCombo;
        private System.Windows.Forms.GroupBox encodingGroup;
        private System.Windows.Forms.Label encodingLabel;
        private System.Windows.Forms.ComboBox encodingCombo;
        private System.Windows.Forms.Label pathLabel;
        private System.Windows.Forms.TextBox pathText;
        private System.Windows.Forms.CheckBox autoLockCheck;
        private System.Windows.Forms.GroupBox footerGroup;
        private System.Windows.Forms.GroupBox shortcutsGroup;
        private System.Windows.Forms.CheckBox shortcutCheck;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.GroupBox notesGroup;
        private System.Windows.Forms.TextBox notesText;
        private System.Windows.Forms.Label notesLabel;
        private System.Windows.Forms.Label intervalLabel;
        private System.Windows.Forms.TrackBar intervalTrack;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.TrackBar speedTrack;
        private System.Windows.Forms.GroupBox speedGroup;
        private System.Windows.Forms.CheckBox speedCheck;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ProductSettingsDialog()
        {
            // These calls run before InitializeComponent, so they must not touch any designer
            // control. All of those are still null here.
            RunStartupSequence();
            PrepareForm(this);
            InitializeComponent();

            // This is the vertical gap in pixels between the stacked groups below.
            int margin = 10;

            // Every group is hidden first, and only the ones this dialog uses are shown again
            // below. Groups not re-shown stay hidden.
            SetControlVisible(colorGroup, false);
            SetControlVisible(fontGroup, false);
            SetControlVisible(modeGroup, false);
            SetControlVisible(languageGroup, false);
            SetControlVisible(autoSaveGroup, false);
            SetControlVisible(displayGroup, false);
            SetControlVisible(shortcutsGroup, false);
            SetControlVisible(opacityGroup, false);
            SetControlVisible(generalGroup, false);
            SetControlVisible(sizeGroup, false);
            SetControlVisible(retryGroup, false);
            SetControlVisible(footerGroup, false);
            SetControlVisible(timeoutGroup, false);
            SetControlVisible(colorGroup, false);
            SetControlVisible(themeGroup, false);
            SetControlVisible(notesGroup, false);
            SetControlVisible(speedGroup, false);

            // The tab control and form heights are fixed before positions are computed, because
            // helpLink's position depends on the tab height.
            SetControlHeight(mainTabs, 406);
            SetControlHeightAlt(this, 560);

            SetControlVisible(fontGroup, true);
            SetControlVisible(modeGroup, true);
            SetControlVisible(timeoutGroup, true);
            SetControlVisible(colorGroup, true);
            SetControlVisible(themeGroup, true);

            // The layout is a vertical chain. Each group's position is read back from the control
            // it follows, so these steps must run in this order. timeoutGroup and fontGroup both
            // take colorGroup's original spot before colorGroup is moved below fontGroup.
            SetControlLocation(timeoutGroup, new System.Drawing.Point(GetControlLocation(colorGroup).X, GetControlLocation(colorGroup).Y));

            // themeGroup sits one margin below timeoutGroup, so the two form a second stack
            // starting at the same top point as the fontGroup stack.
            SetControlLocation(themeGroup, new System.Drawing.Point(GetControlLocation(colorGroup).X, GetControlLocation(timeoutGroup).Y + GetControlHeight(timeoutGroup) + margin));

            SetControlLocation(fontGroup, new System.Drawing.Point(GetControlLocation(colorGroup).X, GetControlLocation(colorGroup).Y));

            // colorGroup moves down by fontGroup's height plus the margin. With fontGroup at Y 20
            // and 60 high, colorGroup lands at Y 90.
            SetControlLocation(colorGroup, new System.Drawing.Point(GetControlLocation(colorGroup).X, GetControlLocation(fontGroup).Y + GetControlHeight(fontGroup) + margin));

            // This reads colorGroup's new position, so it must come after colorGroup has been
            // moved. Otherwise modeGroup would overlap fontGroup.
            SetControlLocation(modeGroup, new System.Drawing.Point(GetControlLocation(colorGroup).X, GetControlLocation(colorGroup).Y + GetControlHeight(colorGroup) + margin));

            // helpLink is placed from the tab control's height (406 by this point) plus the
            // margin, not from any group. Changing the tab height moves the link.
            SetControlLocation(helpLink, new System.Drawing.Point(GetControlLocation(colorGroup).X, GetControlHeight(mainTabs) + margin));

            // linksGroup starts right where helpLink ends, with no margin between them.
            SetControlLocation(linksGroup, new System.Drawing.Point(GetControlLocation(colorGroup).X, GetControlLocation(helpLink).Y + GetControlHeight(helpLink)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveSettings(object o, System.EventArgs s)
        {
            // Each line copies one control into its matching setting. The control names do not
            // match the settings they hold, so keep this mapping in step with LoadSettings and
            // ResetDefaults.
            SetAccuracySetting(GetUserSettings(), GetTrackBarValue(intervalTrack));
            SetNormalsSetting(GetUserSettings(), GetRadioChecked(modeSecondRadio));
            SetDontShowAtConvertSetting(GetUserSettings(), GetCheckBoxChecked(enableSoundCheck));
            SetYZFlipSetting(GetUserSettings(), GetCheckBoxChecked(autoSaveCheck));
            SetUnitSetting(GetUserSettings(), GetControlText(languageCombo));
            SetSectionBoxSetting(GetUserSettings(), GetCheckBoxChecked(fullScreenCheck));
            SetSkipHiddenSetting(GetUserSettings(), GetCheckBoxChecked(shortcutCheck));
            SetDetailingSetting(GetUserSettings(), GetTrackBarValue(opacityTrack));
            SetSteadyConversionFlowSetting(GetUserSettings(), GetCheckBoxChecked(showHintsCheck));
            SetTextureSetting(GetUserSettings(), GetCheckBoxChecked(timeoutCheck));
            SetPdfRenderTypeSetting(GetUserSettings(), GetControlText(encodingCombo));
            SetLodSetting(GetUserSettings(), GetTrackBarValue(speedTrack));
            SetPdfLightTypeSetting(GetUserSettings(), GetControlText(profileCombo));
            SetInclude2dViewsSetting(GetUserSettings(), GetCheckBoxChecked(enableCheckBox));
            SetPdfBackgroundColorSetting(GetUserSettings(), GetControlBackColor(colorLabel));
            SetPdf2DViewQualitySetting(GetUserSettings(), GetControlText(accentCombo));
            SetPropertyToPdfSetting(GetUserSettings(), GetCheckBoxChecked(themeCheck));
            SetPropCsvExportSetting(GetUserSettings(), GetCheckBoxChecked(soundCheck));
            // The scale factor is stored as a parsed value from the text box, not as the raw text.
            SetObjScaleFactorSetting(GetUserSettings(), ParseScale((string)GetControlText(notesText)));
            SetSeparateObjsSetting(GetUserSettings(), GetCheckBoxChecked(autoLockCheck));
            SetGuidAsGroupNameSetting(GetUserSettings(), GetCheckBoxChecked(speedCheck));
            // The chunk size box takes the same digits-and-point text, parsed the same way.
            SetSeparateObjChunkSizeSetting(GetUserSettings(), ParseScale((string)GetControlText(pathText)));
            // Settings are persisted only after every field above has been written to the same
            // settings object.
            SaveUserSettings(GetUserSettings());
            InitializeComponent2();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadSettings(object o, System.EventArgs s)
        {
            // Normals are shown as a pair of radio buttons. Both are set from the same flag so
            // that exactly one stays checked.
            SetRadioChecked(modeSecondRadio, GetNormalsSetting(GetUserSettings()));
            SetRadioChecked(modeFirstRadio, !GetNormalsSetting(GetUserSettings()));
            SetCheckBoxChecked(enableSoundCheck, GetDontShowAtConvertSetting(GetUserSettings()));
            SetCheckBoxChecked(autoSaveCheck, GetYZFlipSetting(GetUserSettings()));
            // Combo text is set directly from the stored string. A stored value that matches no
            // list item still lands in the text.
            SetControlText(languageCombo, GetUnitSetting(GetUserSettings()));
            SetCheckBoxChecked(fullScreenCheck, GetSectionBoxSetting(GetUserSettings()));
            SetCheckBoxChecked(shortcutCheck, GetSkipHiddenSetting(GetUserSettings()));
            SetTrackBarValue(opacityTrack, GetDetailingSetting(GetUserSettings()));
            SetCheckBoxChecked(showHintsCheck, GetSteadyConversionFlowSetting(GetUserSettings()));
            SetCheckBoxChecked(timeoutCheck, GetTextureSetting(GetUserSettings()));
            SetControlText(encodingCombo, GetPdfRenderTypeSetting(GetUserSettings()));
            SetControlText(profileCombo, GetPdfLightTypeSetting(GetUserSettings()));
            SetCheckBoxChecked(enableCheckBox, GetInclude2dViewsSetting(GetUserSettings()));
            // The background color is kept as the label's back color, which SaveSettings reads
            // back.
            SetControlBackColor(colorLabel, GetPdfBackgroundColorSetting(GetUserSettings()));
            SetControlText(accentCombo, GetPdf2DViewQualitySetting(GetUserSettings()));
            SetCheckBoxChecked(themeCheck, GetPropertyToPdfSetting(GetUserSettings()));
            SetCheckBoxChecked(soundCheck, GetPropCsvExportSetting(GetUserSettings()));
            SetCheckBoxChecked(autoLockCheck, GetSeparateObjsSetting(GetUserSettings()));
            SetCheckBoxChecked(speedCheck, GetGuidAsGroupNameSetting(GetUserSettings()));
            SetControlText(pathText, GetSeparateObjChunkSizeSetting(GetUserSettings()).ToString());
            SetControlText(notesText, GetObjScaleFactorSetting(GetUserSettings()).ToString());
            SetTrackBarValue(intervalTrack, GetAccuracySetting(GetUserSettings()));
            // The label is refreshed from the value the track bar now holds, not from the stored
            // setting. It must follow the SetTrackBarValue call above it.
            UpdateSizeLabel(GetTrackBarValue(intervalTrack));
            SetTrackBarValue(speedTrack, GetLodSetting(GetUserSettings()));
            // This also reads the value back from the control after it is set, for the same
            // reason.
            UpdatePreviewImage(GetTrackBarValue(speedTrack));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnOkClicked(object o, System.EventArgs s)
        {
            CloseDialog(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ResetDefaults(object o, System.EventArgs s)
        {
            // Product default values
            SetRadioChecked(modeSecondRadio, true);
            // Reset only changes the controls. Nothing is stored until SaveSettings runs.
            SetTrackBarValue(intervalTrack, 4);
            SetCheckBoxChecked(enableSoundCheck, false);
            SetCheckBoxChecked(autoSaveCheck, false);
            // The default combo texts come from resources, so they follow the resource table
            // rather than literals here.
            SetControlText(languageCombo, LookupResource(2628));
            SetCheckBoxChecked(fullScreenCheck, false);
            SetCheckBoxChecked(shortcutCheck, false);
            SetTrackBarValue(opacityTrack, 0);
            SetCheckBoxChecked(showHintsCheck, false);
            SetNumericUpDownValue(retryCount, new decimal(25));
            SetCheckBoxChecked(timeoutCheck, true);
            SetCheckBoxChecked(soundCheck, false);
            SetControlText(encodingCombo, LookupResource(2656));
            SetCheckBoxChecked(speedCheck, false);
            SetTrackBarValue(speedTrack, 8);
            SetControlText(profileCombo, LookupResource(2670));
            SetCheckBoxChecked(enableCheckBox, false);
            // White is the default PDF background.
            SetControlBackColor(colorLabel, MakeColorFromRgb(255, 255, 255));
            SetControlText(accentCombo, LookupResource(2712));
            SetCheckBoxChecked(themeCheck, false);
            SetCheckBoxChecked(autoLockCheck, false);
            SetControlText(pathText, LookupResource(2722));
            // The default scale text also comes from resources, and SaveSettings later parses it
            // back into a number.
            SetControlText(notesText, LookupResource(2730));
        }
    }
}
