using System;
using System.Drawing;
using System.IO;
using System.Xml.Linq;

namespace RemoteHandler
{
    /// <summary>
    /// Optional OEM branding, read from a file beside the program, for example
    /// &lt;OEMInfo&gt;&lt;Title&gt;ACME&lt;/Title&gt;&lt;Logo&gt;acme.png&lt;/Logo&gt;&lt;/OEMInfo&gt;
    /// (the logo file is looked up beside the XML file). Without the file HasOEMInfo is false.
    /// </summary>
    public static class OEMInfoHandler
    {
        public class OEMInfo
        {
            public string Title { get; set; } = "";

            public Image LogoImage { get; set; }
        }

        public static bool HasOEMInfo { get; private set; }

        public static OEMInfo Info { get; private set; } = new OEMInfo();

        public static void Init(string xmlFile)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, xmlFile);
            HasOEMInfo = false;
            Info = new OEMInfo();
            if (!File.Exists(path))
                return;

            XElement root = XDocument.Load(path).Root;
            Info.Title = (string)root.Element("Title") ?? "";
            string logo = (string)root.Element("Logo");
            if (!string.IsNullOrEmpty(logo))
            {
                string logoPath = Path.Combine(Path.GetDirectoryName(path), logo);
                if (File.Exists(logoPath))
                    Info.LogoImage = Image.FromFile(logoPath);
            }
            HasOEMInfo = true;
        }
    }
}
