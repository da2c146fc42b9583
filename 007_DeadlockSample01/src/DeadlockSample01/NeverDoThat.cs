using System;
using System.Threading;

namespace DeadlockSample01
{
    /// <summary>
    /// A deadlock can occur if two different threads request a lock at the same time. 
    /// The first thread will now enter the lock, wait a bit, and then try to acquire the other lock. 
    /// The second thread will also enter its lock, wait, and then try to enter the other lock as well. 
    /// The result of this is simply two threads waiting for each other forever.
    /// 
    /// We could “solve” this problem with timing, probably... like a race, right. 
    /// If one thread acquires one lock, while the other thread acquires the other lock before the first thread does, we will experience a deadlock. 
    /// This timing-conflict won’t occur every time, but still, this is a serious, mainline, error. 
    /// We must never do this. We must be certain never to invoke one lock inside another lock.
    /// </summary>
    public class NeverDoThat
    {
        private int shared_num = 0;
        private readonly object lock1 = new object();
        private readonly object lock2 = new object();

        public void Go()
        {

            // Both threads are foreground threads, so the process stays alive until they finish.
            // Go returns without waiting for them.
            new Thread(this.Func1).Start();
            new Thread(this.Func2).Start();

            // This can print before either thread writes anything, because the threads are never
            // joined.
            Console.WriteLine("End of Program?");
        }

        public void Func1()
        {
            lock (this.lock1)
            {
                Console.WriteLine("Func1 -> lock1 activated");
                this.Calc1();
            }
        }

        public void Calc1()
        {
            // Called from Func1 while lock1 is held, so this thread holds lock1 and then waits for
            // lock2.
            lock (this.lock2)
            {
                Console.WriteLine("Func1 -> lock2 activated");
                // shared_num only changes while both locks are held.
                this.shared_num++;
                Console.WriteLine("From Func1: {0})", shared_num);
            }
        }

        public void Func2()
        {
            lock (this.lock2)
            {
                Console.WriteLine("Func2 -> lock2 activated");
                this.Calc2();
            }
        }

        public void Calc2()
        {
            // Called from Func2 while lock2 is held, which is the reverse of the order in Calc1.
            lock (this.lock1)
            {
                Console.WriteLine("Func2 -> lock1 activated");
                this.shared_num++;
                Console.WriteLine("From Func2: {0})", shared_num);
            }
        }
    }
}
