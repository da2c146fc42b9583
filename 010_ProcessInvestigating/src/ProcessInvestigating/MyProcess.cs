/*
 * Holds one process's ID, name and thread count, copied in by MainWindow.ReadProcess and read by
 * the list binding; each property simply wraps its backing field.
 */
namespace ProcessInvestigating;

using System;
using System.Windows;
using System.Windows.Controls;

class MyProcess
{
    private int pid;
    public int PID
    {
        get { return pid; }
        set { pid = value; }
    }

    private String processName;
    public String ProcessName
    {
        get { return processName; }
        set { processName = value; }
    }

    private int threadCount;
    public int ThreadCount
    {
        get { return threadCount; }
        set { threadCount = value; }
    }
}
