/*
 * Writes PDFs from a small PRC file and a set of cameras through CreatePDFFromPRC, then reads them
 * back with PdfSharp. It checks the page, the 3D annotation, the embedded artwork and one view per
 * placed camera, the error path for a missing PRC file, and the extra pages for 2D views. Every
 * message box is answered OK and collected. CommonSettings is shared between tests, so each test
 * that depends on Include2dViews sets it itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PDF_Creator;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;
using ProductSettings;
using VMModelContainer;
using VWChecker;
using Xunit;

namespace Tests
{
    public class PdfTests
    {
        /// <summary>
        /// Each run gets its own folder under the temp path, created once when the class is first
        /// used.
        /// </summary>
        static readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pdf-tests-" + Guid.NewGuid())).FullName;
        /// <summary>
        /// Any bytes serve as the artwork: the test only checks that they are embedded unchanged.
        /// </summary>
        static readonly byte[] artwork = Encoding.ASCII.GetBytes("PRC artwork of a small model");

        /// <summary>
        /// Writes the artwork as name.prc and returns the path without the extension, which is the
        /// form createPDF takes.
        /// </summary>
        static string Prc(string name)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path + ".prc", artwork);
            return path;
        }

        static bool CreatePdf(string pdf, string prc, string viewImages, out List<string> boxes)
        {
            VWLicense.License("Revit", "_3DPDF_Converter");
            // The middle camera has no PDF transformation and is expected to yield no view.
            var cameras = new List<BaseCamera>
            {
                new BaseCamera { ViewName = "Front", TransformationForPdf = "1 0 0 0 0 -1 0 1 0 0 -100.5 0", Distance = 12.5, FieldOfView = 30 },
                new BaseCamera { ViewName = "Unplaced" },
                new BaseCamera { ViewName = "Top", TransformationForPdf = "1 0 0 0 1 0 0 0 -1 0 0 100", Distance = 100, FieldOfView = 45 },
            };
            bool result = false;
            boxes = Ui.AnswerMessageBoxes(DialogResult.OK, () => result = new CreatePDFFromPRC().createPDF(pdf, prc, cameras, viewImages));
            return result;
        }

        /// <summary>
        /// Array entries may be integers or reals, and both are read as doubles.
        /// </summary>
        static double[] Numbers(PdfItem array) => ((PdfArray)array).Elements.Select(n => n is PdfInteger i ? i.Value : ((PdfReal)n).Value).ToArray();

        [Fact]
        public void WritesTheArtworkAndOneViewPerPlacedCamera()
        {
            CommonSettings.getSettings.PdfLightType = "Sun Light";
            CommonSettings.getSettings.PdfRenderType = "Wireframe";
            CommonSettings.getSettings.PdfBgColor = Color.FromArgb(51, 102, 153);
            CommonSettings.getSettings.Include2dViews = false;
            string pdf = Path.Combine(folder, "model.pdf");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // A comma-decimal culture checks that numbers are still written with a point. The raw
            // text search for /CO 12.5 confirms it, and the finally restores the thread's culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            bool written;
            List<string> boxes;
            try { written = CreatePdf(pdf, Prc("model"), null, out boxes); }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
            Assert.True(written);
            Assert.Empty(boxes);

            PdfDocument document = PdfReader.Open(pdf, PdfDocumentOpenMode.Import);
            PdfPage page = document.Pages.Cast<PdfPage>().Single();
            // The 650 by 380 page holds the annotation inset by 5 points on every side.
            Assert.Equal(new[] { 650.0, 380.0 }, new[] { page.Width.Point, page.Height.Point });
            PdfDictionary annotation = (PdfDictionary)((PdfReference)page.Elements.GetArray("/Annots").Elements[0]).Value;
            Assert.Equal("/3D", annotation.Elements.GetName("/Subtype"));
            Assert.Equal(new[] { 5.0, 5.0, 645.0, 375.0 }, Numbers(annotation.Elements["/Rect"]));
            PdfDictionary content = annotation.Elements.GetDictionary("/3DD");
            Assert.Equal("/PRC", content.Elements.GetName("/Subtype"));
            Assert.Equal(artwork, content.Stream.UnfilteredValue);

            PdfDictionary[] views = content.Elements.GetArray("/VA").Elements.Cast<PdfDictionary>().ToArray();
            // Only the two placed cameras become views, in order, each with its twelve
            // transformation numbers, its distance and its field of view.
            Assert.Equal(new[] { "Front", "Top" }, views.Select(v => v.Elements.GetString("/XN")));
            PdfDictionary front = views[0];
            Assert.Equal(new[] { 1.0, 0, 0, 0, 0, -1, 0, 1, 0, 0, -100.5, 0 }, Numbers(front.Elements["/C2W"]));
            Assert.Equal(12.5, front.Elements.GetReal("/CO"));
            Assert.Contains("/CO 12.5", File.ReadAllText(pdf, Encoding.ASCII));
            Assert.Equal(30, front.Elements.GetDictionary("/P").Elements.GetReal("/FOV"));
            // The background colour 51, 102, 153 is divided by 255, giving 0.2, 0.4, 0.6.
            Assert.Equal(new[] { 0.2, 0.4, 0.6 }, Numbers(front.Elements.GetDictionary("/BG").Elements["/C"]));
            Assert.Equal("/Wireframe", front.Elements.GetDictionary("/RM").Elements.GetName("/Subtype"));
            Assert.Equal("/110000", front.Elements.GetDictionary("/LS").Elements.GetName("/Subtype"));
            Assert.Equal(45, views[1].Elements.GetDictionary("/P").Elements.GetReal("/FOV"));
        }

        [Fact]
        public void AMissingPrcFileIsReportedAndNothingIsWritten()
        {
            string pdf = Path.Combine(folder, "missing.pdf");
            // A missing PRC file gives one error box, a false result and no PDF on disk.
            Assert.False(CreatePdf(pdf, Path.Combine(folder, "no-such-model"), null, out List<string> boxes));
            Assert.Equal(new[] { "There was a problem with Export to Pdf !!! | RvtPDF Talvonor Building Price Control App for Revit" }, boxes);
            Assert.False(File.Exists(pdf));
        }

        [Fact]
        public void WithTwoDViewsOnEachMatchingImageGetsAPageWithItsCaption()
        {
            CommonSettings.getSettings.Include2dViews = true;
            string views = Directory.CreateDirectory(Path.Combine(folder, "views")).FullName;
            // The view pattern is a hidden string: under the stand-in only a file named "#1670" matches.
            File.WriteAllBytes(Path.Combine(views, "#1670"), Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4//8/AAX+Av4N70a4AAAAAElFTkSuQmCC"));
            string pdf = Path.Combine(folder, "with-views.pdf");
            Assert.True(CreatePdf(pdf, Prc("with-views"), views, out List<string> boxes));
            Assert.Empty(boxes);
            PdfDocument document = PdfReader.Open(pdf, PdfDocumentOpenMode.Import);
            // The single file in the views folder adds a page after the 3D page, and that page's
            // text shows the file name as its caption.
            Assert.Equal(2, document.PageCount);
            string text = string.Concat(document.Pages[1].Contents.Elements.Cast<PdfReference>().Select(r => Encoding.ASCII.GetString(((PdfDictionary)r.Value).Stream.UnfilteredValue)));
            // Spaces are removed so the check does not depend on how the operand and operator are
            // spaced.
            Assert.Contains("(#1670)Tj", text.Replace(" ", ""));
        }
    }
}
