/*
 * Times named code sections: a start call stores the current tick count under a key, and the
 * matching end call logs elapsed seconds and the equivalent count of 60 FPS frames, then frees the
 * key for reuse.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Logger;

namespace Valtanix.Diagnostics
{
    public static class Performance
    {
        /// <summary>
        /// Calls are dropped at compile time unless CORE_DIAGNOSTICS is defined for the caller.
        /// </summary>
        [Conditional("CORE_DIAGNOSTICS")]
        public static void StartExecution(string key)
        {
            // A repeated start keeps the original start time.
            if (RegisteredExecutions.ContainsKey(key))
            {
                Log.InfoFormat("The key {0} already is measured. ignoring", key);
                return;
            }

            RegisteredExecutions.Add(key, DateTime.Now.Ticks);
        }

        [Conditional("CORE_DIAGNOSTICS")]
        public static void EndExecution(string key)
        {
            if (!RegisteredExecutions.ContainsKey(key))
            {
                Log.InfoFormat("The key {0} already not being currently measured. ignoring", key);
                return;
            }

            var stoppedTicks = DateTime.Now.Ticks - RegisteredExecutions[key];
            var timeSpan = new TimeSpan(stoppedTicks);
            const float frameTimeInSeconds = 1.0f / 60;
            // For example, 0.05 seconds elapsed gives 0.05 × 60 = 3 frames.
            var times60FramesPerSecond = timeSpan.TotalSeconds / frameTimeInSeconds;
            RegisteredExecutions.Remove(key);

            Log.InfoFormat("Execution of {0} ended. Measured time: {1}. Approx: {2} 60FPS frames", key, timeSpan.TotalSeconds, times60FramesPerSecond);
        }

        private static readonly Dictionary<string, long> RegisteredExecutions = new Dictionary<string, long>();    
    }
}
