using System;
using System.Linq;
using System.Windows.Forms;

namespace SopCastRecorder
{
    /// <summary>
    /// The main window: the schedule list under its header, the buttons that add schedules and
    /// start or stop the scheduler, and a status line.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// The open window, for SetErrorStatus.
        /// </summary>
        static Form1 Instance;

        public Form1()
        {
            InitializeComponent();
            Instance = this;

            // Fills the channel list, so that Channel.GetAddress can be used from here on.
            OptionFile.Option1.GetChannels();
            OptionFile.Validation(exists =>
            {
                if (!exists)
                {
                    this.lblStatus.Text = "Player not found: " + OptionFile.Option1.SopCastPath;
                }
            });

            this.scheduleHeaderControl1.OrderByPath = isAsc => this.OrderBy(p => p.Path, isAsc);
            this.scheduleHeaderControl1.OrderByChannel = isAsc => this.OrderBy(p => p.Channel, isAsc);
            this.scheduleHeaderControl1.OrderByTime = isAsc => this.OrderBy(p => p.Date.Date + p.StartTime.TimeOfDay, isAsc);
            // By the first ticked weekday, Sunday first; one-off schedules come before all of them.
            this.scheduleHeaderControl1.OrderByWeek = isAsc => this.OrderBy(
                p => Array.IndexOf(new[] { p.WeekSun, p.WeekMon, p.WeekTue, p.WeekWed, p.WeekThu, p.WeekFri, p.WeekSat }, true),
                isAsc);
            this.RefreshRows();
        }

        /// <summary>
        /// Shows the error status; it may be called from the scheduler's thread.
        /// </summary>
        public static void SetErrorStatus()
        {
            if (Instance.InvokeRequired)
            {
                Instance.BeginInvoke(new Action(SetErrorStatus));
                return;
            }
            Instance.lblStatus.Text = "Error: see error.log";
        }

        private void OrderBy<T>(Func<ScheduleInfo, T> key, bool isAsc)
        {
            var ScheduleInfoes = OptionFile.Option1.ScheduleInfoes;
            OptionFile.Option1.ScheduleInfoes = (isAsc ? ScheduleInfoes.OrderBy(key) : ScheduleInfoes.OrderByDescending(key)).ToList();
            this.RefreshRows();
        }

        private void RefreshRows()
        {
            foreach (Control row in this.pnlSchedules.Controls.Cast<Control>().ToArray())
            {
                row.Dispose();
            }
            foreach (ScheduleInfo ScheduleInfo1 in OptionFile.Option1.ScheduleInfoes)
            {
                this.AddRow(ScheduleInfo1);
            }
        }

        private void AddRow(ScheduleInfo ScheduleInfo1)
        {
            this.pnlSchedules.Controls.Add(new ScheduleInfoControl(ScheduleInfo1));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ScheduleInfo ScheduleInfo1 = new ScheduleInfo();
            OptionFile.Option1.ScheduleInfoes.Add(ScheduleInfo1);
            this.AddRow(ScheduleInfo1);
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            Timer.Start();
            this.lblStatus.Text = "Scheduler started";
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            Timer.Stop();
            this.lblStatus.Text = "Scheduler stopped";
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Timer.Stop();
            OptionFile.Write();
        }
    }
}
