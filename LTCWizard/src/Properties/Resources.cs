using System.Drawing;

namespace LTCWizard.Properties
{
  /// <summary>
  /// Hand-written resource class (the SDK build generates none). The toolbar icons and the logo
  /// are blank placeholders.
  /// </summary>
  internal static class Resources
  {
    internal static Bitmap LI2017_fin_4c
    {
      get { return new Bitmap(92, 40); }
    }

    internal static Bitmap wand
    {
      get { return new Bitmap(16, 16); }
    }

    internal static Bitmap error
    {
      get { return new Bitmap(16, 16); }
    }

    internal static Bitmap information
    {
      get { return new Bitmap(16, 16); }
    }

    internal static Bitmap find
    {
      get { return new Bitmap(16, 16); }
    }

    internal static Bitmap connect
    {
      get { return new Bitmap(16, 16); }
    }
  }
}
