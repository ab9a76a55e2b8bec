using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using System.Windows.Forms;

namespace SopCastRecorder
{
  public class Log4NetManager
  {
    public static string[] LogFilePaths = new string[]
    {
      Application.StartupPath + "\\error.log",
      Application.StartupPath + "\\error.log.1"
    };
    public static void Init()
    {
      // Rolls over by both date and size, at 1MB. LogFilePaths lists the current file and the
      // first backup.
      RollingFileAppender a1 = new RollingFileAppender
      {
        File = LogFilePaths[0],
        Layout = new PatternLayout
        {
          ConversionPattern = "%d - %m%n"
        },
        AppendToFile = true,
        RollingStyle = RollingFileAppender.RollingMode.Composite,
        MaximumFileSize = "1MB",
        MaxSizeRollBackups = 1,
        Encoding = System.Text.Encoding.Unicode
      };
      // The layout has to be activated before the appender, or the appender starts without a
      // usable layout.
      ((PatternLayout)a1.Layout).ActivateOptions();
      a1.ActivateOptions();
      BasicConfigurator.Configure(a1);
    }
  }
}
