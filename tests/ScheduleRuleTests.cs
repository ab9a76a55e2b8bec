using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using SopCastRecorder;
using Xunit;
using static StreamRecorder.Tests.TestWindow;

namespace StreamRecorder.Tests
{
    public class ScheduleRuleTests
    {
        /// <summary>
        /// Start and end fall on the day of date, with the given times of day.
        /// </summary>
        static ScheduleInfoManager Manager(DateTime date, TimeSpan start, TimeSpan end)
        {
            return new ScheduleInfoManager
            {
                ScheduleInfo1 = new ScheduleInfo { Date = date, StartTime = date.Date + start, EndTime = date.Date + end }
            };
        }

        [Fact]
        public void AOneOffIsFinishedOnceItsEndPassedAndDoesNotStartBeforeItsStart()
        {
            DateTime today = DateTime.Today;
            Assert.Equal(ScheduleInfoManager.Status.Finished, Manager(today.AddDays(-1), TimeSpan.FromHours(1), TimeSpan.FromHours(2)).Status1);

            ScheduleInfoManager tomorrow = Manager(today.AddDays(1), TimeSpan.FromHours(1), TimeSpan.FromHours(2));
            Assert.Equal(ScheduleInfoManager.Status.Yet, tomorrow.Status1);
            // Before its start, Start refuses and creates no Bot1.
            Assert.False(tomorrow.Start());
            Assert.Null(tomorrow.Bot1);
        }

        [Fact]
        public void AnEndBeforeTheStartRunsPastMidnight()
        {
            // End 01:00 before start 23:00 puts the end on the next day: Jan 5 23:00 to Jan 6
            // 01:00.
            ScheduleInfoManager manager = Manager(new DateTime(2026, 1, 5), TimeSpan.FromHours(23), TimeSpan.FromHours(1));
            Assert.Equal(new DateTime(2026, 1, 5, 23, 0, 0), manager.StartTime);
            Assert.Equal(new DateTime(2026, 1, 6, 1, 0, 0), manager.EndTime);
        }

        [Fact]
        public void AWeeklyScheduleMovesToItsNextTickedDayWhoseEndIsAhead()
        {
            // Ticked today only, but today's slot (00:00:00 to 00:00:01) has passed: next week's.
            DateTime today = DateTime.Today;
            var info = new ScheduleInfo { Date = today.AddDays(-3), StartTime = today, EndTime = today.AddSeconds(1) };
            // Ticks today's WeekXxx property, named by the first three letters of the day, e.g.
            // Monday gives WeekMon.
            typeof(ScheduleInfo).GetProperty("Week" + today.DayOfWeek.ToString().Substring(0, 3)).SetValue(info, true);
            var manager = new ScheduleInfoManager { ScheduleInfo1 = info };

            Assert.Equal(ScheduleInfoManager.Status.Yet, manager.Status1);
            // The slot moves a full 7 days, keeping its 00:00:00 start and 1 s length.
            Assert.Equal(today.AddDays(7), manager.StartTime);
            Assert.Equal(today.AddDays(7).AddSeconds(1), manager.EndTime);
        }

        [Fact]
        public void WithoutAPathTheRecordingIsNamedByTheOptionsBesideTheProgram()
        {
            UseOptionFile();
            string path = new ScheduleInfo().GetInputPath();
            // Drops the startup folder and its separator, leaving the bare file name.
            string name = path.Substring(Application.StartupPath.Length + 1);

            Assert.StartsWith(Application.StartupPath + "\\", path);
            Assert.EndsWith(Option.DefaultExtention, name);
            // Throws, and fails the test, unless the name matches the default format.
            DateTime.ParseExact(name.Replace(Option.DefaultExtention, ""), Option.DefaultFileNameFormat, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void AMissingOptionFileGivesTheDefaultsAndABrokenOneStopsTheStartAndIsKept()
        {
            UseOptionFile();
            Assert.Equal(Option.DefaultWait, OptionFile.Option1.Wait);
            Assert.Equal(Option.DefaultSopCastPath, OptionFile.Option1.SopCastPath);
            Assert.Empty(OptionFile.Option1.ScheduleInfoes);

            // Truncated XML that cannot be read.
            string dir = UseOptionFile("<Option><Wait>oops");
            Log4NetManager.LogFilePaths[0] = Path.Combine(dir, "error.log");
            Log4NetManager.Init();
            // The form fails with InvalidOperationException, while the log records the
            // XmlException.
            Assert.Throws<InvalidOperationException>(() => new Form1());
            log4net.LogManager.Shutdown();
            // A file that could not be read is kept as it was, not replaced with defaults.
            Assert.Equal("<Option><Wait>oops", File.ReadAllText(OptionFile.FileName));
            Assert.Contains("XmlException", File.ReadAllText(Log4NetManager.LogFilePaths[0]));
        }
    }
}
