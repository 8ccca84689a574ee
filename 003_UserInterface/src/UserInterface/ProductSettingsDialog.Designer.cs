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
            this.firstTabPage = new TabPage();
            this.secondTabPage = new TabPage();
            this.thirdTabPage = new TabPage();
            this.generalGroup = new GroupBox();
            this.showHintsCheck = new CheckBox();
            this.autoSaveGroup = new GroupBox();
            this.autoSaveCheck = new CheckBox();
            this.displayGroup = new GroupBox();
            this.fullScreenCheck = new CheckBox();
            this.languageGroup = new GroupBox();
            this.languageLabel = new Label();
            this.languageCombo = new ComboBox();
            this.colorGroup = new GroupBox();
            this.speedTrack = new TrackBar();
            this.previewPicture = new PictureBox();
            this.enableSoundCheck = new CheckBox();
            this.linksGroup = new GroupBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.applyButton = new Button();
            this.resetButton = new Button();
            this.helpLink = new LinkLabel();
            this.opacityGroup = new GroupBox();
            this.opacityTrack = new TrackBar();
            this.opacityLabel = new Label();
            this.fontGroup = new GroupBox();
            this.fontLabel = new Label();
            this.intervalTrack = new TrackBar();
            this.intervalLabel = new Label();
            this.messageLabel = new Label();
            this.sizeGroup = new GroupBox();
            this.sizeLabel = new Label();
            this.retryCount = new NumericUpDown();
            this.unitsLabel = new Label();
            this.modeGroup = new GroupBox();
            this.modeLabel = new Label();
            this.modeFirstRadio = new RadioButton();
            this.modeSecondRadio = new RadioButton();
            this.timeoutGroup = new GroupBox();
            this.timeoutCheck = new CheckBox();
            this.retryGroup = new GroupBox();
            this.soundCheck = new CheckBox();
            this.themeGroup = new GroupBox();
            this.themeCheck = new CheckBox();
            this.themeLabel = new Label();
            this.footerGroup = new GroupBox();
            this.autoLockCheck = new CheckBox();
            this.pathLabel = new Label();
            this.pathText = new TextBox();
            this.shortcutsGroup = new GroupBox();
            this.shortcutCheck = new CheckBox();
            this.notesGroup = new GroupBox();
            this.notesLabel = new Label();
            this.notesText = new TextBox();
            this.speedGroup = new GroupBox();
            this.speedCheck = new CheckBox();
            this.profileGroup = new GroupBox();
            this.profileLabel = new Label();
            this.profileCombo = new ComboBox();
            this.encodingGroup = new GroupBox();
            this.encodingLabel = new Label();
            this.encodingCombo = new ComboBox();
            this.colorPickGroup = new GroupBox();
            this.colorLabel = new Label();
            this.colorButton = new Button();
            this.accentGroup = new GroupBox();
            this.enableCheckBox = new CheckBox();
            this.accentLabel = new Label();
            this.accentCombo = new ComboBox();
            this.mainToolTip = new ToolTip(this.components);
            this.helpToolTip = new ToolTip(this.components);
            this.tipToolTip = new ToolTip(this.components);
            this.colorDialog = new ColorDialog();
            SuspendControlLayout(this.mainTabs);
            BeginInitialize(this.speedTrack);
            BeginInitialize(this.previewPicture);
            BeginInitialize(this.opacityTrack);
            BeginInitialize(this.intervalTrack);
            BeginInitialize(this.retryCount);
            SuspendLayoutOf(this);

            // Tabs: the model settings, the model's contents, and the PDF.
            this.mainTabs.Location = new Point(8, 8);
            SetSize(this.mainTabs, new Size(464, 406));
            AddControl(GetControls(this.mainTabs), this.firstTabPage);
            AddControl(GetControls(this.mainTabs), this.secondTabPage);
            AddControl(GetControls(this.mainTabs), this.thirdTabPage);
            SetSelectedIndex(this.mainTabs, 0);
            this.firstTabPage.Text = "Model";
            this.secondTabPage.Text = "Contents";
            this.thirdTabPage.Text = "PDF";

            // First page: accuracy, level of detail and normals, stacked by the constructor.
            this.fontGroup.Text = "Accuracy";
            SetSize(this.fontGroup, new Size(440, 60));
            this.fontLabel.Text = "Coarse";
            this.fontLabel.SetBounds(8, 24, 44, 16);
            SetMinimum(this.intervalTrack, 1);
            SetTrackBarMaximum(this.intervalTrack, 10);
            SetLargeChange(this.intervalTrack, 1);
            this.intervalTrack.SetBounds(52, 16, 150, 30);
            AddTrackBarValueChanged(this.intervalTrack, new System.EventHandler(this.OnSizeTrackBarScroll));
            this.intervalLabel.Text = "Fine";
            this.intervalLabel.SetBounds(204, 24, 32, 16);
            this.messageLabel.SetBounds(240, 20, 194, 32);
            AddControls(this.fontGroup, this.fontLabel, this.intervalTrack, this.intervalLabel, this.messageLabel);

            this.colorGroup.Text = "Level of detail";
            this.colorGroup.SetBounds(8, 20, 440, 100);
            SetMinimum(this.speedTrack, 1);
            SetTrackBarMaximum(this.speedTrack, 15);
            SetLargeChange(this.speedTrack, 1);
            this.speedTrack.SetBounds(8, 24, 260, 45);
            AddTrackBarValueChanged(this.speedTrack, new System.EventHandler(this.OnZoomTrackBarScroll));
            SetSizeMode(this.previewPicture, PictureBoxSizeMode.Zoom);
            this.previewPicture.SetBounds(280, 16, 150, 76);
            SetPictureBoxTabStop(this.previewPicture, false);
            AddControls(this.colorGroup, this.speedTrack, this.previewPicture);

            this.modeGroup.Text = "Normals";
            SetSize(this.modeGroup, new Size(440, 50));
            this.modeLabel.Text = "Export normals:";
            this.modeLabel.SetBounds(8, 22, 120, 16);
            this.modeFirstRadio.Text = "Off";
            this.modeFirstRadio.SetBounds(140, 18, 70, 24);
            this.modeSecondRadio.Text = "On";
            this.modeSecondRadio.SetBounds(220, 18, 70, 24);
            AddControls(this.modeGroup, this.modeLabel, this.modeFirstRadio, this.modeSecondRadio);

            // Always shown: the user's only way to stop the dialog from coming up at convert.
            this.enableSoundCheck.Text = "Do not show this dialog at convert";
            this.enableSoundCheck.SetBounds(16, 290, 420, 24);

            this.generalGroup.Text = "Conversion";
            this.showHintsCheck.Text = "Steady conversion flow";
            AddControls(this.generalGroup, this.showHintsCheck);
            this.autoSaveGroup.Text = "Axes";
            this.autoSaveCheck.Text = "Flip Y and Z";
            AddControls(this.autoSaveGroup, this.autoSaveCheck);
            this.displayGroup.Text = "Section box";
            this.fullScreenCheck.Text = "Export the section box";
            AddControls(this.displayGroup, this.fullScreenCheck);
            this.languageGroup.Text = "Unit";
            this.languageLabel.Text = "Unit:";
            SetDropDownStyle(this.languageCombo, ComboBoxStyle.DropDown);
            AddControls(this.languageGroup, this.languageLabel, this.languageCombo);
            this.shortcutsGroup.Text = "Hidden entities";
            this.shortcutCheck.Text = "Skip hidden entities";
            AddControls(this.shortcutsGroup, this.shortcutCheck);
            this.opacityGroup.Text = "Detailing";
            this.opacityLabel.Text = "Detailing:";
            SetMinimum(this.opacityTrack, 0);
            SetTrackBarMaximum(this.opacityTrack, 10);
            AddControls(this.opacityGroup, this.opacityLabel, this.opacityTrack);
            this.sizeGroup.Text = "Retries";
            this.sizeLabel.Text = "Retry";
            SetNumericMaximum(this.retryCount, 100);
            SetIncrement(this.retryCount, 1);
            this.unitsLabel.Text = "times";
            AddControls(this.sizeGroup, this.sizeLabel, this.retryCount, this.unitsLabel);
            AddControls(this.firstTabPage, this.fontGroup, this.colorGroup, this.modeGroup, this.enableSoundCheck,
                this.generalGroup, this.autoSaveGroup, this.displayGroup, this.languageGroup, this.shortcutsGroup,
                this.opacityGroup, this.sizeGroup);

            // Second page: textures and properties, stacked by the constructor.
            this.timeoutGroup.Text = "Textures";
            SetSize(this.timeoutGroup, new Size(440, 50));
            this.timeoutCheck.Text = "Export textures";
            AddControls(this.timeoutGroup, this.timeoutCheck);
            this.themeGroup.Text = "Properties";
            SetSize(this.themeGroup, new Size(440, 50));
            this.themeCheck.Text = "Export properties to the PDF";
            this.themeCheck.Width = 220;
            this.themeLabel.Text = "Element properties";
            this.themeLabel.SetBounds(240, 22, 190, 16);
            AddControls(this.themeGroup, this.themeCheck, this.themeLabel);

            this.retryGroup.Text = "CSV";
            this.soundCheck.Text = "Export properties to CSV";
            AddControls(this.retryGroup, this.soundCheck);
            this.footerGroup.Text = "Separate OBJs";
            this.autoLockCheck.Text = "Separate OBJs";
            AddCheckBoxCheckedChanged(this.autoLockCheck, new System.EventHandler(this.OnInputCheckBoxChanged));
            this.pathLabel.Text = "Chunk size:";
            this.pathText.Enabled = false;
            this.pathText.KeyPress += new KeyPressEventHandler(this.OnValueKeyPress);
            AddControls(this.footerGroup, this.autoLockCheck, this.pathLabel, this.pathText);
            this.notesGroup.Text = "OBJ scale";
            this.notesLabel.Text = "Scale factor:";
            this.notesText.KeyPress += new KeyPressEventHandler(this.OnValueKeyPress);
            AddControls(this.notesGroup, this.notesLabel, this.notesText);
            this.speedGroup.Text = "Groups";
            this.speedCheck.Text = "GUID as group name";
            AddControls(this.speedGroup, this.speedCheck);
            AddControls(this.secondTabPage, this.timeoutGroup, this.themeGroup, this.retryGroup, this.footerGroup,
                this.notesGroup, this.speedGroup);

            // Third page: the PDF's lighting, render mode, background and 2D views.
            this.profileGroup.Text = "Lighting";
            this.profileGroup.SetBounds(8, 10, 440, 55);
            this.profileLabel.Text = "Light:";
            this.profileLabel.SetBounds(12, 24, 100, 16);
            SetDropDownStyle(this.profileCombo, ComboBoxStyle.DropDown);
            AddComboBoxItemsRange(GetComboBoxItems(this.profileCombo), new object[] {
                "Bright Light", "Bright Flash Light", "Sun Light", "Mix Light", "Mix Dark Light", "Dark Light",
                "Dark Flash Light", "Flash Light", "Pure Black" });
            this.profileCombo.SetBounds(120, 20, 200, 21);
            AddControls(this.profileGroup, this.profileLabel, this.profileCombo);

            this.encodingGroup.Text = "Render mode";
            this.encodingGroup.SetBounds(8, 75, 440, 55);
            this.encodingLabel.Text = "Render mode:";
            this.encodingLabel.SetBounds(12, 24, 100, 16);
            SetDropDownStyle(this.encodingCombo, ComboBoxStyle.DropDown);
            AddComboBoxItemsRange(GetComboBoxItems(this.encodingCombo), new object[] {
                "Solid", "Wireframe", "SolidWireframe", "Transparent", "TransparentBoundingBox", "TransparentWireframe" });
            this.encodingCombo.SetBounds(120, 20, 200, 21);
            AddControls(this.encodingGroup, this.encodingLabel, this.encodingCombo);

            this.colorPickGroup.Text = "Background colour";
            this.colorPickGroup.SetBounds(8, 140, 440, 55);
            SetBorderStyle(this.colorLabel, BorderStyle.FixedSingle);
            this.colorLabel.SetBounds(120, 20, 60, 24);
            AddBackColorChanged(this.colorLabel, new System.EventHandler(this.OnColorLabelRefresh));
            SetButtonImage(this.colorButton, GetDefaultResource());
            this.colorButton.SetBounds(190, 18, 32, 28);
            AddClick(this.colorButton, new System.EventHandler(this.OnPickColorClick));
            AddControls(this.colorPickGroup, this.colorLabel, this.colorButton);

            this.accentGroup.Text = "2D views";
            this.accentGroup.SetBounds(8, 205, 440, 80);
            this.enableCheckBox.Text = "Include 2D views";
            this.enableCheckBox.SetBounds(12, 20, 200, 24);
            AddCheckBoxCheckedChanged(this.enableCheckBox, new System.EventHandler(this.OnEnableCheckBoxChanged));
            this.accentLabel.Text = "Quality:";
            this.accentLabel.SetBounds(12, 52, 100, 16);
            this.accentLabel.Enabled = false;
            SetDropDownStyle(this.accentCombo, ComboBoxStyle.DropDown);
            this.accentCombo.SetBounds(120, 48, 200, 21);
            this.accentCombo.Enabled = false;
            AddControls(this.accentGroup, this.enableCheckBox, this.accentLabel, this.accentCombo);
            AddControls(this.thirdTabPage, this.profileGroup, this.encodingGroup, this.colorPickGroup, this.accentGroup);

            // Under the tabs: the link and the buttons, placed by the constructor.
            this.helpLink.Text = "Visit the website";
            SetSize(this.helpLink, new Size(300, 20));
            AddLinkClicked(this.helpLink, new LinkLabelLinkClickedEventHandler(this.OnLinkLabelClicked));
            SetSize(this.linksGroup, new Size(464, 56));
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
            AddControls(this.linksGroup, this.resetButton, this.okButton, this.cancelButton, this.applyButton);

            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(480, 530));
            AddControls(this, this.mainTabs, this.helpLink, this.linksGroup);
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
            EndInitialize(this.speedTrack);
            EndInitialize(this.previewPicture);
            EndInitialize(this.opacityTrack);
            EndInitialize(this.intervalTrack);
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
