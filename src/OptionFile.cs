using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Xml;
using System.Text;

namespace SopCastRecorder
{
  public class OptionFile
  {
    public static string FileName = Application.StartupPath + "\\Option.config";
    private static Option _Option1;
    /// <summary>
    /// Loads lazily on first access. Read always assigns an instance, so the getter does not return
    /// null.
    /// </summary>
    public static Option Option1
    {
      get
      {
        if (_Option1 == null)
        {
          Read();
        }
        return _Option1;
      }
      set {
        _Option1 = value;
      }
    }
    public static void Read()
    {
      try
      {
        if (File.Exists(FileName))
        {
          XmlSerializer s1 = new XmlSerializer(typeof(Option));
          using (FileStream fs1 = new FileStream(FileName, FileMode.Open))
          {
            Option1 = (Option)s1.Deserialize(fs1);
            fs1.Close();
          }
        }
        else
        {
          Option1 = new Option();
        }
      }
      catch
      {
        Option1 = new Option();
      }
    }
    public static void Write()
    {
      XmlSerializer s1 = new XmlSerializer(typeof(Option));
      // FileMode.Create truncates the existing file first, so a failure during serialization
      // leaves it empty or partial.
      using (FileStream fs1 = new FileStream(FileName, FileMode.Create))
      {
        XmlWriterSettings s2 = new XmlWriterSettings();
        s2.Indent = true;
        // This is written as UTF-16, which is the same encoding the log uses.
        s2.Encoding = Encoding.Unicode;
        using (XmlWriter xtw1 = XmlWriter.Create(fs1, s2))
        {
          s1.Serialize(xtw1, Option1);
          xtw1.Close();
          fs1.Close();
        }
      }
    }
    /// <summary>
    /// Reports through the callback whether the configured player executable exists.
    /// </summary>
    public static void Validation(Action<bool> callback)
    {
      bool f1 = File.Exists(OptionFile.Option1.SopCastPath);
      callback(f1);
    }
  }
}
