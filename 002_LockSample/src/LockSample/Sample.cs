/*
 * Each method prints the current thread's name if the shared flag is still false, then sets it;
 * without a lock, two threads can both read false before either sets it.
 */
using System;
using System.Threading;

namespace LockSample
{
    class Sample
    {
        bool flag;

        //not thread-safe
        public void DoTask1()
        {
            if (!flag)
            {
                flag = true;
                Console.WriteLine(Thread.CurrentThread.Name);
            }
        }

        //Not thread-safe
        public void DoTask2()
        {
            if (!flag)
            {
                Console.WriteLine(Thread.CurrentThread.Name);
                flag = true;
            }
        }

        //thread-safe
        public void DoTask3()
        {
            // Holding the lock makes the check and set one step, so only one caller prints.
            lock(this)
            {
                if (!flag)
                {
                    flag = true;
                    Console.WriteLine(Thread.CurrentThread.Name);
                }
            }
        }
    }
}
