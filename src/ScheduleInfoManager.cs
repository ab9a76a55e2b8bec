using System;
using System.Collections.Generic;

namespace SopCastRecorder
{
  public class ScheduleInfoManager
  {
    private ScheduleInfo _ScheduleInfo1;
    public Status Status1 { get; set; }
    public ScheduleInfo ScheduleInfo1
    {
      get
      {
        return _ScheduleInfo1;
      }
      // Setting the schedule also resets the status. A one-off schedule whose end has already
      // passed becomes Finished straight away.
      set
      {
        _ScheduleInfo1 = value;
        RefreshStatus();
      }
    }
    private DateTime _StartTime;
    private DateTime _EndTime;
    public enum Status { Yet, Doing, Finished };
    public Bot Bot1 { get; set; }
    public DateTime StartTime
    {
      get
      {
        // MinValue means not yet computed. The first read computes both times.
        if (_StartTime == DateTime.MinValue)
        {
          RefreshTime();
        }
        return _StartTime;
      }
    }
    public DateTime EndTime
    {
      get
      {
        if (_EndTime == DateTime.MinValue)
        {
          RefreshTime();
        }
        return _EndTime;
      }
    }
    public void RefreshTime()
    {
      DateTime now = DateTime.Now;
      DateTime start = new DateTime(ScheduleInfo1.Date.Year, ScheduleInfo1.Date.Month, ScheduleInfo1.Date.Day,
                                    ScheduleInfo1.StartTime.Hour, ScheduleInfo1.StartTime.Minute, ScheduleInfo1.StartTime.Second);
      var end = new DateTime(ScheduleInfo1.Date.Year, ScheduleInfo1.Date.Month, ScheduleInfo1.Date.Day,
                             ScheduleInfo1.EndTime.Hour, ScheduleInfo1.EndTime.Minute, ScheduleInfo1.EndTime.Second);
      // An end time earlier than the start time means the recording runs past midnight. For
      // example, 23:00–01:00 on the 5th ends at 01:00 on the 6th.
      if (start > end)
      {
        end = end.AddDays(1.0);
      }
      // Only the date is used as a starting point. The loop steps a day at a time until it reaches
      // a ticked weekday whose end is still ahead. The loop ends because at least one day is
      // ticked, and within seven steps of the current day.
      if (IsWeekly())
      {
        // For example, with only Monday ticked, a start of Sunday 21:00–22:00, and now on Sunday
        // at 23:00, the result is Monday 21:00–22:00.
        while (RefreshWeeklyTime(now, start, end) == false)
        {
          start = start.AddDays(1.0);
          end = end.AddDays(1.0);
        }
      }
      else
      {
        _StartTime = start;
        _EndTime = end;
      }
    }
    private bool IsWeekly()
    {
      return ScheduleInfo1.WeekSun || ScheduleInfo1.WeekMon || ScheduleInfo1.WeekTue || ScheduleInfo1.WeekWed
             || ScheduleInfo1.WeekThu || ScheduleInfo1.WeekFri || ScheduleInfo1.WeekSat;
    }
    private bool RefreshWeeklyTime(DateTime now, DateTime start, DateTime end)
    {
      // The weekday is checked against the start time, so an overnight slot belongs to the day it
      // begins.
      if (IsTargetWeek(start) && (end > now))
      {
        _StartTime = start;
        _EndTime = end;
        return true;
      }
      return false;
    }
    private bool IsTargetWeek(DateTime dt)
    {
      if ((ScheduleInfo1.WeekSun && dt.DayOfWeek == DayOfWeek.Sunday)
          || (ScheduleInfo1.WeekMon && dt.DayOfWeek == DayOfWeek.Monday)
          || (ScheduleInfo1.WeekTue && dt.DayOfWeek == DayOfWeek.Tuesday)
          || (ScheduleInfo1.WeekWed && dt.DayOfWeek == DayOfWeek.Wednesday)
          || (ScheduleInfo1.WeekThu && dt.DayOfWeek == DayOfWeek.Thursday)
          || (ScheduleInfo1.WeekFri && dt.DayOfWeek == DayOfWeek.Friday)
          || (ScheduleInfo1.WeekSat && dt.DayOfWeek == DayOfWeek.Saturday))
      {
        return true;
      }
      return false;
    }
    public bool Start()
    {
      DateTime now = DateTime.Now;
      // It only starts inside the window [StartTime, EndTime], so a slot that was missed while the
      // program was not running is skipped.
      if ((Status1 == Status.Yet)
        && (StartTime <= now) && (now <= EndTime))
      {
        Bot1 = new Bot();
        Bot1.ScheduleInfo1 = ScheduleInfo1;
        Bot1.Start();
        Status1 = Status.Doing;
        return true;
      }
      return false;
    }
    public bool Stop()
    {
      if (Status1 == Status.Doing)
      {
        if (EndTime < DateTime.Now)
        {
          Bot1.End();
          // The times are computed again after stopping, so a weekly schedule moves on to its next
          // occurrence before its status goes back to Yet.
          RefreshTime();
          RefreshStatus();
          return true;
        }
      }
      return false;
    }
    private void RefreshStatus()
    {
      if (IsWeekly() == false
        && (EndTime < DateTime.Now))
      {
        Status1 = Status.Finished;
      }
      else
      {
        Status1 = Status.Yet;
      }
    }
    public static List<ScheduleInfoManager> GetScheduleInfoManagers()
    {
      List<ScheduleInfoManager> l1 = new List<ScheduleInfoManager>();
      foreach (var ScheduleInfo1 in OptionFile.Option1.ScheduleInfoes)
      {
        if (ScheduleInfo1.Enable)
        {
          ScheduleInfoManager Manager1 = new ScheduleInfoManager();
          Manager1.ScheduleInfo1 = ScheduleInfo1;
          l1.Add(Manager1);
        }
      }
      return l1;
    }
  }
}
