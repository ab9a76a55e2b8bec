using System;
using System.Windows.Forms;

namespace SopCastRecorder
{
  public class ScheduleInfo
  {
    public bool Enable { get; set; }
    public string Path { get; set; }
    public string Channel { get; set; }
    public DateTime Date { get; set; }
    public DateTime StartTime { get; set; }
    public DateTime EndTime { get; set; }
    public bool WeekSun { get; set; }
    public bool WeekMon { get; set; }
    public bool WeekTue { get; set; }
    public bool WeekWed { get; set; }
    public bool WeekThu { get; set; }
    public bool WeekFri { get; set; }
    public bool WeekSat { get; set; }
    /// <summary>
    /// A new schedule defaults to enabled and to the current date, with start equal to end.
    /// </summary>
    public ScheduleInfo()
    {
      this.Enable = true;
      DateTime now = DateTime.Now;
      this.Date = now;
      this.StartTime = now;
      this.EndTime = now;
    }
    /// <summary>
    /// Builds the output file name from the current time, e.g. "yyyyMMddHHmmss" with ".asf" gives
    /// "20240102153000.asf". A non-empty Path is used as it is, so it must end with a separator.
    /// </summary>
    public string GetInputPath()
    {
      string dir;
      if (String.IsNullOrEmpty(Path))
      {
        dir = Application.StartupPath + "\\";
      }
      else
      {
        dir = Path;
      }
      return dir + DateTime.Now.ToString(OptionFile.Option1.FileNameFormat) + OptionFile.Option1.Extention;
    }
  }
}
