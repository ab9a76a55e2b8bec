using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.Reflection;
using log4net;

namespace SopCastRecorder
{
  public class OptionFile
  {
    private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    public static string FileName = Application.StartupPath + "\\Option.config";
    private static Option _Option1;
    /// <summary>
    /// Loads lazily on first access. Read assigns an instance or throws, so the getter does not
    /// return null.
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
      catch (Exception e)
      {
        // Thrown on, so that the program does not go on with the defaults and write them over the
        // file.
        logger.Error(MethodBase.GetCurrentMethod().Name, e);
        throw;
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
      callback(File.Exists(OptionFile.Option1.SopCastPath));
    }
  }
}
