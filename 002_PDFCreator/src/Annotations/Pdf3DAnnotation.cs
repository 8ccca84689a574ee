using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;

namespace PdfSharp.Pdf.Annotations
{
    /// <summary>
    /// A 3D annotation (PDF reference 1.7, 13.6.2): the page area in which the 3D artwork of its
    /// 3D stream is shown.
    /// </summary>
    public class Pdf3DAnnotation : PdfAnnotation
    {
        public Pdf3DAnnotation()
        {
            Elements.SetName(PdfAnnotation.Keys.Subtype, "/3D");
        }

        /// <summary>
        /// Registers the 3D stream with the annotation's document and makes it the artwork (/3DD),
        /// opening on its first view (/3DV /F).
        /// </summary>
        public void Add(Pdf3DContent content)
        {
            Owner.Internals.AddObject(content);
            Elements.SetReference("/3DD", content);
            Elements.SetName("/3DV", "/F");
        }
    }

    /// <summary>
    /// A 3D stream (13.6.3) holding PRC artwork, with its list of views (/VA).
    /// </summary>
    public class Pdf3DContent : PdfDictionary
    {
        /// <param name="prcPathWithoutExtension">The artwork's file, without its ".prc".</param>
        public Pdf3DContent(string prcPathWithoutExtension)
        {
            Elements.SetName("/Type", "/3D");
            Elements.SetName("/Subtype", "/PRC");
            Elements["/VA"] = new PdfArray();
            CreateStream(File.ReadAllBytes(prcPathWithoutExtension + ".prc"));
        }

        public void Add(Pdf3DCamera camera)
        {
            ((PdfArray)Elements["/VA"]).Elements.Add(camera);
        }
    }

    /// <summary>
    /// A 3D view (13.6.4): the camera placed by its camera-to-world matrix (/MS /M, /C2W), its
    /// distance to the centre of orbit, its projection, background, render mode and lighting.
    /// </summary>
    public class Pdf3DCamera : PdfDictionary
    {
        /// <param name="c2w">The camera-to-world matrix: twelve numbers.</param>
        /// <param name="distance">The distance to the centre of orbit, written with '.'.</param>
        /// <param name="perspective">A perspective projection with the field of view; else orthographic.</param>
        /// <param name="lighting">The lighting scheme's subtype, written as given.</param>
        /// <param name="renderMode">The render mode's subtype, written as given.</param>
        public Pdf3DCamera(string c2w, string distance, bool perspective, double fieldOfView, string viewName, string lighting, string renderMode, Color background)
        {
            Elements.SetName("/Type", "/3DView");
            Elements.SetString("/XN", viewName);
            Elements.SetName("/MS", "/M");
            PdfArray matrix = new PdfArray();
            foreach (string number in c2w.Split(new[] { ' ', ',', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                matrix.Elements.Add(new PdfReal(double.Parse(number, CultureInfo.InvariantCulture)));
            }
            Elements["/C2W"] = matrix;
            Elements["/CO"] = new PdfReal(double.Parse(distance, CultureInfo.InvariantCulture));

            PdfDictionary projection = new PdfDictionary();
            projection.Elements.SetName("/Subtype", perspective ? "/P" : "/O");
            if (perspective)
            {
                projection.Elements["/FOV"] = new PdfReal(fieldOfView);
            }
            Elements["/P"] = projection;

            PdfDictionary backdrop = new PdfDictionary();
            backdrop.Elements.SetName("/Type", "/3DBG");
            backdrop.Elements.SetName("/Subtype", "/SC");
            backdrop.Elements["/C"] = new PdfArray(null, new[] { background.R, background.G, background.B }.Select(c => (PdfItem)new PdfReal(c / 255.0)).ToArray());
            Elements["/BG"] = backdrop;

            PdfDictionary mode = new PdfDictionary();
            mode.Elements.SetName("/Type", "/3DRenderMode");
            mode.Elements.SetName("/Subtype", "/" + renderMode);
            Elements["/RM"] = mode;

            PdfDictionary scheme = new PdfDictionary();
            scheme.Elements.SetName("/Type", "/3DLightingScheme");
            scheme.Elements.SetName("/Subtype", "/" + lighting);
            Elements["/LS"] = scheme;
        }
    }
}
