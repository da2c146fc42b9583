/*
 * Shows the running processes: the constructor takes one snapshot into processList and binds it to
 * lstProcess, so process changes after startup are not shown.
 */
namespace ProcessInvestigating;

using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

public partial class MainWindow : Window {

    private List<MyProcess> processList = new List<MyProcess>();

    public MainWindow() {
        InitializeComponent();
        ReadProcess();
        // Bound after filling, because a plain List sends no change notices to the view.
        lstProcess.ItemsSource = processList;
    }

    private void ReadProcess() {
        Process[] processes = Process.GetProcesses();

        foreach (var process in processes) {
            MyProcess myProcess = new MyProcess();

            myProcess.PID = process.Id;
            myProcess.ProcessName = process.ProcessName;
            myProcess.ThreadCount = process.Threads.Count;

            processList.Add(myProcess);
        }
    }
}
