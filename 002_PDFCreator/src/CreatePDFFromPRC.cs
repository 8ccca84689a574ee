/*
 * Builds a PDF whose first page embeds a 3D model file as a 3D annotation, with one view per
 * camera that carries lighting, render mode and background colour taken from product settings. For
 * Starter licences the page gets a taller footer with text, a logo and web links. If enabled,
 * createPDF then passes the same document by ref to create2DpdfDoc, which appends one page per
 * image found in a folder. The file is saved only at the end. Any exception in createPDF ends in a
 * message box and a false result, while create2DpdfDoc skips images that fail on their own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MessageBoxForms = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using DialogResult = System.Windows.Forms.DialogResult;

using PdfSharp.Pdf.Annotations;
using System.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using VMModelContainer;
using System.Runtime.CompilerServices;
using VWChecker;
using ProductSettings;
using PDF_Creator.Properties;
using System.Globalization;
using cqbk1w2lmcW8OxpQTq;

namespace PDF_Creator
{
    public class CreatePDFFromPRC
    {
        // PDFsharp's core build finds no system fonts under Mono: its failsafe resolver stands in.
        static CreatePDFFromPRC()
        {
            PdfSharp.Fonts.GlobalFontSettings.FallbackFontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean createPDF(String PdfFilePath, String PRCFilePathWithoutExtention, List<BaseCamera> cameraList, String viewImagePaths)
        {
            bool result;
            try
            {
                // InvariantCulture is read-only, so a clone is edited. The culture is later used
                // to format camera distances, so 12.5 becomes "12.5" and not "12,5" on machines
                // whose culture uses a comma.
                CultureInfo invariantCulture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
                invariantCulture.NumberFormat.NumberDecimalSeparator = ".";
                // This value stays in place when the setting matches no case below, so an unknown
                // light type behaves like "Mix Light".
                String lighting = "210000";
                string pdfLightType = ProductSettings.CommonSettings.getSettings.PdfLightType;
                switch (pdfLightType)
                {
                    case "Bright Light":
                        lighting = "170000";
                        break;
                    case "Bright Flash Light":
                        lighting = "150000";
                        break;
                    case "Sun Light":
                        lighting = "110000";
                        break;
                    case "Mix Light":
                        lighting = "210000";
                        break;
                    case "Mix Dark Light":
                        lighting = "238000";
                        break;
                    case "Dark Light":
                        lighting = "260000";
                        break;
                    case "Dark Flash Light":
                        lighting = "280000";
                        break;
                    case "Flash Light":
                        lighting = "330000";
                        break;
                    case "Pure Black":
                        lighting = "360000";
                        break;
                }
                // This check runs after the switch. When the setting equals this looked-up string,
                // the raw setting text replaces whatever the switch chose.
                if (pdfLightType == StringLookup.M1tJc6U8B(288))
                {
                    lighting = pdfLightType;
                }
                // "Solid" and any unmatched setting both produce this value. Some render types are
                // mapped to numeric strings, while others pass their own name through.
                string renderMode = "330000";
                string pdfRenderType = ProductSettings.CommonSettings.getSettings.PdfRenderType;
                switch (pdfRenderType)
                {
                    case "Solid":
                        renderMode = "330000";
                        break;
                    case "Wireframe":
                        renderMode = "Wireframe";
                        break;
                    case "SolidWireframe":
                        renderMode = "230000";
                        break;
                    case "Transparent":
                        renderMode = "Transparent";
                        break;
                    case "TransparentBoundingBox":
                        renderMode = "TransparentBoundingBox";
                        break;
                    case "TransparentWireframe":
                        renderMode = "250000";
                        break;
                }
                Color bgColor = ProductSettings.CommonSettings.getSettings.PdfBgColor;
                PdfDocument pdfDocument = new PdfDocument();
                pdfDocument.Info.Title = "RvtPDF";
                pdfDocument.Info.Subject = VWLicense.License().ApplicationProductName;
                PdfPage pdfPage = pdfDocument.AddPage();
                // Sizes are in points. The 640 x 370 annotation below, placed at 5,5, leaves a
                // 5-point border on this 650 x 380 page.
                pdfPage.Width = 650;
                pdfPage.Height = 380;
                // Starter pages grow by 30 points, to 410, to make room for the footer strip.
                bool flag2 = VWLicense.License().LicenseType == VWLicense.licenseType.Starter;
                if (flag2)
                {
                    pdfPage.Height = 410;
                }
                // The height must be final before the graphics object is created, because the
                // transformer below flips coordinates using the page height.
                XGraphics xGraphics = XGraphics.FromPdfPage(pdfPage);
                Pdf3DAnnotation pdf3DAnnotation = new Pdf3DAnnotation();
                Pdf3DContent pdf3DContent = new Pdf3DContent(PRCFilePathWithoutExtention);
                // The rectangle is given with a top-left origin and converted to PDF's bottom-left
                // origin. On a 410-point page, y 5..375 maps to 405..35, which keeps the bottom 30
                // points free for the footer.
                XRect world = xGraphics.Transformer.WorldToDefaultPage(new XRect(new XPoint(5.0, 5.0), new XSize(640.0, 370.0)));
                pdf3DAnnotation.Rectangle = new PdfRectangle(world);
                pdfPage.Annotations.Add(pdf3DAnnotation);
                pdf3DAnnotation.Add(pdf3DContent);
                // Cameras without a PDF transformation are skipped. An empty list leaves the 3D
                // content with no views.
                foreach (BaseCamera thisCamera in cameraList)
                {
                    if (thisCamera.TransformationForPdf != null)
                    {
                        pdf3DContent.Add(new Pdf3DCamera(thisCamera.TransformationForPdf, thisCamera.Distance.ToString(invariantCulture), true, thisCamera.FieldOfView, thisCamera.ViewName, lighting, renderMode, bgColor));
                    }
                }
                bool flag4 = VWLicense.License().LicenseType == VWLicense.licenseType.Starter;
                if (flag4)
                {
                    XFont font = new XFont("Arial", 10.0, XFontStyleEx.BoldItalic);
                    // XGraphics measures from the top, so Height - 30 is the bottom 30-point
                    // strip. Text starts at x 101, just right of the 100-point logo.
                    xGraphics.DrawString("Get unresticted version for more features", font, XBrushes.Black, new XRect(101.0, pdfPage.Height - 30.0, pdfPage.Width, 30.0), XStringFormats.CenterLeft);
                    // Subject holds the licence's product name, set above. The blue call-to-action
                    // text and its link are added only for the product names checked here.
                    if (pdfDocument.Info.Subject == "RvtPDF Talvonor Building Price Control App for Revit")
                    {
                        xGraphics.DrawString("     Get Unrestricted Version", font, XBrushes.Blue, new XRect(352.0, pdfPage.Height - 30.0, pdfPage.Width, 30.0), XStringFormats.CenterLeft);
                        // Link rectangles are given directly in PDF space, where y 0..30 is the
                        // bottom strip. This is the same area as the text drawn at Height - 30.
                        PdfRectangle pdfRectangle = new PdfRectangle(new XRect(352.0, 0.0, pdfPage.Width - 352.0, 30.0));
                        pdfPage.AddWebLink(pdfRectangle, "https://talvonor.example");
                    }
                    else if (pdfDocument.Info.Subject == StringLookup.M1tJc6U8B(1114))
                    {
                        xGraphics.DrawString(StringLookup.M1tJc6U8B(1172), font, XBrushes.Blue, new XRect(352.0, pdfPage.Height - 30.0, pdfPage.Width, 30.0), XStringFormats.CenterLeft);
                        PdfRectangle pdfRectangle3 = new PdfRectangle(new XRect(352.0, 0.0, pdfPage.Width - 352.0, 30.0));
                        pdfPage.AddWebLink(pdfRectangle3, StringLookup.M1tJc6U8B(1260));
                    }
                    using Bitmap bitmap = Resources.GetLogoBitmap();
                    using Stream stream = new MemoryStream();
                    // The bitmap goes through an in-memory JPEG because XImage is loaded from a
                    // stream here; the stream is read from its start.
                    bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                    stream.Position = 0;
                    XImage image = XImage.FromStream(stream);
                    // The logo is scaled into a 100 x 30 box at the left end of the footer strip.
                    xGraphics.DrawImage(image, 0.0, pdfPage.Height - 30.0, 100.0, 30.0);
                    // In PDF space, like the links above: the bottom strip under the logo.
                    PdfRectangle pdfRectangle2 = new PdfRectangle(new XRect(0.0, 0.0, 100.0, 30.0));
                    pdfPage.AddWebLink(pdfRectangle2, "https://voilawebapp.example/apps/");
                }
                // Image pages are added only when the setting is on and a folder path was given.
                if (ProductSettings.CommonSettings.getSettings.Include2dViews && !string.IsNullOrEmpty(viewImagePaths))
                {
                    // Pages are added to the same document through ref. The returned reference is
                    // ignored.
                    create2DpdfDoc(viewImagePaths, ref pdfDocument);
                }
                pdfDocument.Save(PdfFilePath);
                result = true;
            }
            catch
            {
                // Any failure is caught here, including a failed save, and then reported by the
                // method returning false.
                MessageBoxForms.Show("There was a problem with Export to Pdf !!!", "RvtPDF Talvonor Building Price Control App for Revit", MessageBoxButtons.OK);
                result = false;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PdfDocument create2DpdfDoc(String viewImagePaths, ref PdfDocument document)
        {
            // An empty path returns the document untouched.
            if (string.IsNullOrEmpty(viewImagePaths))
            {
                return document;
            }
            string[] viewsArr;
            int c;
            string sPic;
            // Only files matching this looked-up pattern are used. If the folder is missing, the
            // exception is raised outside the per-file try and reaches the caller.
            viewsArr = Directory.GetFiles(viewImagePaths, StringLookup.M1tJc6U8B(1670));
            c = 0;
            while (c < viewsArr.Length)
            {
                sPic = viewsArr[c];
                try
                {
                    // The image is loaded before its page is added, so an unreadable file adds no page.
                    using XImage img = XImage.FromFile(sPic);
                    PdfPage pdfPage = document.AddPage();
                    XGraphics xGfx = XGraphics.FromPdfPage(pdfPage);
                    double imgWidth = img.PointWidth;
                    double imgHeight = img.PointHeight;
                    // The margin and title band scale with the image. For a 1000 x 500 point
                    // image, the margin is 20, the title band is 50, and the page becomes 1020 x
                    // 550.
                    double sideMargin = imgWidth / 50.0;
                    double titleHeight = imgHeight / 10.0;
                    pdfPage.Width = imgWidth + sideMargin;
                    pdfPage.Height = imgHeight + titleHeight;
                    // A light gray fill covers the whole page and shows as a frame around the
                    // image.
                    xGfx.DrawRectangle(XBrushes.LightGray, new XRect(0.0, 0.0, pdfPage.Width.Point, pdfPage.Height.Point));
                    // In the example above, the image is drawn at 10, 12.5 with its full 1000 x
                    // 500 size, since page size minus the margins gives back the image size.
                    xGfx.DrawImage(img, sideMargin / 2.0, titleHeight * 0.25, pdfPage.Width.Point - sideMargin, pdfPage.Height.Point - titleHeight);
                    XFont titleFont = new XFont("Arial", titleHeight * 0.5, XFontStyleEx.BoldItalic);
                    // The file name is the title, set in a font half the band height (25 in the
                    // example). It is placed at y = 550 - 50 + 12.5 = 512.5, just below the image.
                    xGfx.DrawString(Path.GetFileNameWithoutExtension(sPic), titleFont, XBrushes.Black, new XRect(sideMargin / 2.0, pdfPage.Height.Point - titleHeight + titleHeight * 0.25, pdfPage.Width.Point - sideMargin, titleHeight), XStringFormats.CenterLeft);
                }
                catch
                {
                }
                // The index advances outside the try, so a failing image does not stop the
                // remaining files.
                c++;
            }
            return document;
        }
    }
}
