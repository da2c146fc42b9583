/*
 * Two threads each compute a recursive Fibonacci number for a random index, print it with its
 * elapsed time, and store it in a shared static field. Main waits for both threads before printing
 * the sum.
 */
using System;
using System.Linq;
using System.Threading;
using System.Diagnostics;

namespace ThreadJoinSample
{
    class Program
    {
        static decimal num1 = 1;
        static decimal num2 = 1;
        static Random rnd = new Random();
        static void WorkerThread1()
        {
            var sw = Stopwatch.StartNew();
            // The upper bound of Next is exclusive, so the index runs from 10 to 29.
            num1 = Fibonacci(rnd.Next(10,30));
            sw.Stop();
            Console.WriteLine("From WorkerThread1 : num1 = " + num1 + " , Working time: " + sw.ElapsedMilliseconds + " ms");
        }

        static void WorkerThread2()
        {
            var sw = Stopwatch.StartNew();
            num2 = Fibonacci(rnd.Next(10, 30));
            sw.Stop();
            Console.WriteLine("From WorkerThread2 : num2 = " + num2 + " , Working time: " + sw.ElapsedMilliseconds + " ms");
        }

        public static decimal Fibonacci(int n)
        {
            // Fibonacci(2) returns 1 + 0 = 1. Each call makes two more calls, so the running time
            // grows exponentially with n.
            if (n == 0 || n == 1) return n;
            else return Fibonacci(n - 1) + Fibonacci(n - 2);
        }

        static void Main(string[] args)
        {
            Thread t1 = new Thread(WorkerThread1);
            t1.Start();
            Thread t2 = new Thread(WorkerThread2);
            t2.Start();
            // Without both joins, the sum could read num1 or num2 while it still holds its initial
            // value of 1.
            t1.Join();
            t2.Join();
            Console.WriteLine(num1 + num2);
        }
    }
}
