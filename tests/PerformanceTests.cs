using System;
using System.IO;
using Valtanix.Diagnostics;
using Xunit;

namespace Valtanix.Tests
{
    public class PerformanceTests
    {
        private static string Logged(Action action)
        {
            var logged = new StringWriter();
            var console = Console.Out;
            Console.SetOut(logged);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return logged.ToString();
        }

        [Fact]
        public void StartThenEndLogsTheMeasuredExecution()
        {
            var logged = Logged(() =>
            {
                Performance.StartExecution("measured");
                Performance.EndExecution("measured");
            });

            Assert.StartsWith("Execution of measured ended. Measured time: ", logged);
            Assert.Contains("60FPS frames", logged);
        }

        [Fact]
        public void StartOfARunningKeyAndEndOfAKeyNeverStartedAreIgnored()
        {
            Performance.StartExecution("running");
            var logged = Logged(() =>
            {
                Performance.StartExecution("running");
                Performance.EndExecution("never started");
            });
            Performance.EndExecution("running");

            Assert.Contains("The key running already is measured. ignoring", logged);
            Assert.Contains("The key never started already not being currently measured. ignoring", logged);
            Assert.DoesNotContain("Execution of", logged);
        }
    }
}
