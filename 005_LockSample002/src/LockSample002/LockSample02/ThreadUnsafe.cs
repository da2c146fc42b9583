/*
 * Prints num1 divided by num2 (10 / 5 = 2) once, then zeroes num2 so later calls print nothing.
 */
namespace LockSample02
{
    class ThreadUnsafe
    {
        int num1 = 10, num2 = 5;

        public void DoTask()
        {
            if (num2 != 0)
                System.Console.WriteLine(num1 / num2);
            num2 = 0;
        }
    }
}
