/*
 * Static helpers that take `object` arguments and cast them to WinForms controls, the `Settings`
 * store, `ProductSettings.CommonSettings`, `Resources` images or license and assembly objects,
 * then read or write one member. A wrong argument type fails at the cast with
 * `InvalidCastException`, and a null control or settings object fails at the member access with
 * `NullReferenceException`. The getters and setters come in matching pairs, so a caller can move a
 * value from a control into `Settings`, from `Settings` back into a control, or into
 * `CommonSettings`. Values written to `Settings` stay in memory until `SaveUserSettings` runs. The
 * remaining helpers wrap string, character, process, dialog and color calls from the framework.
 */
#region

using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using UserInterface.Properties;

using VWChecker;

using Color = System.Drawing.Color;
using Form = System.Windows.Forms.Form;

#endregion

namespace UserInterface {
    public partial class ProductSettingsDialog : Form {
        #region Methods

        /// <summary>
        /// Delegates entirely to `Core.Bootstrapper.WarmUp`; it takes no arguments and returns
        /// nothing, so any effect comes from that call alone.
        /// </summary>
        internal static void RunStartupSequence() {
            Core.Bootstrapper.WarmUp();
        }

        internal static void SetControlVisible( object control, bool visible ) {
            ( (Control)control ).Visible = visible;
        }

        internal static void SetControlHeight( object control, int height ) {
            ( (Control)control ).Height = height;
        }

        /// <summary>
        /// Has the same body as `SetControlHeight`, so either one gives the same result.
        /// </summary>
        internal static void SetControlHeightAlt( object control, int height ) {
            ( (Control)control ).Height = height;
        }

        /// <summary>
        /// `Point` is a struct, so the caller gets a copy; changing its X or Y does not move the
        /// control until the changed value is passed to `SetControlLocation`.
        /// </summary>
        internal static Point GetControlLocation( object control ) {
            return ( (Control)control ).Location;
        }

        internal static void SetControlLocation( object control, Point location ) {
            ( (Control)control ).Location = location;
        }

        internal static int GetControlHeight( object control ) {
            return ( (Control)control ).Height;
        }

        /// <summary>
        /// Returns a constant that does not depend on any state.
        /// </summary>
        internal static bool AlwaysTrue() {
            return true;
        }

        internal static bool AlwaysFalse() {
            return false;
        }

        /// <summary>
        /// The returned object is the one the `Set*Setting` and `Get*Setting` helpers below cast
        /// back to `Settings`, and the one `SaveUserSettings` persists.
        /// </summary>
        internal static object GetUserSettings() {
            return Settings.Default;
        }

        /// <summary>
        /// The value lies within the track bar's Minimum and Maximum, so it can be stored directly
        /// in an int setting such as `Accuracy`, `Detailing` or `LOD`.
        /// </summary>
        internal static int GetTrackBarValue( object trackBar ) {
            return ( (TrackBar)trackBar ).Value;
        }

        internal static void SetAccuracySetting( object settings, int value ) {
            ( (Settings)settings ).Accuracy = value;
        }

        internal static bool GetRadioChecked( object radioButton ) {
            return ( (RadioButton)radioButton ).Checked;
        }

        internal static void SetNormalsSetting( object settings, bool value ) {
            ( (Settings)settings ).Normals = value;
        }

        internal static bool GetCheckBoxChecked( object checkBox ) {
            return ( (CheckBox)checkBox ).Checked;
        }

        internal static void SetDontShowAtConvertSetting( object settings, bool value ) {
            ( (Settings)settings ).CheckBoxDontShowAtConvert = value;
        }

        internal static void SetYZFlipSetting( object settings, bool value ) {
            ( (Settings)settings ).y_z_flip = value;
        }

        /// <summary>
        /// Returns the control's text boxed as `object`; the string setters cast it back with
        /// `(string)`, which lets null through but throws on any other type.
        /// </summary>
        internal static object GetControlText( object control ) {
            return ( (Control)control ).Text;
        }

        internal static void SetUnitSetting( object settings, object value ) {
            ( (Settings)settings ).Unit = (string)value;
        }

        internal static void SetSectionBoxSetting( object settings, bool value ) {
            ( (Settings)settings ).SectionBox = value;
        }

        internal static void SetSkipHiddenSetting( object settings, bool value ) {
            ( (Settings)settings ).skipHidden = value;
        }

        internal static void SetDetailingSetting( object settings, int value ) {
            ( (Settings)settings ).Detailing = value;
        }

        /// <summary>
        /// `StadyConversionFlow` is spelled here exactly as the property is named on `Settings`.
        /// </summary>
        internal static void SetSteadyConversionFlowSetting( object settings, bool value ) {
            ( (Settings)settings ).StadyConversionFlow = value;
        }

        internal static void SetTextureSetting( object settings, bool value ) {
            ( (Settings)settings ).Texture = value;
        }

        internal static void SetPdfRenderTypeSetting( object settings, object value ) {
            ( (Settings)settings ).PDFRenderType = (string)value;
        }

        internal static void SetLodSetting( object settings, int value ) {
            ( (Settings)settings ).LOD = value;
        }

        internal static void SetPdfLightTypeSetting( object settings, object value ) {
            ( (Settings)settings ).PdfLightType = (string)value;
        }

        internal static void SetInclude2dViewsSetting( object settings, bool value ) {
            ( (Settings)settings ).Include2dViews = value;
        }

        /// <summary>
        /// Paired with `SetPdfBackgroundColorSetting`, so a swatch control's back color can serve
        /// as the stored PDF background color.
        /// </summary>
        internal static Color GetControlBackColor( object control ) {
            return ( (Control)control ).BackColor;
        }

        internal static void SetPdfBackgroundColorSetting( object settings, Color value ) {
            ( (Settings)settings ).PdfBackGroundColor = value;
        }

        internal static void SetPdf2DViewQualitySetting( object settings, object value ) {
            ( (Settings)settings ).Pdf2DViewQuality = (string)value;
        }

        internal static void SetPropertyToPdfSetting( object settings, bool value ) {
            ( (Settings)settings ).PropertyToPDF = value;
        }

        internal static void SetPropCsvExportSetting( object settings, bool value ) {
            ( (Settings)settings ).PropCSVExport = value;
        }

        /// <summary>
        /// The scale factor and the chunk size are doubles, unlike the int track-bar settings.
        /// </summary>
        internal static void SetObjScaleFactorSetting( object settings, double value ) {
            ( (Settings)settings ).OBJScaleFactor = value;
        }

        internal static void SetSeparateObjsSetting( object settings, bool value ) {
            ( (Settings)settings ).SeparateOBJs = value;
        }

        internal static void SetGuidAsGroupNameSetting( object settings, bool value ) {
            ( (Settings)settings ).isGuidAsGroupName = value;
        }

        internal static void SetSeparateObjChunkSizeSetting( object settings, double value ) {
            ( (Settings)settings ).SeparateObjChunkSize = value;
        }

        /// <summary>
        /// The cast is to `SettingsBase` rather than `Settings`, so any settings object derived
        /// from it is accepted; `Save` writes the current in-memory values to their persistent
        /// store.
        /// </summary>
        internal static void SaveUserSettings( object settings ) {
            ( (System.Configuration.SettingsBase)settings ).Save();
        }

        /// <summary>
        /// The getters from here on read the same `Settings` properties the setters above write, so
        /// a control can be loaded from the stored values.
        /// </summary>
        internal static bool GetNormalsSetting( object settings ) {
            return ( (Settings)settings ).Normals;
        }

        internal static void SetRadioChecked( object radioButton, bool value ) {
            ( (RadioButton)radioButton ).Checked = value;
        }

        internal static bool GetDontShowAtConvertSetting( object settings ) {
            return ( (Settings)settings ).CheckBoxDontShowAtConvert;
        }

        internal static void SetCheckBoxChecked( object checkBox, bool value ) {
            ( (CheckBox)checkBox ).Checked = value;
        }

        internal static bool GetYZFlipSetting( object settings ) {
            return ( (Settings)settings ).y_z_flip;
        }

        internal static object GetUnitSetting( object settings ) {
            return ( (Settings)settings ).Unit;
        }

        internal static void SetControlText( object control, object text ) {
            ( (Control)control ).Text = (string)text;
        }

        internal static bool GetSectionBoxSetting( object settings ) {
            return ( (Settings)settings ).SectionBox;
        }

        internal static bool GetSkipHiddenSetting( object settings ) {
            return ( (Settings)settings ).skipHidden;
        }

        internal static int GetDetailingSetting( object settings ) {
            return ( (Settings)settings ).Detailing;
        }

        /// <summary>
        /// `TrackBar.Value` throws `ArgumentOutOfRangeException` when the value falls outside
        /// Minimum to Maximum, so a stored value must be in range before it is applied.
        /// </summary>
        internal static void SetTrackBarValue( object trackBar, int value ) {
            ( (TrackBar)trackBar ).Value = value;
        }

        internal static bool GetSteadyConversionFlowSetting( object settings ) {
            return ( (Settings)settings ).StadyConversionFlow;
        }

        internal static bool GetTextureSetting( object settings ) {
            return ( (Settings)settings ).Texture;
        }

        internal static object GetPdfRenderTypeSetting( object settings ) {
            return ( (Settings)settings ).PDFRenderType;
        }

        internal static object GetPdfLightTypeSetting( object settings ) {
            return ( (Settings)settings ).PdfLightType;
        }

        internal static bool GetInclude2dViewsSetting( object settings ) {
            return ( (Settings)settings ).Include2dViews;
        }

        /// <summary>
        /// Paired with `SetControlBackColor`, so the stored PDF background color can be shown on a
        /// control.
        /// </summary>
        internal static Color GetPdfBackgroundColorSetting( object settings ) {
            return ( (Settings)settings ).PdfBackGroundColor;
        }

        internal static void SetControlBackColor( object control, Color color ) {
            ( (Control)control ).BackColor = color;
        }

        internal static object GetPdf2DViewQualitySetting( object settings ) {
            return ( (Settings)settings ).Pdf2DViewQuality;
        }

        internal static bool GetPropertyToPdfSetting( object settings ) {
            return ( (Settings)settings ).PropertyToPDF;
        }

        internal static bool GetPropCsvExportSetting( object settings ) {
            return ( (Settings)settings ).PropCSVExport;
        }

        internal static bool GetSeparateObjsSetting( object settings ) {
            return ( (Settings)settings ).SeparateOBJs;
        }

        internal static bool GetGuidAsGroupNameSetting( object settings ) {
            return ( (Settings)settings ).isGuidAsGroupName;
        }

        internal static double GetSeparateObjChunkSizeSetting( object settings ) {
            return ( (Settings)settings ).SeparateObjChunkSize;
        }

        internal static double GetObjScaleFactorSetting( object settings ) {
            return ( (Settings)settings ).OBJScaleFactor;
        }

        internal static int GetAccuracySetting( object settings ) {
            return ( (Settings)settings ).Accuracy;
        }

        internal static int GetLodSetting( object settings ) {
            return ( (Settings)settings ).LOD;
        }

        /// <summary>
        /// Calls `Form.Close`; the argument must be a `Form` instance.
        /// </summary>
        internal static void CloseDialog( object form ) {
            ( (Form)form ).Close();
        }

        /// <summary>
        /// Like `TrackBar.Value`, `NumericUpDown.Value` throws `ArgumentOutOfRangeException`
        /// outside Minimum to Maximum. A double setting needs conversion to decimal first.
        /// </summary>
        internal static void SetNumericUpDownValue( object numericUpDown, decimal value ) {
            ( (NumericUpDown)numericUpDown ).Value = value;
        }

        /// <summary>
        /// Alpha is fixed at 255, so the color is fully opaque; for example, (255, 0, 0) gives
        /// opaque red. Any component outside 0 to 255 makes `FromArgb` throw `ArgumentException`.
        /// </summary>
        internal static Color MakeColorFromRgb( int red, int green, int blue ) {
            return Color.FromArgb( red, green, blue );
        }

        /// <summary>
        /// Returns whatever `CommonSettings.getSettings` yields; the `SetCommon*` helpers cast it
        /// back to `ProductSettings.CommonSettings`.
        /// </summary>
        internal static object GetCommonSettings() {
            return ProductSettings.CommonSettings.getSettings;
        }

        /// <summary>
        /// The `SetCommon*` setters mirror the `Settings` setters, but several property names
        /// differ between the two stores. For example, `y_z_flip` corresponds to `Y_Z_Flip`,
        /// `skipHidden` to `SkipHiddenEntities`, `LOD` to `lod`, and `PdfBackGroundColor` to
        /// `PdfBgColor`.
        /// </summary>
        internal static void SetCommonAccuracy( object settings, int value ) {
            ( (ProductSettings.CommonSettings)settings ).Accuracy = value;
        }

        internal static void SetCommonNormals( object settings, bool value ) {
            ( (ProductSettings.CommonSettings)settings ).Normals = value;
        }

        internal static void SetCommonDontShowAtConvert( object settings, bool value ) {
            ( (ProductSettings.CommonSettings)settings ).CheckBoxDontShowAtConvert = value;
        }

        internal static void SetCommonYZFlip( object settings, bool value ) {
            ( (ProductSettings.CommonSettings)settings ).Y_Z_Flip = value;
        }

        /// <summary>
        /// Reads `exportSelecterEntities` from `Settings`; within these helpers it is paired only
        /// with `SetCommonExportSelecterEntities`, not with a `Settings` setter.
        /// </summary>
        internal static bool GetExportSelecterEntitiesSetting( object settings ) {
            return ( (Settings)settings ).exportSelecterEntities;
        }

        internal static void SetCommonExportSelecterEntities( object settings, bool value ) {
            ( (ProductSettings.CommonSettings)settings ).ExportSelecterEntities = value;
        }

        /// <summary>
        /// Corresponds to the `skipHidden` value read by `GetSkipHiddenSetting`.
        /// </summary>
        internal static void SetCommonSkipHiddenEntities( object settings, bool value ) {
            ( (ProductSettings.CommonSettings)settings ).SkipHiddenEntities = value;
        }

        internal static void SetCommonUnit( object settings, object value ) {
            ( (ProductSettings.CommonSettings)settings ).Unit = (string)value;
        }

        internal static void SetCommonSectionBox( object settings, bool value ) {
            ( (ProductSettings.CommonSettings)settings ).SectionBox = value;
        }

        internal static void SetCommonDetailing( object settings, int value ) {
            ( (ProductSettings.CommonSettings)settings ).Detailing = value;
        }

        internal static void SetCommonSteadyConversionFlow( object settings, bool value ) {
            ( (ProductSettings.CommonSettings)settings ).StadyConversionFlow = value;
        }

        internal static void SetCommonTexture( object settings, bool value ) {
            ( (ProductSettings.CommonSettings)settings ).Texture = value;
        }

        internal static void SetCommonPdfRenderType( object settings, object value ) {
            ( (ProductSettings.CommonSettings)settings ).PdfRenderType = (string)value;
        }

        /// <summary>
        /// Writes the lowercase `lod` member on `CommonSettings`, which corresponds to `LOD` on
        /// `Settings`.
        /// </summary>
        internal static void SetCommonLod( object settings, int value ) {
            ( (ProductSettings.CommonSettings)settings ).lod = value;
        }

        internal static void SetCommonPdfLightType( object settings, object value ) {
            ( (ProductSettings.CommonSettings)settings ).PdfLightType = (string)value;
        }

        internal static void SetCommonInclude2dViews( object settings, bool value ) {
            ( (ProductSettings.CommonSettings)settings ).Include2dViews = value;
        }

        /// <summary>
        /// Corresponds to `PdfBackGroundColor` on `Settings`.
        /// </summary>
        internal static void SetCommonPdfBgColor( object settings, Color value ) {
            ( (ProductSettings.CommonSettings)settings ).PdfBgColor = value;
        }

        internal static void SetCommonPdf2DViewQuality( object settings, object value ) {
            ( (ProductSettings.CommonSettings)settings ).Pdf2DViewQuality = (string)value;
        }

        internal static void SetCommonPropertyToPdf( object settings, bool value ) {
            ( (ProductSettings.CommonSettings)settings ).PropertyToPDF = value;
        }

        internal static void SetCommonPropCsvExport( object settings, bool value ) {
            ( (ProductSettings.CommonSettings)settings ).PropCSVExport = value;
        }

        internal static void SetCommonSeparateObjs( object settings, bool value ) {
            ( (ProductSettings.CommonSettings)settings ).SeparateOBJs = value;
        }

        internal static void SetCommonSeparateObjChunkSize( object settings, double value ) {
            ( (ProductSettings.CommonSettings)settings ).SeparateObjChunkSize = value;
        }

        internal static void SetCommonObjScaleFactor( object settings, double value ) {
            ( (ProductSettings.CommonSettings)settings ).ObjScaleFactor = value;
        }

        internal static void SetCommonIsGuidAsGroupName( object settings, bool value ) {
            ( (ProductSettings.CommonSettings)settings ).IsGuidAsGroupName = value;
        }

        /// <summary>
        /// Each `GetPreview*` helper returns one image from `Resources` as `object`, and
        /// `SetPictureBoxImage` casts it back to `Image` for display.
        /// </summary>
        internal static object GetPreviewLod1To3() {
            return Resources.GetPreviewLod1To3();
        }

        /// <summary>
        /// The argument must be an `Image` or null; a null argument clears the picture box.
        /// </summary>
        internal static void SetPictureBoxImage( object pictureBox, object image ) {
            ( (PictureBox)pictureBox ).Image = (Image)image;
        }

        internal static object GetPreviewLod4To6() {
            return Resources.GetPreviewLod4To6();
        }

        internal static object GetPreviewDefault() {
            return Resources.GetPreviewDefault();
        }

        internal static object GetPreviewLod7To9() {
            return Resources.GetPreviewLod7To9();
        }

        internal static object GetPreviewLod13To15() {
            return Resources.GetPreviewLod13To15();
        }

        /// <summary>
        /// `string.Concat` treats null arguments as empty strings; for example, "a", null, "b", "c"
        /// gives "abc".
        /// </summary>
        internal static object ConcatFourStrings( object first, object second, object third, object fourth ) {
            return string.Concat( (string)first, (string)second, (string)third, (string)fourth );
        }

        /// <summary>
        /// Returns the started `Process` boxed as `object`; `Process.Start` can return null when it
        /// does not start a new process.
        /// </summary>
        internal static object StartProcess( object fileName ) {
            return Process.Start( (string)fileName );
        }

        /// <summary>
        /// `ShowDialog` blocks until the user closes the dialog; its result, such as OK or Cancel,
        /// tells whether a chosen value like a color should be applied.
        /// </summary>
        internal static DialogResult ShowDialogResult( object dialog ) {
            return ( (CommonDialog)dialog ).ShowDialog();
        }

        /// <summary>
        /// Holds the color chosen in the dialog, so it should only be applied after
        /// `ShowDialogResult` returns OK.
        /// </summary>
        internal static Color GetSelectedColor( object colorDialog ) {
            return ( (ColorDialog)colorDialog ).Color;
        }

        internal static void SetControlForeColor( object control, Color color ) {
            ( (Control)control ).ForeColor = color;
        }

        internal static void SetControlEnabled( object control, bool enabled ) {
            ( (Control)control ).Enabled = enabled;
        }

        /// <summary>
        /// The key-press helpers from here on let a handler inspect a typed character and reject it
        /// by setting `Handled`.
        /// </summary>
        internal static char GetKeyChar( object e ) {
            return ( (KeyPressEventArgs)e ).KeyChar;
        }

        internal static bool IsControlCharacter( char c ) {
            return char.IsControl( c );
        }

        /// <summary>
        /// `char.IsDigit` accepts any Unicode decimal digit, not only '0' through '9'.
        /// </summary>
        internal static bool IsDigitCharacter( char c ) {
            return char.IsDigit( c );
        }

        /// <summary>
        /// Setting `Handled` to true stops the control from taking the character, so the keystroke
        /// is dropped.
        /// </summary>
        internal static void SetKeyPressHandled( object e, bool handled ) {
            ( (KeyPressEventArgs)e ).Handled = handled;
        }

        /// <summary>
        /// Returns -1 when the character is absent; for example, "1.5" with '.' gives 1, and "15"
        /// gives -1.
        /// </summary>
        internal static int IndexOfCharacter( object text, char c ) {
            return ( (string)text ).IndexOf( c );
        }

        internal static object GetLicense() {
            // This returns the license object made at start. The host application's name is read from it.
            return VWLicense.License();
        }

        /// <summary>
        /// `AppliactionName` is spelled here exactly as the member is named on `VWLicense`.
        /// </summary>
        internal static object GetApplicationName( object license ) {
            return ( (VWLicense)license ).AppliactionName;
        }

        /// <summary>
        /// `string.Contains` compares ordinally and is case-sensitive, and it throws
        /// `ArgumentNullException` if the value is null.
        /// </summary>
        internal static bool StringContains( object text, object value ) {
            return ( (string)text ).Contains( (string)value );
        }

        /// <summary>
        /// `GetExecutingAssembly` returns the assembly holding this code, which is the one
        /// containing `ProductSettingsDialog`.
        /// </summary>
        internal static object GetExecutingAssembly() {
            return Assembly.GetExecutingAssembly();
        }

        /// <summary>
        /// `Location` is the file path from which that assembly was loaded.
        /// </summary>
        internal static object GetAssemblyLocation( object assembly ) {
            return ( (Assembly)assembly ).Location;
        }

        #endregion
    }
}
