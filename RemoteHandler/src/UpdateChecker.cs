/*
 * Reads an update description from an XML file or URL once, in the constructor, taking the
 * version, path and description from under //Updates/<key>. Valid becomes true only when all four
 * version parts parse as integers. Any exception during loading or lookup is swallowed, which
 * leaves Valid false. Compare then reports whether the loaded version is newer than a given one.
 */
using System;
using System.Xml;

namespace RemoteHandler
{
  public class UpdateChecker
  {
    private string _sXmlConfig;
    private string _Key;

    public bool Valid { get; private set; } = false;

    public System.Version UpdateVersion {get { return _Version; } }
    public string WhatsNew { get; private set; } = "";
    public string NewVersionPath { get; private set; } = "";
    private System.Version _Version = new Version(0, 0, 0, 0);

    public UpdateChecker(string url, string key)
    {
      _sXmlConfig = url;
      _Key = key;
      Check4Update();
    }

    public bool Compare(System.Version other)
    {
      if (!Valid) return false;

      if (other != _Version)
      {
        if (_Version > other)
        {
          return true;
        }
      }
      return false;
    }

    private void Check4Update()
    {
      try
      {
        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        if (_sXmlConfig == null)
          return;
        if (_sXmlConfig != "")
        {
          int major, minor, build, revision;
          XmlDocument doc = new XmlDocument();
          doc.XmlResolver = null;
          doc.Load(_sXmlConfig);
          string majorText = doc.SelectSingleNode("//Updates/" + _Key + "/Version/Major").InnerText;
          string minorText = doc.SelectSingleNode("//Updates/" + _Key + "/Version/Minor").InnerText;
          string buildText = doc.SelectSingleNode("//Updates/" + _Key + "/Version/Build").InnerText;
          string revisionText = doc.SelectSingleNode("//Updates/" + _Key + "/Version/Revision").InnerText;
          // NewVersionPath and WhatsNew are set before the integer check, so they can hold values
          // even when Valid stays false.
          NewVersionPath = doc.SelectSingleNode("//Updates/" + _Key + "/Path").InnerText;
          WhatsNew = doc.SelectSingleNode("//Updates/" + _Key + "/Description").InnerText;
          if (int.TryParse(majorText, out major) && int.TryParse(minorText, out minor) && int.TryParse(buildText, out build) && int.TryParse(revisionText, out revision))
          {
            _Version = new Version(major, minor, build, revision);
            Valid = true;
          }
        }
      }
      catch (Exception)
      {
        // do nothing
      }
    }
  }
}
