/*
 * Shows a fixed-size notice window: a bold, disabled message box beside a stretched notice
 * picture, a link that launches an external target, and a close button. The constructor warms up
 * the bootstrapper and prepares the form before any controls are built.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Core;
using iYtjGO9ejOVifA9VOL;
using UserInterface.Properties;

namespace UserInterface
{
	public partial class PartialFileSaved : Form
	{
		private IContainer components;

		private Splitter splitter;

		private PictureBox pictureBox;

		private Button closeButton;

		private RichTextBox messageTextBox;

		private LinkLabel helpLinkLabel;

		public PartialFileSaved()
		{
			Bootstrapper.WarmUp();
			ProductSettingsDialog.PrepareForm(this);
			this.InitializeComponent();
		}

		private void CloseButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void HelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Any failure to start the process is swallowed, so the dialog simply stays open.
			try
			{
				Process.Start((string)ResourceLookup.o694R2GRVR(1062));
			}
			catch
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended while controls are configured and resumed once at the end.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PartialFileSaved));
			this.splitter = new Splitter();
			this.closeButton = new Button();
			this.messageTextBox = new RichTextBox();
			this.helpLinkLabel = new LinkLabel();
			this.pictureBox = new PictureBox();
			((ISupportInitialize)this.pictureBox).BeginInit();
			this.SuspendLayout();
			this.splitter.Location = new Point(0, 0);
			this.splitter.Name = (string)ResourceLookup.o694R2GRVR(2250);
			this.splitter.Size = new Size(122, 122);
			this.splitter.TabIndex = 0;
			this.splitter.TabStop = false;
			this.closeButton.Location = new Point(414, 97);
			this.closeButton.Name = (string)ResourceLookup.o694R2GRVR(2272);
			this.closeButton.Size = new Size(75, 23);
			this.closeButton.TabIndex = 3;
			this.closeButton.Text = (string)ResourceLookup.o694R2GRVR(98);
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new EventHandler(this.CloseButton_Click);
			this.messageTextBox.Enabled = false;
			this.messageTextBox.Font = new Font((string)ResourceLookup.o694R2GRVR(0), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.messageTextBox.Location = new Point(127, 4);
			this.messageTextBox.Name = (string)ResourceLookup.o694R2GRVR(14);
			this.messageTextBox.Size = new Size(364, 91);
			this.messageTextBox.TabIndex = 4;
			this.messageTextBox.Text = (string)ResourceLookup.o694R2GRVR(2294);
			this.helpLinkLabel.AutoSize = true;
			this.helpLinkLabel.BackColor = Color.White;
			this.helpLinkLabel.Font = new Font((string)ResourceLookup.o694R2GRVR(0), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.helpLinkLabel.Location = new Point(130, 66);
			this.helpLinkLabel.Name = (string)ResourceLookup.o694R2GRVR(1700);
			this.helpLinkLabel.Size = new Size(241, 19);
			this.helpLinkLabel.TabIndex = 5;
			this.helpLinkLabel.TabStop = true;
			this.helpLinkLabel.Text = (string)ResourceLookup.o694R2GRVR(1806);
			this.helpLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.HelpLinkLabel_LinkClicked);
			this.pictureBox.Image = Resources.GetNoticePicture();
			this.pictureBox.Location = new Point(1, 0);
			this.pictureBox.Name = (string)ResourceLookup.o694R2GRVR(2492);
			this.pictureBox.Size = new Size(122, 122);
			this.pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox.TabIndex = 1;
			this.pictureBox.TabStop = false;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(494, 122);
			this.Controls.Add(this.helpLinkLabel);
			this.Controls.Add(this.messageTextBox);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.splitter);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (Icon)resources.GetObject((string)ResourceLookup.o694R2GRVR(152));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = (string)ResourceLookup.o694R2GRVR(2518);
			this.Text = (string)ResourceLookup.o694R2GRVR(2554);
			((ISupportInitialize)this.pictureBox).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
