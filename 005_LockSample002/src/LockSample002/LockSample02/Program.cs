/*
 * Prints 1000 red X characters on a started thread while the main thread prints 1000 green Y
 * characters, so both loops write to the shared console at once.
 */
using System;
using System.Threading;

namespace LockSample02 {

    class Program {

        private static object locker = new object();

        static void Main(string[] args) {

            Thread thread01 = new Thread(DoSomething01);
            // Start returns at once, so the green loop below runs while this thread is still
            // writing.
            thread01.Start();

            DoSomething02();

        }

        public static void DoSomething01() {
            for (int i = 0; i < 1000; i++) {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.Write("X");
            }
        }

        public static void DoSomething02() {

            for (int i = 0; i < 1000; i++) {
                Console.ForegroundColor = ConsoleColor.Green;
                Console.Write("Y");
            }

        }
    }
}
