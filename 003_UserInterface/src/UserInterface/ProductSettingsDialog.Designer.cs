using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UserInterface
{
    public partial class ProductSettingsDialog : Form
    {
        /// <summary>
        /// Builds every declared control. The constructor then hides the groups this dialog does not
        /// use and stacks the others; the PDF groups on the third page are always shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(GetTypeFromHandle(typeof(ProductSettingsDialog).TypeHandle));
            this.mainTabs = new TabControl();
            this.modelTabPage = new TabPage();
            this.contentsTabPage = new TabPage();
            this.pdfTabPage = new TabPage();
            this.conversionGroup = new GroupBox();
            this.steadyConversionFlowCheck = new CheckBox();
            this.axesGroup = new GroupBox();
            this.yzFlipCheck = new CheckBox();
            this.sectionBoxGroup = new GroupBox();
            this.sectionBoxCheck = new CheckBox();
            this.unitGroup = new GroupBox();
            this.unitLabel = new Label();
            this.unitCombo = new ComboBox();
            this.lodGroup = new GroupBox();
            this.lodTrack = new TrackBar();
            this.previewPicture = new PictureBox();
            this.dontShowAtConvertCheck = new CheckBox();
            this.buttonsGroup = new GroupBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.applyButton = new Button();
            this.resetButton = new Button();
            this.websiteLink = new LinkLabel();
            this.detailingGroup = new GroupBox();
            this.detailingTrack = new TrackBar();
            this.detailingLabel = new Label();
            this.accuracyGroup = new GroupBox();
            this.coarseLabel = new Label();
            this.accuracyTrack = new TrackBar();
            this.fineLabel = new Label();
            this.accuracyLabel = new Label();
            this.retriesGroup = new GroupBox();
            this.retryLabel = new Label();
            this.retryCount = new NumericUpDown();
            this.timesLabel = new Label();
            this.normalsGroup = new GroupBox();
            this.normalsLabel = new Label();
            this.normalsOffRadio = new RadioButton();
            this.normalsOnRadio = new RadioButton();
            this.texturesGroup = new GroupBox();
            this.textureCheck = new CheckBox();
            this.csvGroup = new GroupBox();
            this.propCsvExportCheck = new CheckBox();
            this.propertiesGroup = new GroupBox();
            this.propertyToPdfCheck = new CheckBox();
            this.propertiesLabel = new Label();
            this.separateObjsGroup = new GroupBox();
            this.separateObjsCheck = new CheckBox();
            this.chunkSizeLabel = new Label();
            this.chunkSizeText = new TextBox();
            this.hiddenEntitiesGroup = new GroupBox();
            this.skipHiddenCheck = new CheckBox();
            this.objScaleGroup = new GroupBox();
            this.scaleFactorLabel = new Label();
            this.scaleFactorText = new TextBox();
            this.groupNamesGroup = new GroupBox();
            this.guidAsGroupNameCheck = new CheckBox();
            this.lightingGroup = new GroupBox();
            this.lightTypeLabel = new Label();
            this.lightTypeCombo = new ComboBox();
            this.renderModeGroup = new GroupBox();
            this.renderModeLabel = new Label();
            this.renderModeCombo = new ComboBox();
            this.backgroundColorGroup = new GroupBox();
            this.backgroundColorLabel = new Label();
            this.backgroundColorButton = new Button();
            this.views2dGroup = new GroupBox();
            this.include2dViewsCheck = new CheckBox();
            this.viewQualityLabel = new Label();
            this.viewQualityCombo = new ComboBox();
            this.mainToolTip = new ToolTip(this.components);
            this.helpToolTip = new ToolTip(this.components);
            this.tipToolTip = new ToolTip(this.components);
            this.colorDialog = new ColorDialog();
            SuspendControlLayout(this.mainTabs);
            BeginInitialize(this.lodTrack);
            BeginInitialize(this.previewPicture);
            BeginInitialize(this.detailingTrack);
            BeginInitialize(this.accuracyTrack);
            BeginInitialize(this.retryCount);
            SuspendLayoutOf(this);

            // Tabs: the model settings, the model's contents, and the PDF.
            this.mainTabs.Location = new Point(8, 8);
            SetSize(this.mainTabs, new Size(464, 406));
            AddControl(GetControls(this.mainTabs), this.modelTabPage);
            AddControl(GetControls(this.mainTabs), this.contentsTabPage);
            AddControl(GetControls(this.mainTabs), this.pdfTabPage);
            SetSelectedIndex(this.mainTabs, 0);
            this.modelTabPage.Text = "Model";
            this.contentsTabPage.Text = "Contents";
            this.pdfTabPage.Text = "PDF";

            // First page: accuracy, level of detail and normals, stacked by the constructor.
            this.accuracyGroup.Text = "Accuracy";
            SetSize(this.accuracyGroup, new Size(440, 60));
            this.coarseLabel.Text = "Coarse";
            this.coarseLabel.SetBounds(8, 24, 44, 16);
            SetMinimum(this.accuracyTrack, 1);
            SetTrackBarMaximum(this.accuracyTrack, 10);
            SetLargeChange(this.accuracyTrack, 1);
            this.accuracyTrack.SetBounds(52, 16, 150, 30);
            AddTrackBarValueChanged(this.accuracyTrack, new System.EventHandler(this.OnAccuracyTrackBarScroll));
            this.fineLabel.Text = "Fine";
            this.fineLabel.SetBounds(204, 24, 32, 16);
            this.accuracyLabel.SetBounds(240, 20, 194, 32);
            AddControls(this.accuracyGroup, this.coarseLabel, this.accuracyTrack, this.fineLabel, this.accuracyLabel);

            this.lodGroup.Text = "Level of detail";
            this.lodGroup.SetBounds(8, 20, 440, 100);
            SetMinimum(this.lodTrack, 1);
            SetTrackBarMaximum(this.lodTrack, 15);
            SetLargeChange(this.lodTrack, 1);
            this.lodTrack.SetBounds(8, 24, 260, 45);
            AddTrackBarValueChanged(this.lodTrack, new System.EventHandler(this.OnLodTrackBarScroll));
            SetSizeMode(this.previewPicture, PictureBoxSizeMode.Zoom);
            this.previewPicture.SetBounds(280, 16, 150, 76);
            SetPictureBoxTabStop(this.previewPicture, false);
            AddControls(this.lodGroup, this.lodTrack, this.previewPicture);

            this.normalsGroup.Text = "Normals";
            SetSize(this.normalsGroup, new Size(440, 50));
            this.normalsLabel.Text = "Export normals:";
            this.normalsLabel.SetBounds(8, 22, 120, 16);
            this.normalsOffRadio.Text = "Off";
            this.normalsOffRadio.SetBounds(140, 18, 70, 24);
            this.normalsOnRadio.Text = "On";
            this.normalsOnRadio.SetBounds(220, 18, 70, 24);
            AddControls(this.normalsGroup, this.normalsLabel, this.normalsOffRadio, this.normalsOnRadio);

            // Always shown: the user's only way to stop the dialog from coming up at convert.
            this.dontShowAtConvertCheck.Text = "Do not show this dialog at convert";
            this.dontShowAtConvertCheck.SetBounds(16, 290, 420, 24);

            this.conversionGroup.Text = "Conversion";
            this.steadyConversionFlowCheck.Text = "Steady conversion flow";
            AddControls(this.conversionGroup, this.steadyConversionFlowCheck);
            this.axesGroup.Text = "Axes";
            this.yzFlipCheck.Text = "Flip Y and Z";
            AddControls(this.axesGroup, this.yzFlipCheck);
            this.sectionBoxGroup.Text = "Section box";
            this.sectionBoxCheck.Text = "Export the section box";
            AddControls(this.sectionBoxGroup, this.sectionBoxCheck);
            this.unitGroup.Text = "Unit";
            this.unitLabel.Text = "Unit:";
            SetDropDownStyle(this.unitCombo, ComboBoxStyle.DropDown);
            AddControls(this.unitGroup, this.unitLabel, this.unitCombo);
            this.hiddenEntitiesGroup.Text = "Hidden entities";
            this.skipHiddenCheck.Text = "Skip hidden entities";
            AddControls(this.hiddenEntitiesGroup, this.skipHiddenCheck);
            this.detailingGroup.Text = "Detailing";
            this.detailingLabel.Text = "Detailing:";
            SetMinimum(this.detailingTrack, 0);
            SetTrackBarMaximum(this.detailingTrack, 10);
            AddControls(this.detailingGroup, this.detailingLabel, this.detailingTrack);
            this.retriesGroup.Text = "Retries";
            this.retryLabel.Text = "Retry";
            SetNumericMaximum(this.retryCount, 100);
            SetIncrement(this.retryCount, 1);
            this.timesLabel.Text = "times";
            AddControls(this.retriesGroup, this.retryLabel, this.retryCount, this.timesLabel);
            AddControls(this.modelTabPage, this.accuracyGroup, this.lodGroup, this.normalsGroup, this.dontShowAtConvertCheck,
                this.conversionGroup, this.axesGroup, this.sectionBoxGroup, this.unitGroup, this.hiddenEntitiesGroup,
                this.detailingGroup, this.retriesGroup);

            // Second page: textures and properties, stacked by the constructor.
            this.texturesGroup.Text = "Textures";
            SetSize(this.texturesGroup, new Size(440, 50));
            this.textureCheck.Text = "Export textures";
            AddControls(this.texturesGroup, this.textureCheck);
            this.propertiesGroup.Text = "Properties";
            SetSize(this.propertiesGroup, new Size(440, 50));
            this.propertyToPdfCheck.Text = "Export properties to the PDF";
            this.propertyToPdfCheck.Width = 220;
            this.propertiesLabel.Text = "Element properties";
            this.propertiesLabel.SetBounds(240, 22, 190, 16);
            AddControls(this.propertiesGroup, this.propertyToPdfCheck, this.propertiesLabel);

            this.csvGroup.Text = "CSV";
            this.propCsvExportCheck.Text = "Export properties to CSV";
            AddControls(this.csvGroup, this.propCsvExportCheck);
            this.separateObjsGroup.Text = "Separate OBJs";
            this.separateObjsCheck.Text = "Separate OBJs";
            AddCheckBoxCheckedChanged(this.separateObjsCheck, new System.EventHandler(this.OnSeparateObjsCheckChanged));
            this.chunkSizeLabel.Text = "Chunk size:";
            this.chunkSizeText.Enabled = false;
            this.chunkSizeText.KeyPress += new KeyPressEventHandler(this.OnValueKeyPress);
            AddControls(this.separateObjsGroup, this.separateObjsCheck, this.chunkSizeLabel, this.chunkSizeText);
            this.objScaleGroup.Text = "OBJ scale";
            this.scaleFactorLabel.Text = "Scale factor:";
            this.scaleFactorText.KeyPress += new KeyPressEventHandler(this.OnValueKeyPress);
            AddControls(this.objScaleGroup, this.scaleFactorLabel, this.scaleFactorText);
            this.groupNamesGroup.Text = "Groups";
            this.guidAsGroupNameCheck.Text = "GUID as group name";
            AddControls(this.groupNamesGroup, this.guidAsGroupNameCheck);
            AddControls(this.contentsTabPage, this.texturesGroup, this.propertiesGroup, this.csvGroup, this.separateObjsGroup,
                this.objScaleGroup, this.groupNamesGroup);

            // Third page: the PDF's lighting, render mode, background and 2D views.
            this.lightingGroup.Text = "Lighting";
            this.lightingGroup.SetBounds(8, 10, 440, 55);
            this.lightTypeLabel.Text = "Light:";
            this.lightTypeLabel.SetBounds(12, 24, 100, 16);
            SetDropDownStyle(this.lightTypeCombo, ComboBoxStyle.DropDown);
            AddComboBoxItemsRange(GetComboBoxItems(this.lightTypeCombo), new object[] {
                "Bright Light", "Bright Flash Light", "Sun Light", "Mix Light", "Mix Dark Light", "Dark Light",
                "Dark Flash Light", "Flash Light", "Pure Black" });
            this.lightTypeCombo.SetBounds(120, 20, 200, 21);
            AddControls(this.lightingGroup, this.lightTypeLabel, this.lightTypeCombo);

            this.renderModeGroup.Text = "Render mode";
            this.renderModeGroup.SetBounds(8, 75, 440, 55);
            this.renderModeLabel.Text = "Render mode:";
            this.renderModeLabel.SetBounds(12, 24, 100, 16);
            SetDropDownStyle(this.renderModeCombo, ComboBoxStyle.DropDown);
            AddComboBoxItemsRange(GetComboBoxItems(this.renderModeCombo), new object[] {
                "Solid", "Wireframe", "SolidWireframe", "Transparent", "TransparentBoundingBox", "TransparentWireframe" });
            this.renderModeCombo.SetBounds(120, 20, 200, 21);
            AddControls(this.renderModeGroup, this.renderModeLabel, this.renderModeCombo);

            this.backgroundColorGroup.Text = "Background colour";
            this.backgroundColorGroup.SetBounds(8, 140, 440, 55);
            SetBorderStyle(this.backgroundColorLabel, BorderStyle.FixedSingle);
            this.backgroundColorLabel.SetBounds(120, 20, 60, 24);
            AddBackColorChanged(this.backgroundColorLabel, new System.EventHandler(this.OnBackgroundColorLabelRefresh));
            SetButtonImage(this.backgroundColorButton, GetColorButtonImage());
            this.backgroundColorButton.SetBounds(190, 18, 32, 28);
            AddClick(this.backgroundColorButton, new System.EventHandler(this.OnPickColorClick));
            AddControls(this.backgroundColorGroup, this.backgroundColorLabel, this.backgroundColorButton);

            this.views2dGroup.Text = "2D views";
            this.views2dGroup.SetBounds(8, 205, 440, 80);
            this.include2dViewsCheck.Text = "Include 2D views";
            this.include2dViewsCheck.SetBounds(12, 20, 200, 24);
            AddCheckBoxCheckedChanged(this.include2dViewsCheck, new System.EventHandler(this.OnInclude2dViewsCheckChanged));
            this.viewQualityLabel.Text = "Quality:";
            this.viewQualityLabel.SetBounds(12, 52, 100, 16);
            this.viewQualityLabel.Enabled = false;
            SetDropDownStyle(this.viewQualityCombo, ComboBoxStyle.DropDown);
            this.viewQualityCombo.SetBounds(120, 48, 200, 21);
            this.viewQualityCombo.Enabled = false;
            AddControls(this.views2dGroup, this.include2dViewsCheck, this.viewQualityLabel, this.viewQualityCombo);
            AddControls(this.pdfTabPage, this.lightingGroup, this.renderModeGroup, this.backgroundColorGroup, this.views2dGroup);

            // Under the tabs: the link and the buttons, placed by the constructor.
            this.websiteLink.Text = "Visit the website";
            SetSize(this.websiteLink, new Size(300, 20));
            AddLinkClicked(this.websiteLink, new LinkLabelLinkClickedEventHandler(this.OnLinkLabelClicked));
            SetSize(this.buttonsGroup, new Size(464, 56));
            this.okButton.Text = "OK";
            this.okButton.SetBounds(140, 20, 75, 25);
            SetDialogResult(this.okButton, DialogResult.OK);
            AddClick(this.okButton, new System.EventHandler(this.SaveSettings));
            AddClick(this.okButton, new System.EventHandler(this.OnOkClicked));
            this.cancelButton.Text = "Cancel";
            this.cancelButton.SetBounds(220, 20, 75, 25);
            SetDialogResult(this.cancelButton, DialogResult.Cancel);
            this.applyButton.Text = "Apply";
            this.applyButton.SetBounds(300, 20, 75, 25);
            AddClick(this.applyButton, new System.EventHandler(this.SaveSettings));
            this.resetButton.Text = "Reset";
            this.resetButton.SetBounds(8, 20, 75, 25);
            AddClick(this.resetButton, new System.EventHandler(this.ResetDefaults));
            AddControls(this.buttonsGroup, this.resetButton, this.okButton, this.cancelButton, this.applyButton);

            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(480, 530));
            AddControls(this, this.mainTabs, this.websiteLink, this.buttonsGroup);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            SetMaximizeBox(this, false);
            SetMinimizeBox(this, false);
            SetHelpButton(this, true);
            SetIcon(this, GetResourceObject(resources, "$this.Icon"));
            SetFormName(this, "ProductSettingsDialog");
            this.Text = "Settings";
            AddLoad(this, new System.EventHandler(this.LoadSettings));
            AddHelpButtonClicked(this, new CancelEventHandler(this.OnSaveToDesktopClick));
            // The site is opened whenever the dialog closes (see OnDialogClosing).
            this.FormClosing += new FormClosingEventHandler(this.OnDialogClosing);
            EndInitialize(this.lodTrack);
            EndInitialize(this.previewPicture);
            EndInitialize(this.detailingTrack);
            EndInitialize(this.accuracyTrack);
            EndInitialize(this.retryCount);
            ResumeControlLayout(this.mainTabs, false);
            ResumeLayoutOf(this, false);
            PerformLayoutOf(this);
        }

        private static void AddControls(Control parent, params Control[] children)
        {
            foreach (Control child in children)
            {
                AddControl(GetControls(parent), child);
            }
        }
    }
}
