/*
 * Races a Working thread against the Main thread, both calling DoTask1 on one shared Sample.
 */
using System.Threading;

namespace LockSample
{
    class Program
    {
        static void Main(string[] args)
        {
            Thread.CurrentThread.Name = "Main";
            Sample sample = new Sample();
            Thread t = new Thread(sample.DoTask1);
            t.Name = "Working";
            t.Start();
            sample.DoTask1();
        }
    }
}
