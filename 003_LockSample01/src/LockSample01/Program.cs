/*
 * Runs DoTask on one shared object from a new thread and the main thread; the lock makes check,
 * divide and reset atomic, so exactly one call prints 10 / 5 = 2 and the other prints nothing.
 */
using System;
using System.Threading;

namespace LockSample01
{


    internal class Program
    {
        static void Main(string[] args)
        {
            var safeObject = new ThreadSafe();

            var newThread = new Thread(safeObject.DoTask);
            newThread.Start();

            safeObject.DoTask();
        }
    }

    class ThreadSafe
    {
        private int num1 = 10;
        private int num2 = 5;

        //指定資源池
        private object locker = new object();

        public void DoTask()
        {

            //相同技時間內只有一個Thread可以進來
            lock (locker)
            {
                // Without the lock, the other thread could zero num2 between this check and the
                // division, throwing DivideByZeroException.
                if (num2 != 0)
                {
                    Console.WriteLine(num1 / num2);
                }

                // Whichever thread enters second then sees zero and skips the division.
                num2 = 0;
            }
        }


    }
}
