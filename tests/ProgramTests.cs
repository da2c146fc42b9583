/*
 * Runs each sample's built program as a separate dotnet process and checks what it writes to
 * standard output. Run finds the sample's dll from the test's own output folder, writes optional
 * input, waits up to a timeout, and returns the output as lines. Each test then checks line
 * counts, fixed text, formats or numbers, allowing for thread interleaving where the order can
 * vary.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Samples.Tests
{
    // Each test starts a sample's own built Main in its own process and reads what it prints.
    public class ProgramTests
    {
        static string[] Run(string folder, string name, string input = null, int waitMs = 60000)
        {
            var bin = new DirectoryInfo(AppContext.BaseDirectory).Parent;  // tests/bin/<Configuration>/net10.0/
            // bin.Parent.Parent is the tests folder, so "..", folder names a sibling sample, and
            // bin.Name reuses the test's configuration; with Debug this gives
            // ../001_LockSample01/bin/Debug/net10.0/LockSample01.dll.
            string dll = Path.Combine(bin.Parent.Parent.FullName, "..", folder, "bin", bin.Name, "net10.0", name + ".dll");
            var info = new ProcessStartInfo("dotnet", "\"" + dll + "\"") { RedirectStandardInput = true, RedirectStandardOutput = true };
            using var process = Process.Start(info);
            // Reading starts before input is written, so the child can keep writing while the test
            // is still sending input.
            var output = process.StandardOutput.ReadToEndAsync();
            process.StandardInput.Write(input);
            // Closing standard input tells the sample that no more input is coming.
            process.StandardInput.Close();
            if (!process.WaitForExit(waitMs))
                process.Kill();
            // The wait without a timeout also covers a killed process, so output.Result below has
            // the complete output.
            process.WaitForExit();
            // Trimming trailing newlines stops an empty last element; empty output still returns
            // one empty string.
            return output.Result.TrimEnd('\n').Split('\n');
        }

        [Theory]
        [InlineData("001_LockSample01")]
        [InlineData("003_LockSample01")]
        public void LockedDivisionPrintsOnce(string folder)
        {
            Assert.Equal(new[] { "2" }, Run(folder, "LockSample01"));
        }

        [Fact]
        public void UnsafeFlagPrintsOneOrBothThreadNames()
        {
            var lines = Run("002_LockSample", "LockSample");
            Assert.InRange(lines.Length, 1, 2);
            Assert.All(lines, line => Assert.Contains(line, new[] { "Main", "Working" }));
        }

        [Fact]
        public void StartInfoHasNoWorkingDirectoryAndNormalWindow()
        {
            // The first line is an empty string, which is how an unset working directory prints.
            Assert.Equal(new[] { "", "Normal" }, Run("004_SystemDiagnisticSample", "SystemDiagnisticSample"));
        }

        [Fact]
        public void BothThreadsWriteAllTheirLetters()
        {
            // Single requires every letter on one line, and a length of 2000 leaves room for
            // nothing but the 1000 X and 1000 Y.
            string text = Assert.Single(Run("005_LockSample002", "LockSample02"));
            Assert.Equal(1000, text.Count(c => c == 'X'));
            Assert.Equal(1000, text.Count(c => c == 'Y'));
            Assert.Equal(2000, text.Length);
        }

        [Fact]
        public void JoinWaitsForTenTimesBeforeTheEnd()
        {
            var lines = Run("006_ThreadBlocking01", "ThreadBlocking01");
            // 13 lines: one thread state, ten timestamps, then the two closing lines.
            Assert.Equal(13, lines.Length);
            Assert.True(Enum.TryParse<System.Threading.ThreadState>(lines[0], out _), lines[0]);
            Assert.All(lines.Skip(1).Take(10), line => Assert.True(DateTime.TryParse(line, out _), line));
            Assert.Equal(new[] { "Stopped", "Application Ended successfully" }, lines.Skip(11));
        }

        [Fact]
        public void DeadlockSampleReachesEndOfGo()
        {
            // the two threads may deadlock, as NeverDoThat says: the process is ended after a bounded wait
            Assert.Contains("End of Program?", Run("007_DeadlockSample01", "DeadlockSample01", waitMs: 5000));
        }

        [Fact]
        public void EachThreadCountsToItsParameter()
        {
            // Sorting removes the effect of thread interleaving before the comparison.
            var counters = Run("009_part", "ParameterizedThreadStartSample")
                .Select(line => int.Parse(line.Substring("WorkerMethod :  counter : ".Length))).OrderBy(n => n);
            // Three threads counting 0..99, 0..119 and 0..149 give 370 values in all.
            var expected = new[] { 100, 120, 150 }.SelectMany(num => Enumerable.Range(0, num)).OrderBy(n => n);
            Assert.Equal(expected, counters);
        }

        [Fact]
        public void MainJoinsBothWorkersBeforeTheSum()
        {
            // Holds Fibonacci numbers F(0) to F(30).
            var fibonacci = new decimal[31];
            fibonacci[1] = 1;
            for (int n = 2; n <= 30; n++)
                fibonacci[n] = fibonacci[n - 1] + fibonacci[n - 2];

            var lines = Run("011_TaskManagerSample", "TaskManagerSample");
            Assert.Equal(3, lines.Length);
            decimal sum = 0;
            foreach (var line in lines.Take(2))
            {
                // The \1 backreference makes the digit after num match the worker's number.
                var match = Regex.Match(line, @"^From WorkerThread(\d) : num\1 = (\d+) , Working time: \d+ ms$");
                Assert.True(match.Success, line);
                decimal num = decimal.Parse(match.Groups[2].Value);
                Assert.Contains(num, fibonacci);
                sum += num;
            }
            // The third line must be the sum of the two parsed numbers.
            Assert.Equal(sum.ToString(), lines[2]);
        }

        [Fact]
        public void EveryPriorityThreadCountsToHundred()
        {
            // Sends one line of input to the sample.
            var lines = Run("012_ThreadPrioritySample", "ThreadPrioritySample", "\n");
            // 301 lines are 100 counter lines from each of three threads plus End.
            Assert.Equal(301, lines.Length);
            Assert.Contains("End", lines);
            for (int k = 1; k <= 3; k++)
            {
                var counters = lines.Where(line => line.StartsWith("WorkerMethod" + k + " :")).Select(line => int.Parse(line.Split(' ').Last()));
                // Each thread's counters must appear in order from 1 to 100.
                Assert.Equal(Enumerable.Range(1, 100), counters);
            }
        }
    }
}
