/*
 * Measures time since the singleton woke with a stopwatch: Time in milliseconds, TimeSec in
 * seconds, so 1500 ms reads as 1.5.
 */
using System.Diagnostics;

public class PerT : BMBSingleton<PerT>
{
  private readonly Stopwatch _stopwatch = new Stopwatch();

  protected override void Awake()
  {
    base.Awake();
    _stopwatch.Start();
  }

  public float Time
  {
    get { return _stopwatch.ElapsedMilliseconds; }
  }

  public float TimeSec
  {
    get { return _stopwatch.ElapsedMilliseconds * .001f; }
  }
}
