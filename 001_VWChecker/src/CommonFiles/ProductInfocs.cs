/*
 * Declares shared name and result enumerations and a lookup that rewrites a product name into a
 * second spelling. The enumerations hold no logic, and getstring is a static switch with no shared
 * state, so calls need no order.
 */
using System;

namespace CommonFiles
{
    public class ProductInfocs
    {
        /// <summary>
        /// Members are numbered implicitly from zero, so Fusion is 0 and CADConverter is 9;
        /// reordering changes any stored or cast integer.
        /// </summary>
        public enum AppliactionName
        {
            Fusion,
            Inventor,
            Navisworks,
            AutoCAD,
            Max,
            Maya,
            Solidworks,
            Revit,
            General,
            CADConverter
        }
        /// <summary>
        /// Same implicit numbering: OBJ_Converter is 0 and ALL is 10. _3DPDF_Converter has its
        /// leading underscore because an identifier cannot begin with a digit.
        /// </summary>
        public enum ProductName
        {
            OBJ_Converter,
            PLD_Converter,
            PLY_Converter,
            OBJ_Importer,
            HTML_Converter,
            FBX_Converter,
            _3DPDF_Converter,
            Publish_to_Mobile_View,
            DXF_Converter,
            AR_VR,
            ALL
        }
    }

    public class ErrorClass
    {
        /// <summary>
        /// SUCCESS is 0, so a default-initialized value of this type reads as SUCCESS.
        /// </summary>
        public enum error
        {
            SUCCESS,
            FALSE
        }
    }

    public class productNameForReg
    {
        /// <summary>
        /// Matching is exact and case-sensitive, so an input must equal a case label character for
        /// character.
        /// </summary>
        public static string getstring(string productName) {
            switch (productName)
            {
                case "OBJ_Importer_for_Max":
                    return "OBJ_Importer_for_Max";
                // Most Navisworks cases insert "_API" after "Navisworks", e.g.
                // "OBJ_Converter_for_Navisworks_2009" becomes
                // "OBJ_Converter_for_Navisworks_API_2009". Some inputs, such as the Max importer,
                // come back unchanged.
                case "OBJ_Converter_for_Navisworks_2009":
                    return "OBJ_Converter_for_Navisworks_API_2009";
                case "OBJ_Converter_for_Navisworks_2012":
                    return "OBJ_Converter_for_Navisworks_API_2012";
                case "OBJ_Converter_for_Navisworks_2010_for_Windows_64-bit":
                    return "OBJ_Converter_for_Navisworks_API_2010_for_Windows_64-bit";
                case "OBJ_Converter_for_Navisworks_2010_(32-bit)":
                    return "OBJ_Converter_for_Navisworks_API_2010_(32-bit)";
                case "OBJ_Converter_for_Navisworks_2008":
                    return "OBJ_Converter_for_Navisworks_API_2008";
                case "Fbx_Converter_for_inventor_2020_64-bit":
                    return "Fbx_Converter_for_Inventor_2020_64-bit";
                case "OBJ_Converter_for_Navisworks_2019":
                    return "OBJ_Converter_for_Navisworks_API_2019";
                case "OBJ_Converter_for_Navisworks_2011_(64-bit)":
                    return "OBJ_Converter_for_Navisworks_API_2011_(64-bit)";
                // Unlike the other results, this one uses spaces and upper-case PLY2.
                case "ply2_Converter_for_Navisworks_2018":
                    return "PLY2 Converter for Navisworks API 2018";
                case "OBJ_Converter_for_Navisworks_2018_(64-bit)":
                    return "OBJ_Converter_for_Navisworks_API_2018_(64-bit)";
                case "OBJ_Converter_for_Navisworks_2011":
                    return "OBJ_Converter_for_Navisworks_API_2011";
                case "HTML5_Converter_for_Navisworks_2011":
                    return "HTML5_Converter_for_Navisworks_API_2011";
                case "Fbx_Converter_for_inventor_2021_64-bit":
                    return "Fbx_Converter_for_Inventor_2021_64-bit";
                case "OBJ_Converter_for_Navisworks_2012_(64-bit)":
                    return "OBJ_Converter_for_Navisworks_API_2012_(64-bit)";
                case "OBJ_Importer_for_Maya_2012,2013":
                    return "OBJ_Importer_for_Maya_2012,2013";
                case "DXF_Converter_for_Inventor_2012":
                    return "DXF_Converter_for_Inventor_2012";
                case "Fbx_Converter_for_Inventor_2011_-_64-bit":
                    return "Fbx_Converter_for_Inventor_2011_-_64-bit";
                case "HTML_Converter_for_Navisworks_2010_(32-bit)":
                    return "HTML_Converter_for_Navisworks_API_2010_(32-bit)";
                // An unlisted name or a null argument ends here, so callers get an empty string
                // rather than an exception.
                default:
                    return string.Empty;
            }
        }

    }
}
