using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace UserInterface.Properties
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
          Resources.resourceMan = new ResourceManager("UserInterface.Properties.Resources", typeof (Resources).Assembly);
        return Resources.resourceMan;
      }
    }

    internal static Bitmap GetColorButtonImage()
    {
      return (Bitmap)Resources.ResourceManager.GetObject("ColorButtonImage", Resources.resourceCulture);
    }

    internal static Bitmap GetPreviewLod7To9()
    {
      return (Bitmap)Resources.ResourceManager.GetObject("PreviewLod7To9", Resources.resourceCulture);
    }

    internal static Bitmap GetPreviewLod4To6()
    {
      return (Bitmap)Resources.ResourceManager.GetObject("PreviewLod4To6", Resources.resourceCulture);
    }

    internal static Bitmap GetPreviewDefault()
    {
      return (Bitmap)Resources.ResourceManager.GetObject("PreviewDefault", Resources.resourceCulture);
    }

    internal static Bitmap GetPreviewLod13To15()
    {
      return (Bitmap)Resources.ResourceManager.GetObject("PreviewLod13To15", Resources.resourceCulture);
    }

    internal static Bitmap GetPreviewLod1To3()
    {
      return (Bitmap)Resources.ResourceManager.GetObject("PreviewLod1To3", Resources.resourceCulture);
    }

    internal static Bitmap GetNoticePicture()
    {
      return (Bitmap)Resources.ResourceManager.GetObject("NoticePicture", Resources.resourceCulture);
    }
  }
}
