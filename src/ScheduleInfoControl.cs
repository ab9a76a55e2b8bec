using System;
using System.Windows.Forms;

namespace SopCastRecorder
{
    /// <summary>
    /// One row of the schedule list, under the columns of ScheduleHeaderControl; each control is
    /// bound to its value of the ScheduleInfo, so an edit changes the schedule at once.
    /// </summary>
    public partial class ScheduleInfoControl : UserControl
    {
        public ScheduleInfo ScheduleInfo1 { get; private set; }

        public ScheduleInfoControl(ScheduleInfo scheduleInfo)
        {
            InitializeComponent();

            this.ScheduleInfo1 = scheduleInfo;
            this.cmbChannel.Items.AddRange(OptionFile.Option1.GetChannels());
            this.Bind(this.chkEnable, "Checked", "Enable");
            this.Bind(this.txtPath, "Text", "Path");
            this.Bind(this.cmbChannel, "Text", "Channel");
            this.Bind(this.dtpDate, "Value", "Date");
            this.Bind(this.dtpStartTime, "Value", "StartTime");
            this.Bind(this.dtpEndTime, "Value", "EndTime");
            this.Bind(this.chkSun, "Checked", "WeekSun");
            this.Bind(this.chkMon, "Checked", "WeekMon");
            this.Bind(this.chkTue, "Checked", "WeekTue");
            this.Bind(this.chkWed, "Checked", "WeekWed");
            this.Bind(this.chkThu, "Checked", "WeekThu");
            this.Bind(this.chkFri, "Checked", "WeekFri");
            this.Bind(this.chkSat, "Checked", "WeekSat");
        }

        private void Bind(Control control, string propertyName, string dataMember)
        {
            control.DataBindings.Add(propertyName, this.ScheduleInfo1, dataMember, false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Removes the schedule from the options and the row from the list.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            OptionFile.Option1.ScheduleInfoes.Remove(this.ScheduleInfo1);
            this.Parent.Controls.Remove(this);
            this.Dispose();
        }
    }
}
