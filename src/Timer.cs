using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using log4net;
using System.Reflection;
namespace SopCastRecorder
{
  /// <summary>
  /// Scheduler loop that runs on a single background thread. Start and Stop act on the one shared
  /// instance, so a second Start replaces the stored thread reference without stopping the first
  /// thread.
  /// </summary>
  public class Timer
  {
    private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    static private Thread Thread1 = null;
    static private Timer Timer1 = new Timer();
    private Timer() { }
    public static void Start()
    {
      Thread1 = new Thread(Timer1.NewThreadStart);
      Thread1.Start();
    }
    public static void Stop()
    {
      if (Thread1 == null) { return; }
      // Aborting raises ThreadAbortException inside the loop, and NewThreadStart swallows it so a
      // stop is not logged as an error.
      Thread1.Abort();
    }
    private void NewThreadStart()
    {
      try
      {
        PollSchedules();
      }
      catch (ThreadAbortException) { }
      catch (Exception e)
      {
        logger.Error(MethodBase.GetCurrentMethod().Name, e);
        Form1.SetErrorStatus();
      }
    }
    private void PollSchedules()
    {
      // The list is taken once when the thread starts, so schedules added or edited later are only
      // seen after a restart.
      List<ScheduleInfoManager> ScheduleInfoManagers = ScheduleInfoManager.GetScheduleInfoManagers();
      while (true)
      {
        for (int i = 0; i < ScheduleInfoManagers.Count(); i++)
        {
          ScheduleInfoManager Manager1 = ScheduleInfoManagers[i];
          if (Manager1.Start() == false)
          {
            Manager1.Stop();
            if (Manager1.Status1 == ScheduleInfoManager.Status.Finished)
            {
              ScheduleInfoManagers.Remove(Manager1);
              // Step back after removing so the item that moved into this slot is not skipped.
              i--;
            }
          }
        }
        if (ScheduleInfoManagers.Count() == 0)
        {
          // When called from the loop thread this aborts the current thread, so the return below
          // is only reached if the abort has not yet taken effect.
          Stop();
          return;
        }
        // Poll once per second, so a recording starts or stops up to about one second late.
        Thread.Sleep(1000);
      }
    }
  }
}
