/*
 * Gathers static one-line wrappers around Windows Forms, file, path and resource APIs. Each takes
 * loosely typed object arguments, casts them to the concrete framework type and forwards to a
 * single member. A wrong argument type therefore fails with InvalidCastException at the cast, and
 * a null control or collection fails with NullReferenceException on the member access.
 * ReportApplicationName writes to shared static state, the log builder on VWChecker.VWLicense.
 * Layout and initialization calls work in pairs: each SuspendControlLayout or SuspendLayoutOf
 * needs a matching resume, and each BeginInitialize needs an EndInitialize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace UserInterface
{
    public partial class ProductSettingsDialog : Form
    {
        /// <summary>
        /// Returns a DirectoryInfo boxed as object, not a string. For C:\a\b it describes C:\a, for
        /// a root such as C:\ it is null, and a null path throws ArgumentNullException.
        /// </summary>
        internal static object GetParentDirectory(object path)
        {
            return Directory.GetParent((string)path);
        }

        /// <summary>
        /// string.Concat(object, object) calls ToString on each argument and treats null as empty,
        /// so (5, "a") gives "5a", whereas JoinStrings with the same arguments throws
        /// InvalidCastException at its casts.
        /// </summary>
        internal static object ConcatObjects(object first, object second)
        {
            return string.Concat(first, second);
        }

        /// <summary>
        /// Unlike GetParentDirectory this returns a plain string: C:\a\b.txt gives C:\a, while a
        /// root path or a null path gives null.
        /// </summary>
        internal static object GetDirectoryName(object path)
        {
            return Path.GetDirectoryName((string)path);
        }

        internal static object GetSpecialFolderPath(Environment.SpecialFolder folder)
        {
            return Environment.GetFolderPath(folder);
        }

        /// <summary>
        /// Both arguments must be strings or null; a null string concatenates as empty, so (null,
        /// "x") yields "x".
        /// </summary>
        internal static object JoinStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// With overwrite false, an existing destination makes File.Copy throw IOException; in
        /// either case the destination directory must already exist.
        /// </summary>
        internal static void CopyFile(object source, object destination, bool overwrite)
        {
            File.Copy((string)source, (string)destination, overwrite);
        }

        /// <summary>
        /// Shows a modal box with an OK button and blocks the calling thread until the user closes
        /// it; ShowMessage below does the same without a caption.
        /// </summary>
        internal static DialogResult ShowMessageWithCaption(object text, object caption)
        {
            return MessageBox.Show((string)text, (string)caption);
        }

        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        /// <summary>
        /// An argument that does not implement IDisposable throws InvalidCastException rather than
        /// being skipped.
        /// </summary>
        internal static void DisposeObject(object item)
        {
            ((IDisposable)item).Dispose();
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// SuspendLayout calls nest: layout stays held until as many ResumeLayout calls have run,
        /// and SuspendLayoutOf does the same work, so either resume helper balances either suspend
        /// helper.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Starts batched initialization on a component such as a NumericUpDown, TrackBar or
        /// PictureBox; EndInitialize must follow once its properties are set.
        /// </summary>
        internal static void BeginInitialize(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        internal static void SuspendLayoutOf(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Choosing Left or Right makes the TabControl turn Multiline on, and a later
        /// SetMultiline(false) resets Alignment to Top, so the order of these two calls decides
        /// which setting wins.
        /// </summary>
        internal static void SetTabAlignment(object tabControl, TabAlignment alignment)
        {
            ((TabControl)tabControl).Alignment = alignment;
        }

        /// <summary>
        /// Returns the live child collection that AddControl expects; GetChildControls is
        /// identical.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adding a control that already has another parent moves it out of that parent's
        /// collection.
        /// </summary>
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetHotTrack(object tabControl, bool hotTrack)
        {
            ((TabControl)tabControl).HotTrack = hotTrack;
        }

        internal static void SetImeMode(object control, ImeMode mode)
        {
            ((Control)control).ImeMode = mode;
        }

        internal static void SetMultiline(object tabControl, bool multiline)
        {
            ((TabControl)tabControl).Multiline = multiline;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// An index below -1 throws ArgumentOutOfRangeException; -1 leaves no tab selected.
        /// </summary>
        internal static void SetSelectedIndex(object tabControl, int index)
        {
            ((TabControl)tabControl).SelectedIndex = index;
        }

        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        internal static void SetTabPageLocation(object tabPage, Point location)
        {
            ((TabPage)tabPage).Location = location;
        }

        internal static void SetPadding(object control, Padding padding)
        {
            ((Control)control).Padding = padding;
        }

        internal static void SetTabPageIndex(object tabPage, int index)
        {
            ((TabPage)tabPage).TabIndex = index;
        }

        internal static void SetTabPageUseVisualStyleBackColor(object tabPage, bool value)
        {
            ((TabPage)tabPage).UseVisualStyleBackColor = value;
        }

        internal static void SetGroupBoxTabStop(object groupBox, bool tabStop)
        {
            ((GroupBox)groupBox).TabStop = tabStop;
        }

        internal static void SetAutoSize(object control, bool autoSize)
        {
            ((Control)control).AutoSize = autoSize;
        }

        internal static void SetRadioButtonTabStop(object radioButton, bool tabStop)
        {
            ((RadioButton)radioButton).TabStop = tabStop;
        }

        internal static void SetButtonBaseUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// A negative increment throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetIncrement(object numeric, decimal increment)
        {
            ((NumericUpDown)numeric).Increment = increment;
        }

        /// <summary>
        /// If the new maximum falls below the current Minimum, Minimum is lowered to match and
        /// Value is clamped into the range.
        /// </summary>
        internal static void SetNumericMaximum(object numeric, decimal maximum)
        {
            ((NumericUpDown)numeric).Maximum = maximum;
        }

        /// <summary>
        /// Registers text for the control on that ToolTip instance; calling again for the same
        /// control replaces the earlier text.
        /// </summary>
        internal static void SetToolTip(object toolTip, object control, object text)
        {
            ((ToolTip)toolTip).SetToolTip((Control)control, (string)text);
        }

        /// <summary>
        /// A negative LargeChange throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetLargeChange(object trackBar, int largeChange)
        {
            ((TrackBar)trackBar).LargeChange = largeChange;
        }

        internal static void SetRightToLeft(object control, RightToLeft rightToLeft)
        {
            ((Control)control).RightToLeft = rightToLeft;
        }

        internal static Color GetWhiteSmokeColor()
        {
            return Color.WhiteSmoke;
        }

        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        internal static void SetCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        /// <summary>
        /// TrackBar keeps Minimum at or below Maximum by moving the other bound: setting Minimum to
        /// 20 while Maximum is 10 raises Maximum to 20. Call SetMinimum and SetTrackBarMaximum in
        /// an order that avoids that shift.
        /// </summary>
        internal static void SetMinimum(object trackBar, int minimum)
        {
            ((TrackBar)trackBar).Minimum = minimum;
        }

        /// <summary>
        /// The handler must be an EventHandler delegate; each call adds another subscription, so
        /// adding the same handler twice runs it twice per change.
        /// </summary>
        internal static void AddTrackBarValueChanged(object trackBar, object handler)
        {
            ((TrackBar)trackBar).ValueChanged += (EventHandler)handler;
        }

        /// <summary>
        /// Setting Maximum below Minimum lowers Minimum to the same value, mirroring SetMinimum.
        /// </summary>
        internal static void SetTrackBarMaximum(object trackBar, int maximum)
        {
            ((TrackBar)trackBar).Maximum = maximum;
        }

        /// <summary>
        /// GetObject returns null when no resource has that name under the current UI culture or
        /// its fallbacks.
        /// </summary>
        internal static object GetResourceObject(object resources, object name)
        {
            return ((ResourceManager)resources).GetObject((string)name);
        }

        internal static void SetSizeMode(object pictureBox, PictureBoxSizeMode mode)
        {
            ((PictureBox)pictureBox).SizeMode = mode;
        }

        internal static void SetPictureBoxTabIndex(object pictureBox, int index)
        {
            ((PictureBox)pictureBox).TabIndex = index;
        }

        internal static void SetPictureBoxTabStop(object pictureBox, bool tabStop)
        {
            ((PictureBox)pictureBox).TabStop = tabStop;
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// Follows the same subscription rules as AddTrackBarValueChanged. CheckedChanged fires
        /// when Checked flips, while AddCheckStateChanged below also sees changes into or out of
        /// Indeterminate.
        /// </summary>
        internal static void AddCheckBoxCheckedChanged(object checkBox, object handler)
        {
            ((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
        }

        /// <summary>
        /// GetString returns null for a missing name and throws InvalidOperationException when the
        /// named resource exists but is not a string.
        /// </summary>
        internal static object GetResourceString(object resources, object name)
        {
            return ((ResourceManager)resources).GetString((string)name);
        }

        internal static void AddClick(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetDropDownStyle(object comboBox, ComboBoxStyle style)
        {
            ((ComboBox)comboBox).DropDownStyle = style;
        }

        internal static void SetFormattingEnabled(object listControl, bool enabled)
        {
            ((ListControl)listControl).FormattingEnabled = enabled;
        }

        internal static object GetComboBoxItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        /// <summary>
        /// The values argument must be an object array; a string array also passes because arrays
        /// are covariant, and a null array throws ArgumentNullException.
        /// </summary>
        internal static void AddComboBoxItemsRange(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        internal static void AddCheckStateChanged(object checkBox, object handler)
        {
            ((CheckBox)checkBox).CheckStateChanged += (EventHandler)handler;
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void SetBorderStyle(object label, BorderStyle style)
        {
            ((Label)label).BorderStyle = style;
        }

        internal static void AddBackColorChanged(object control, object handler)
        {
            ((Control)control).BackColorChanged += (EventHandler)handler;
        }

        internal static object GetColorButtonImage()
        {
            return Properties.Resources.GetColorButtonImage();
        }

        internal static void SetButtonImage(object button, object image)
        {
            ((ButtonBase)button).Image = (Image)image;
        }

        /// <summary>
        /// ActiveCaption follows the user's system color scheme, unlike the fixed colors returned
        /// above.
        /// </summary>
        internal static Color GetActiveCaptionColor()
        {
            return SystemColors.ActiveCaption;
        }

        /// <summary>
        /// On a form shown with ShowDialog, clicking a button whose DialogResult is not None copies
        /// that value to the form and closes it.
        /// </summary>
        internal static void SetDialogResult(object button, DialogResult result)
        {
            ((Button)button).DialogResult = result;
        }

        internal static void SetLinkLabelTabStop(object linkLabel, bool tabStop)
        {
            ((LinkLabel)linkLabel).TabStop = tabStop;
        }

        /// <summary>
        /// LinkClicked needs a LinkLabelLinkClickedEventHandler; a plain EventHandler fails the
        /// cast.
        /// </summary>
        internal static void AddLinkClicked(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        internal static void SetClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Windows shows the caption help button only when both MaximizeBox and MinimizeBox are
        /// false. SetMaximizeBox and SetMinimizeBox must also be given false for the button, and so
        /// HelpButtonClicked, to appear.
        /// </summary>
        internal static void SetHelpButton(object form, bool helpButton)
        {
            ((Form)form).HelpButton = helpButton;
        }

        internal static void SetIcon(object form, object icon)
        {
            ((Form)form).Icon = (Icon)icon;
        }

        internal static void SetMaximizeBox(object form, bool maximizeBox)
        {
            ((Form)form).MaximizeBox = maximizeBox;
        }

        internal static void SetMinimizeBox(object form, bool minimizeBox)
        {
            ((Form)form).MinimizeBox = minimizeBox;
        }

        internal static void SetFormName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// The handler receives CancelEventArgs; setting Cancel to true stops the form from
        /// entering its help cursor mode.
        /// </summary>
        internal static void AddHelpButtonClicked(object form, object handler)
        {
            ((Form)form).HelpButtonClicked += (CancelEventHandler)handler;
        }

        internal static void AddLoad(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// With performLayout true, pending layout runs as soon as the last nested suspension ends;
        /// with false it stays deferred until PerformControlLayout or the next layout request.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Closes the batch opened by BeginInitialize; deferred value and range adjustments on the
        /// component are applied here.
        /// </summary>
        internal static void EndInitialize(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        internal static void ResumeLayoutOf(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformLayoutOf(object control)
        {
            ((Control)control).PerformLayout();
        }
    
        /// <summary>
        /// NoInlining keeps this method as its own frame on the call stack instead of merging it
        /// into callers. It forwards the index to ResourceLookup.o694R2GRVR and returns that result
        /// as is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LookupResource(int index)
        {
            return iYtjGO9ejOVifA9VOL.ResourceLookup.o694R2GRVR(index);
        }

        /// <summary>
        /// A rooted second path replaces the first: (C:\a, b.txt) gives C:\a\b.txt, but (C:\a,
        /// D:\x) gives D:\x. A null argument throws ArgumentNullException.
        /// </summary>
        internal static object CombinePath(object folder, object file)
        {
            return Path.Combine((string)folder, (string)file);
        }

        /// <summary>
        /// Notes the application in the licence log when copying the guide fails.
        /// </summary>
        internal static void ReportApplicationName(object applicationName)
        {
            // AppendLine adds the name plus a line terminator to the shared static StringBuilder;
            // a null name appends just the terminator.
            VWChecker.VWLicense.logStringBuilder.AppendLine((string)applicationName);
        }

        /// <summary>
        /// The hook every form runs before InitializeComponent; no control exists yet, and there is
        /// nothing to prepare.
        /// </summary>
        internal static void PrepareForm(Form form)
        {
        }
    }
}
