/*
 * Starts two threads that take the same two locks in opposite order.
 */
namespace DeadlockSample01
{
    public class Program
    {
        static void Main(string[] args)
        {
            var neverDoThat = new NeverDoThat();
            // Returns at once; the foreground threads keep the process alive if they deadlock.
            neverDoThat.Go(); 
        }
    }
}
