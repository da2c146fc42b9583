namespace ProcessInvestigating;

using System.Windows;
using System.Windows.Controls;

public partial class App : System.Windows.Application {
}
