/*
 * Runs an export from the command line: the arguments are checked first, then the licence, then
 * the settings dialog. Only if all three pass does it build two fixed cameras and write the PDF.
 * Exit code 0 means the writer returned true, 1 means a refusal, a cancellation or a failed write,
 * and 2 means too few arguments.
 */
using System;
using System.Collections.Generic;
using PDF_Creator;
using VMCommonUtils;
using VMModelContainer;
using VWChecker;

namespace ExportExample
{
    /// <summary>
    /// What the host's export command does around the PDF writer: checks the licence, shows the
    /// settings dialog, places two cameras and writes the 3D PDF.
    /// Usage: ExportExample.exe output.pdf model-prc-path-without-extension [2d-view-images-folder]
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            // A single argument such as just output.pdf stops here, before any licence check runs.
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: ExportExample.exe output.pdf model-prc-path-without-extension [2d-view-images-folder]");
                return 2;
            }
            if (!VWLicense.License("Revit", "_3DPDF_Converter").checkProductLicense())
            {
                Console.WriteLine("The licence check refused.");
                return 1;
            }
            if (!VMCommonUtilsFunctions.showSettingDialogAtConvert())
            {
                Console.WriteLine("Export cancelled in the settings dialog.");
                return 1;
            }
            List<BaseCamera> cameras = new List<BaseCamera>
            {
                new BaseCamera { ViewName = "Front", TransformationForPdf = "1 0 0 0 0 -1 0 1 0 0 -100 0", Distance = 100, FieldOfView = 30 },
                new BaseCamera { ViewName = "Top", TransformationForPdf = "1 0 0 0 1 0 0 0 -1 0 0 100", Distance = 100, FieldOfView = 30 },
            };
            // With only two arguments, the images folder is passed as null.
            bool written = new CreatePDFFromPRC().createPDF(args[0], args[1], cameras, args.Length > 2 ? args[2] : null);
            Console.WriteLine("createPDF returned " + written);
            return written ? 0 : 1;
        }
    }
}
