/*
 * Carries a line count and console color into one worker thread.
 */
using System;
namespace ParameterizedThreadStartSample
{
    public class Parameter
    {
        public int Num { get; set; }
        public ConsoleColor Color { get; set; }
    }
}
