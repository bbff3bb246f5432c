using System.Diagnostics;

namespace BraveRix
{
    /// <summary>
    /// Milliseconds since start-up. Read on the main thread and the network threads alike, so it
    /// keeps no state that a read could tear.
    /// </summary>
    public static class GlobalTimer
    {
        private static readonly Stopwatch stopwatch = Stopwatch.StartNew();

        public static uint Ticks
        {
            get { return (uint)stopwatch.ElapsedMilliseconds; }
        }
    }
}
