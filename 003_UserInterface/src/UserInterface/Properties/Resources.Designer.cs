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

    internal static Bitmap GetBitmapResource1()
    {
      return (Bitmap)Resources.ResourceManager.GetObject("BitmapResource1", Resources.resourceCulture);
    }

    internal static Bitmap GetBitmapResource2()
    {
      return (Bitmap)Resources.ResourceManager.GetObject("BitmapResource2", Resources.resourceCulture);
    }

    internal static Bitmap GetBitmapResource3()
    {
      return (Bitmap)Resources.ResourceManager.GetObject("BitmapResource3", Resources.resourceCulture);
    }

    internal static Bitmap GetBitmapResource4()
    {
      return (Bitmap)Resources.ResourceManager.GetObject("BitmapResource4", Resources.resourceCulture);
    }

    internal static Bitmap GetBitmapResource5()
    {
      return (Bitmap)Resources.ResourceManager.GetObject("BitmapResource5", Resources.resourceCulture);
    }

    internal static Bitmap GetBitmapResource6()
    {
      return (Bitmap)Resources.ResourceManager.GetObject("BitmapResource6", Resources.resourceCulture);
    }

    internal static Bitmap GetBitmapResource7()
    {
      return (Bitmap)Resources.ResourceManager.GetObject("BitmapResource7", Resources.resourceCulture);
    }
  }
}
