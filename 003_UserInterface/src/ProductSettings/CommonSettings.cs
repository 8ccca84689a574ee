using System.Drawing;

namespace ProductSettings
{
    /// <summary>
    /// The settings in force for a conversion: one shared instance, filled from the stored user
    /// settings when it is first used in a process and again when the settings dialog saves, read
    /// by the PDF writer and the mesh model.
    /// </summary>
    public class CommonSettings
    {
        public static CommonSettings getSettings { get; } = new CommonSettings();

        static CommonSettings()
        {
            UserInterface.ProductSettingsDialog.CopyUserSettingsToCommonSettings();
        }

        public int Accuracy { get; set; }
        public bool Normals { get; set; }
        public bool CheckBoxDontShowAtConvert { get; set; }
        public bool Y_Z_Flip { get; set; }
        public bool ExportSelecterEntities { get; set; }
        public bool SkipHiddenEntities { get; set; }
        public string Unit { get; set; }
        public bool SectionBox { get; set; }
        public int Detailing { get; set; }
        public bool StadyConversionFlow { get; set; }
        public bool Texture { get; set; }
        public string PdfRenderType { get; set; }
        public int lod { get; set; }
        public string PdfLightType { get; set; }
        public bool Include2dViews { get; set; }
        public Color PdfBgColor { get; set; }
        public string Pdf2DViewQuality { get; set; }
        public bool PropertyToPDF { get; set; }
        public bool PropCSVExport { get; set; }
        public bool SeparateOBJs { get; set; }
        public double SeparateObjChunkSize { get; set; }
        public double ObjScaleFactor { get; set; }
        public bool IsGuidAsGroupName { get; set; }
    }
}
