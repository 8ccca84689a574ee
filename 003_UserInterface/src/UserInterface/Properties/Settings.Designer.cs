namespace UserInterface.Properties {

    /// <summary>
    /// The user's settings of the settings dialog; defaults are the product defaults of ResetDefaults.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int Accuracy {
            get {
                return ((int)(this["Accuracy"]));
            }
            set {
                this["Accuracy"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Normals {
            get {
                return ((bool)(this["Normals"]));
            }
            set {
                this["Normals"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CheckBoxDontShowAtConvert {
            get {
                return ((bool)(this["CheckBoxDontShowAtConvert"]));
            }
            set {
                this["CheckBoxDontShowAtConvert"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool y_z_flip {
            get {
                return ((bool)(this["y_z_flip"]));
            }
            set {
                this["y_z_flip"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Unit {
            get {
                return ((string)(this["Unit"]));
            }
            set {
                this["Unit"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SectionBox {
            get {
                return ((bool)(this["SectionBox"]));
            }
            set {
                this["SectionBox"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool skipHidden {
            get {
                return ((bool)(this["skipHidden"]));
            }
            set {
                this["skipHidden"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Detailing {
            get {
                return ((int)(this["Detailing"]));
            }
            set {
                this["Detailing"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool StadyConversionFlow {
            get {
                return ((bool)(this["StadyConversionFlow"]));
            }
            set {
                this["StadyConversionFlow"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Texture {
            get {
                return ((bool)(this["Texture"]));
            }
            set {
                this["Texture"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PDFRenderType {
            get {
                return ((string)(this["PDFRenderType"]));
            }
            set {
                this["PDFRenderType"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int LOD {
            get {
                return ((int)(this["LOD"]));
            }
            set {
                this["LOD"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PdfLightType {
            get {
                return ((string)(this["PdfLightType"]));
            }
            set {
                this["PdfLightType"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Include2dViews {
            get {
                return ((bool)(this["Include2dViews"]));
            }
            set {
                this["Include2dViews"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color PdfBackGroundColor {
            get {
                return ((global::System.Drawing.Color)(this["PdfBackGroundColor"]));
            }
            set {
                this["PdfBackGroundColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Pdf2DViewQuality {
            get {
                return ((string)(this["Pdf2DViewQuality"]));
            }
            set {
                this["Pdf2DViewQuality"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PropertyToPDF {
            get {
                return ((bool)(this["PropertyToPDF"]));
            }
            set {
                this["PropertyToPDF"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PropCSVExport {
            get {
                return ((bool)(this["PropCSVExport"]));
            }
            set {
                this["PropCSVExport"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double OBJScaleFactor {
            get {
                return ((double)(this["OBJScaleFactor"]));
            }
            set {
                this["OBJScaleFactor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SeparateOBJs {
            get {
                return ((bool)(this["SeparateOBJs"]));
            }
            set {
                this["SeparateOBJs"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double SeparateObjChunkSize {
            get {
                return ((double)(this["SeparateObjChunkSize"]));
            }
            set {
                this["SeparateObjChunkSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isGuidAsGroupName {
            get {
                return ((bool)(this["isGuidAsGroupName"]));
            }
            set {
                this["isGuidAsGroupName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool exportSelecterEntities {
            get {
                return ((bool)(this["exportSelecterEntities"]));
            }
            set {
                this["exportSelecterEntities"] = value;
            }
        }
    }
}
