using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using cqbk1w2lmcW8OxpQTq;

namespace PDF_Creator.Properties
{
  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  [DebuggerNonUserCode]
  internal class Resources
  {
    private static ResourceManager resourceMan;
    private static CultureInfo resourceCulture;

    internal Resources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
      get
      {
        if (Resources.resourceMan == null)
          Resources.resourceMan = new ResourceManager("PDF_Creator.Properties.Resources", typeof (Resources).Assembly);
        return Resources.resourceMan;
      }
    }

    internal static CultureInfo GetCulture()
    {
      return Resources.resourceCulture;
    }

    internal static void SetCulture(CultureInfo value)
    {
      Resources.resourceCulture = value;
    }

    internal static Bitmap GetLogoBitmap()
    {
      return (Bitmap)Resources.ResourceManager.GetObject(StringLookup.M1tJc6U8B(1684), Resources.resourceCulture);
    }
  }
}
