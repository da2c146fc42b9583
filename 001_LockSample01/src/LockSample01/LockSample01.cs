using System;
using System.Threading;

namespace LockSample01
{
    class Program
    {
        static void Main(string[] args)
        {
            var threadSafeObject = new ThreadSafe();
            var thread1 = new Thread(threadSafeObject.DoTask);
            thread1.Start();
            // Runs DoTask on the main thread at the same time as thread1, with both using the same
            // object.
            threadSafeObject.DoTask();
        }
    }

    class ThreadSafe
    {
        private int num1 = 10;
        private int num2 = 5;

        private object locker = new object();

        public void DoTask()
        {
            // The lock makes the check, divide and reset one step, so whichever caller enters
            // first prints 2 (10 / 5); the other then sees num2 as 0 and skips the division.
            Monitor.Enter(locker);
            if (num2 != 0)
                Console.WriteLine(num1 / num2);
            num2 = 0;
            Monitor.Exit(locker);
        }
    }

}
