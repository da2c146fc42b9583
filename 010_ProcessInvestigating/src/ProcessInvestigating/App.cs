namespace ProcessInvestigating;

using System.Windows;
using System.Windows.Controls;

public partial class App : Application {
}
