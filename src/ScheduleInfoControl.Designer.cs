namespace SopCastRecorder
{
    partial class ScheduleInfoControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.cmbChannel = new System.Windows.Forms.ComboBox();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.chkSun = new System.Windows.Forms.CheckBox();
            this.chkMon = new System.Windows.Forms.CheckBox();
            this.chkTue = new System.Windows.Forms.CheckBox();
            this.chkWed = new System.Windows.Forms.CheckBox();
            this.chkThu = new System.Windows.Forms.CheckBox();
            this.chkFri = new System.Windows.Forms.CheckBox();
            this.chkSat = new System.Windows.Forms.CheckBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkEnable
            // 
            this.chkEnable.Location = new System.Drawing.Point(5, 5);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(15, 14);
            this.chkEnable.TabIndex = 0;
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(24, 2);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(75, 19);
            this.txtPath.TabIndex = 1;
            // 
            // cmbChannel
            // 
            this.cmbChannel.Location = new System.Drawing.Point(105, 2);
            this.cmbChannel.Name = "cmbChannel";
            this.cmbChannel.Size = new System.Drawing.Size(121, 20);
            this.cmbChannel.TabIndex = 2;
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(232, 2);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(90, 19);
            this.dtpDate.TabIndex = 3;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpStartTime.Location = new System.Drawing.Point(328, 2);
            this.dtpStartTime.ShowUpDown = true;
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(85, 19);
            this.dtpStartTime.TabIndex = 4;
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpEndTime.Location = new System.Drawing.Point(419, 2);
            this.dtpEndTime.ShowUpDown = true;
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(85, 19);
            this.dtpEndTime.TabIndex = 5;
            // 
            // chkSun
            // 
            this.chkSun.Location = new System.Drawing.Point(511, 5);
            this.chkSun.Name = "chkSun";
            this.chkSun.Size = new System.Drawing.Size(15, 14);
            this.chkSun.TabIndex = 6;
            // 
            // chkMon
            // 
            this.chkMon.Location = new System.Drawing.Point(526, 5);
            this.chkMon.Name = "chkMon";
            this.chkMon.Size = new System.Drawing.Size(15, 14);
            this.chkMon.TabIndex = 7;
            // 
            // chkTue
            // 
            this.chkTue.Location = new System.Drawing.Point(541, 5);
            this.chkTue.Name = "chkTue";
            this.chkTue.Size = new System.Drawing.Size(15, 14);
            this.chkTue.TabIndex = 8;
            // 
            // chkWed
            // 
            this.chkWed.Location = new System.Drawing.Point(556, 5);
            this.chkWed.Name = "chkWed";
            this.chkWed.Size = new System.Drawing.Size(15, 14);
            this.chkWed.TabIndex = 9;
            // 
            // chkThu
            // 
            this.chkThu.Location = new System.Drawing.Point(571, 5);
            this.chkThu.Name = "chkThu";
            this.chkThu.Size = new System.Drawing.Size(15, 14);
            this.chkThu.TabIndex = 10;
            // 
            // chkFri
            // 
            this.chkFri.Location = new System.Drawing.Point(586, 5);
            this.chkFri.Name = "chkFri";
            this.chkFri.Size = new System.Drawing.Size(15, 14);
            this.chkFri.TabIndex = 11;
            // 
            // chkSat
            // 
            this.chkSat.Location = new System.Drawing.Point(601, 5);
            this.chkSat.Name = "chkSat";
            this.chkSat.Size = new System.Drawing.Size(15, 14);
            this.chkSat.TabIndex = 12;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(625, 1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(55, 21);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // ScheduleInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkEnable);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.cmbChannel);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.dtpStartTime);
            this.Controls.Add(this.dtpEndTime);
            this.Controls.Add(this.chkSun);
            this.Controls.Add(this.chkMon);
            this.Controls.Add(this.chkTue);
            this.Controls.Add(this.chkWed);
            this.Controls.Add(this.chkThu);
            this.Controls.Add(this.chkFri);
            this.Controls.Add(this.chkSat);
            this.Controls.Add(this.btnDelete);
            this.Name = "ScheduleInfoControl";
            this.Size = new System.Drawing.Size(717, 23);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkEnable;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.ComboBox cmbChannel;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.CheckBox chkSun;
        private System.Windows.Forms.CheckBox chkMon;
        private System.Windows.Forms.CheckBox chkTue;
        private System.Windows.Forms.CheckBox chkWed;
        private System.Windows.Forms.CheckBox chkThu;
        private System.Windows.Forms.CheckBox chkFri;
        private System.Windows.Forms.CheckBox chkSat;
        private System.Windows.Forms.Button btnDelete;
    }
}
