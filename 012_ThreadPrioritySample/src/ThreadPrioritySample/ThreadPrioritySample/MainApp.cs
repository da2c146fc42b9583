/*
 * Runs three threads at BelowNormal, Highest and Normal priority, each printing a colored counter
 * from 1 to 100. Main starts them without joining, then blocks on ReadLine. All three share the
 * console's foreground color, so a line may print in another thread's color.
 */
namespace ThreadPrioritySample
{
    using System;
    using System.Threading;

    internal class MainApp
    {
        private static void WorkerMethod1()
        {
            int number = 0;
            for (uint j = 0; j < 100; j++)
            {
                // The color is reset on each iteration because the other workers change this
                // shared setting between writes.
                Console.ForegroundColor = ConsoleColor.Red;
                number++;
                Console.WriteLine("WorkerMethod1 :  counter : " + number);
            }
        }

        private static void WorkerMethod2()
        {
            int number = 0;
            for (uint j = 0; j < 100; j++)
            {
                Console.ForegroundColor = ConsoleColor.Green;
                number++;
                Console.WriteLine("WorkerMethod2 : counter : " + number);
            }
        }

        private static void WorkerMethod3()
        {
            int number = 0;
            for (uint j = 0; j < 100; j++)
            {
                Console.ForegroundColor = ConsoleColor.Blue;
                number++;
                Console.WriteLine("WorkerMethod3 : counter : " + number);
            }
        }

        private static void Main(string[] args)
        {
            ThreadStart job3 = new ThreadStart(WorkerMethod3);
            Thread thread3 = new Thread(job3);
            // Priority is set before Start; thread3 starts first, so it may print before the
            // higher-priority threads exist.
            thread3.Priority = ThreadPriority.BelowNormal;
            thread3.Start();

            ThreadStart job1 = new ThreadStart(WorkerMethod1);
            Thread thread1 = new Thread(job1);
            thread1.Priority = ThreadPriority.Highest;
            thread1.Start();

            ThreadStart job2 = new ThreadStart(WorkerMethod2);
            Thread thread2 = new Thread(job2);
            thread2.Priority = ThreadPriority.Normal;
            thread2.Start();

            // Main does not wait for the workers, so "End" can appear before or among their lines.
            Console.WriteLine("End");
            Console.ReadLine();
        }
    }
}
