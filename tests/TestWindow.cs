using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SopCastRecorder;
using Xunit;

// The program keeps its options in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StreamRecorder.Tests
{
    /// <summary>
    /// Helpers shared by the tests: a fresh Option.config, and the main window's controls by name.
    /// </summary>
    static class TestWindow
    {
        /// <summary>
        /// Points OptionFile at Option.config in a new folder, holding content (no file for null),
        /// and returns the folder.
        /// </summary>
        public static string UseOptionFile(string content = null)
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            OptionFile.FileName = Path.Combine(dir, "Option.config");
            if (content != null)
            {
                File.WriteAllText(OptionFile.FileName, content);
            }
            OptionFile.Option1 = null;
            return dir;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static ScheduleInfo[] Rows(Form1 form)
        {
            return Find<FlowLayoutPanel>(form, "pnlSchedules").Controls.Cast<ScheduleInfoControl>().Select(p => p.ScheduleInfo1).ToArray();
        }

        /// <summary>
        /// Runs the window's messages until the condition holds, for at most the given seconds.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > until)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(100);
            }
            return true;
        }
    }
}
