/*
 * Runs a worker thread that prints the time ten times, two seconds apart, while Main prints its
 * state before and after blocking on Join.
 */
using System;
using System.Threading;

namespace ThreadBlocking01
{
    class Program
    {
        static void Main(string[] args)
        {
            Thread th = new Thread(new ThreadStart(DoSomething));
            th.Start();

            Console.WriteLine(th.ThreadState);
            // Blocks about 20 seconds (10 sleeps of 2000 ms), so the next state printed is
            // Stopped.
            th.Join();
            Console.WriteLine(th.ThreadState);
            Console.WriteLine("Application Ended successfully");


        }

        public static void DoSomething()
        {
            int count = 0;
            while (count<10)
            {
                // sleep for 2 sec.
                Thread.Sleep(2000);
                Console.WriteLine(DateTime.Now.ToLongTimeString());
                count++;
            }
        }
    }
}
