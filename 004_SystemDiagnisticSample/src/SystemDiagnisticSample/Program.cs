/*
 * Creates start settings for an executable without launching it, then prints their default working
 * directory and window style.
 */
using System;
using System.Diagnostics;

namespace SystemDiagnisticSample
{
    class Program
    {
        static void Main(string[] args)
        {
            var psInfo = new ProcessStartInfo("IExplore.exe");
            // => "" (IExplorer.exe の作業ディレクトリを取得したい)
            Console.WriteLine(psInfo.WorkingDirectory);
            // => Normal
            Console.WriteLine(psInfo.WindowStyle.ToString());
        }
    }
}
