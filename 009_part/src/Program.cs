/*
 * Starts three threads that each run WorkerMethod with their own Parameter object, passed through
 * Thread.Start, so each prints its own number of lines in its own color while the threads run side
 * by side.
 */
using System;
using System.Threading;

namespace ParameterizedThreadStartSample
{
    class Program
    {
        static void WorkerMethod(object data)
        {
            // Thread.Start hands the Parameter over as object, so it is cast back here.
            Parameter parameter = data as Parameter;
            // Prints Num lines; Num 100 gives counters 0 through 99.
            for (int counter = 0; counter < parameter.Num; counter++)
            {
                Console.ForegroundColor = parameter.Color;
                Console.WriteLine("WorkerMethod :  counter : " + counter);
            }
        }

        /// <summary>
        /// Main returns right after starting the threads, but new threads are foreground by
        /// default, so the process runs until all three finish.
        /// </summary>
        static void Main(string[] args)
        {
            Parameter parameter = new Parameter() { Num = 100, Color = ConsoleColor.Red };
            ParameterizedThreadStart threadStart = new ParameterizedThreadStart(WorkerMethod);
            Thread thread1 = new Thread(threadStart);
            thread1.Start(parameter);

            Parameter parameterTwo = new Parameter() { Num = 120, Color = ConsoleColor.Green };
            ParameterizedThreadStart threadStart2 = new ParameterizedThreadStart(WorkerMethod);
            Thread thread2 = new Thread(threadStart2);
            thread2.Start(parameterTwo);

            Parameter parameterthree = new Parameter() { Num = 150, Color = ConsoleColor.Blue };
            ParameterizedThreadStart threadStart3 = new ParameterizedThreadStart(WorkerMethod);
            Thread thread3 = new Thread(threadStart3);
            thread3.Start(parameterthree);
        }
    }
}
