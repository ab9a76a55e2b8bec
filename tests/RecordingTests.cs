using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SopCastRecorder;
using Xunit;
using static StreamRecorder.Tests.TestWindow;

namespace StreamRecorder.Tests
{
    /// <summary>
    /// The scheduled recording, run against the stand-ins for the player and for user32 (stubs/).
    /// </summary>
    public class RecordingTests
    {
        /// <summary>
        /// Adds one schedule running from startIn to endIn seconds after now. Wait 0 and a 10 s
        /// timeout keep each run short.
        /// </summary>
        static string UsePlayer(string channel, int startIn, int endIn)
        {
            string dir = UseOptionFile();
            OptionFile.Option1.SopCastPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "player-stub");
            OptionFile.Option1.Wait = 0;
            SopCast.TimeoutSeconds = 10;
            // A static value that another test changes, so it is reset for every run.
            SopCastPlayer.RecordButtonIndex = Option.DefaultSopCastPlayerRecordButtonIndex;
            DateTime now = DateTime.Now;
            OptionFile.Option1.ScheduleInfoes.Add(new ScheduleInfo
            {
                Path = dir + "\\",
                Channel = channel,
                StartTime = now.AddSeconds(startIn),
                EndTime = now.AddSeconds(endIn)
            });
            return dir;
        }

        [Fact]
        public void AScheduleRecordsItsChannelIntoItsPathAndClosesThePlayerAfterItsEnd()
        {
            string dir = UsePlayer("BS 朝日", 0, 4);
            // Window handles open beforehand, so only player windows opened by this test are
            // counted.
            IntPtr[] befores = Win32Api.GetHandles();
            using (Form1 form = new Form1())
            {
                form.Show();
                Find<Button>(form, "btnStart").PerformClick();

                // The player must appear within 20 s and be gone within 30 s, after the 4 s end.
                Assert.True(WaitFor(() => SopCast.GetNewHandles(befores).Length > 0, 20));
                Assert.True(WaitFor(() => SopCast.GetNewHandles(befores).Length == 0, 30));
            }
            string file = Directory.GetFiles(dir, "*.asf").Single();
            // The recording holds the channel's address, so the name was resolved before playing.
            Assert.Contains("sop://broker.sinohao.com:3920/583 \n", File.ReadAllText(file));
        }

        [Fact]
        public void TheStopButtonAndClosingTheWindowStopTheScheduler()
        {
            // Start lies 2 s ahead, so Stop and Close both come before it is due.
            UsePlayer("BS 朝日", 2, 3);
            IntPtr[] befores = Win32Api.GetHandles();
            using (Form1 form = new Form1())
            {
                form.Show();
                Find<Button>(form, "btnStart").PerformClick();
                Find<Button>(form, "btnStop").PerformClick();
                Find<Button>(form, "btnStart").PerformClick();
                form.Close();
            }
            // Nothing may open in the 5 s after the scheduler was stopped.
            Assert.False(WaitFor(() => SopCast.GetNewHandles(befores).Length > 0, 5));
        }

        [Fact]
        public void AChannelNotInTheListOrARecordButtonThatOpensNoSaveDialogIsLoggedAndShownAsAnErrorStatus()
        {
            // Each case gives the channel name, the record button index and the exception name
            // expected in the log.
            var cases = new[] { Tuple.Create("No such channel", Option.DefaultSopCastPlayerRecordButtonIndex, "NullReferenceException"), Tuple.Create("BS 朝日", 0, "TimeoutException") };
            foreach (var error in cases)
            {
                string dir = UsePlayer(error.Item1, 0, 2);
                SopCastPlayer.RecordButtonIndex = error.Item2;
                // Each case logs to its own file, and Init must run again to use the new path.
                Log4NetManager.LogFilePaths[0] = Path.Combine(dir, "error.log");
                Log4NetManager.Init();
                IntPtr[] befores = Win32Api.GetHandles();
                using (Form1 form = new Form1())
                {
                    form.Show();
                    Find<Button>(form, "btnStart").PerformClick();

                    Assert.True(WaitFor(() => Find<Label>(form, "lblStatus").Text.Contains("error.log"), 30));
                    // Shutdown flushes the log and releases the file before it is read.
                    log4net.LogManager.Shutdown();
                    Assert.Contains(error.Item3, File.ReadAllText(Log4NetManager.LogFilePaths[0]));
                    // The player is left open on these errors; closed here.
                    SopCastBody.GetInstance(SopCast.GetNewHandles(befores)).Close();
                }
            }
        }
    }
}
