/*
 * Queries the licence once in the constructor and keeps the result in a field. The labels are then
 * built from that licence, and OnLoad uses the stored result to decide whether to continue. The
 * settings dialog is shown modally, owned by this window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonFiles;
using Core;
using VWChecker;

namespace UserInterface
{
    /// <summary>
    /// The program's main window: checks the product's licence first, shows what it found and opens
    /// the settings dialog. When the check refuses, the window closes as it loads and the program ends.
    /// </summary>
    public class Help : Form
    {
        private readonly VWLicense license;
        private readonly bool licensed;
        private Label productLabel;
        private Label licenseLabel;
        private Label daysLabel;
        private Button settingsButton;
        private Button closeButton;

        public Help(bool fromBatch)
        {
            this.license = VWLicense.License(ProductInfocs.AppliactionName.Revit.ToString(), ProductInfocs.ProductName._3DPDF_Converter.ToString());
            this.licensed = this.license.checkProductLicense();
            this.license.FromBatch = fromBatch;
            Bootstrapper.WarmUp();
            // Runs after the licence is set, because the labels built here read its product name,
            // licence type and days left.
            this.InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Returning before base.OnLoad means the Load event handlers never run for a refused
            // licence.
            if (!this.licensed)
            {
                this.Close();
                return;
            }
            base.OnLoad(e);
        }

        private void SettingsButton_Click(object sender, EventArgs e)
        {
            // The using disposes the dialog once ShowDialog returns, whichever button closed it.
            using (ProductSettingsDialog dialog = new ProductSettingsDialog())
            {
                dialog.ShowDialog(this);
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.productLabel = new Label();
            this.licenseLabel = new Label();
            this.daysLabel = new Label();
            this.settingsButton = new Button();
            this.closeButton = new Button();
            this.SuspendLayout();
            this.productLabel.Name = "productLabel";
            this.productLabel.SetBounds(12, 12, 360, 20);
            this.productLabel.Text = this.license.ApplicationProductName;
            this.licenseLabel.Name = "licenseLabel";
            this.licenseLabel.SetBounds(12, 36, 360, 20);
            this.licenseLabel.Text = "Licence: " + this.license.LicenseType;
            this.daysLabel.Name = "daysLabel";
            this.daysLabel.SetBounds(12, 60, 360, 20);
            this.daysLabel.Text = "Days left: " + this.license.No_of_days_left;
            this.settingsButton.Name = "settingsButton";
            this.settingsButton.SetBounds(196, 92, 85, 25);
            this.settingsButton.Text = "Settings...";
            this.settingsButton.Click += new EventHandler(this.SettingsButton_Click);
            this.closeButton.Name = "closeButton";
            this.closeButton.SetBounds(287, 92, 85, 25);
            this.closeButton.Text = "Close";
            this.closeButton.Click += new EventHandler(this.CloseButton_Click);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 129);
            this.Controls.Add(this.productLabel);
            this.Controls.Add(this.licenseLabel);
            this.Controls.Add(this.daysLabel);
            this.Controls.Add(this.settingsButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Help";
            this.Text = "3D PDF Converter";
            this.ResumeLayout(false);
        }
    }
}
