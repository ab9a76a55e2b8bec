using System;
using System.Linq;
using System.Windows.Forms;
using SopCastRecorder;
using Xunit;
using static StreamRecorder.Tests.TestWindow;

namespace StreamRecorder.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartReadsTheSchedulesFillsTheChannelsAndReportsAMissingPlayer()
        {
            // Writing the file and then clearing Option1 makes the form read the schedules back
            // from disk instead of reusing the ones in memory.
            UseOptionFile();
            OptionFile.Option1.SopCastPath = "/no/such/player";
            OptionFile.Option1.ScheduleInfoes.Add(new ScheduleInfo { Path = "saved\\" });
            OptionFile.Write();
            OptionFile.Option1 = null;

            using (Form1 form = new Form1())
            {
                Assert.Equal("saved\\", Rows(form).Single().Path);
                // The address only resolves once the form has filled the channel list, so this
                // checks construction did it.
                Assert.Equal("sop://broker.sinohao.com:3920/5378", Channel.GetAddress("NHK 総合"));
                // The status names the configured player path when nothing exists there.
                Assert.Contains("/no/such/player", Find<Label>(form, "lblStatus").Text);
            }
        }

        [Fact]
        public void RowsAddEditAndDeleteSchedules()
        {
            UseOptionFile();
            using (Form1 form = new Form1())
            {
                form.Show();
                Find<Button>(form, "btnAdd").PerformClick();
                Find<Button>(form, "btnAdd").PerformClick();
                // Rows are taken in panel order, which must match the order of ScheduleInfoes.
                ScheduleInfoControl[] rows = Find<FlowLayoutPanel>(form, "pnlSchedules").Controls.Cast<ScheduleInfoControl>().ToArray();
                Assert.Equal(OptionFile.Option1.ScheduleInfoes, Rows(form));

                Find<TextBox>(rows[1], "txtPath").Text = "rec\\";
                // Index 2 of the channel list is expected to give "日本テレビ".
                Find<ComboBox>(rows[1], "cmbChannel").SelectedIndex = 2;
                Find<CheckBox>(rows[1], "chkMon").Checked = true;
                Find<CheckBox>(rows[1], "chkEnable").Checked = false;
                Find<DateTimePicker>(rows[1], "dtpEndTime").Value = new DateTime(2026, 1, 2, 3, 4, 5);
                // Edits reach the row's ScheduleInfo1 directly, with no separate save step.
                ScheduleInfo edited = rows[1].ScheduleInfo1;
                Assert.Equal(new object[] { "rec\\", "日本テレビ", true, false, new DateTime(2026, 1, 2, 3, 4, 5) },
                             new object[] { edited.Path, edited.Channel, edited.WeekMon, edited.Enable, edited.EndTime });

                // Deleting the first row must drop its schedule from both the option list and the
                // panel, leaving only the edited one.
                Find<Button>(rows[0], "btnDelete").PerformClick();
                Assert.Equal(new[] { edited }, OptionFile.Option1.ScheduleInfoes);
                Assert.Equal(new[] { edited }, Rows(form));
            }
        }

        [Fact]
        public void EachHeaderColumnOrdersTheSchedulesBothWaysAndTheRowsFollow()
        {
            UseOptionFile();
            var a = new ScheduleInfo { Path = "a", Channel = "c", Date = new DateTime(2026, 1, 1), StartTime = new DateTime(2000, 1, 1, 12, 0, 0), WeekTue = true };
            var b = new ScheduleInfo { Path = "b", Channel = "a", Date = new DateTime(2026, 1, 2), StartTime = new DateTime(2000, 1, 1, 1, 0, 0), WeekSun = true };
            var c = new ScheduleInfo { Path = "c", Channel = "b", Date = new DateTime(2026, 1, 1), StartTime = new DateTime(2000, 1, 1, 13, 0, 0) };
            // Added as b, c, a so that every ordering has to move them.
            OptionFile.Option1.ScheduleInfoes.AddRange(new[] { b, c, a });
            using (Form1 form = new Form1())
            {
                ScheduleHeaderControl header = Find<ScheduleHeaderControl>(form, "scheduleHeaderControl1");
                // Expected ascending orders. Time compares date before start: a (Jan 1 12:00), c
                // (Jan 1 13:00), b (Jan 2 01:00). Week puts no ticked day first, then Sunday
                // before Tuesday.
                var columns = new[]
                {
                    Tuple.Create(header.OrderByPath, new[] { a, b, c }),
                    Tuple.Create(header.OrderByChannel, new[] { b, c, a }),
                    Tuple.Create(header.OrderByTime, new[] { a, c, b }),
                    Tuple.Create(header.OrderByWeek, new[] { c, b, a }),
                };
                foreach (var column in columns)
                {
                    // Ascending reorders the option list itself as well as the rows.
                    column.Item1(true);
                    Assert.Equal(column.Item2, OptionFile.Option1.ScheduleInfoes);
                    Assert.Equal(column.Item2, Rows(form));
                    // Descending is checked on the rows only, as the exact reverse.
                    column.Item1(false);
                    Assert.Equal(column.Item2.Reverse(), Rows(form));
                }
            }
        }

        [Fact]
        public void ClosingTheWindowKeepsTheSchedulesForTheNextStart()
        {
            UseOptionFile();
            using (Form1 form = new Form1())
            {
                form.Show();
                Find<Button>(form, "btnAdd").PerformClick();
                Find<TextBox>(form, "txtPath").Text = "kept\\";
                // Closing must save the schedules, because the next form only sees what was
                // written.
                form.Close();
            }

            OptionFile.Option1 = null;
            using (Form1 form = new Form1())
            {
                Assert.Equal("kept\\", Rows(form).Single().Path);
            }
        }
    }
}
