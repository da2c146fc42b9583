using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Threading;

namespace FirstThreadSample
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        // Fibonacci result
        public decimal Num { get; set; }
        private Random rnd = new Random();
        
        // Constructor method
        public MainWindow()
        {
            InitializeComponent();
        }


        // This is the method that will be run inside the thread
        public void RunInThread()
        {
            // Fibonacci(40) is 102334155; plain recursion recomputes the same terms, so this call
            // takes a while.
            Num = Fibonacci(40);
            MessageBox.Show(Num.ToString());
		}

        // Fibonacci numbers
        public static decimal Fibonacci( Int32 n )
        {
            // Base cases return n itself, so F(0) is 0, F(1) is 1 and F(2) is 1.
            if ( n == 0 || n == 1 ) return n;
            else return ( Fibonacci( n - 1 ) + Fibonacci( n - 2 ) );
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Next(1000) gives a value from 0 to 999.
            txtRnd.Text = rnd.Next(1000).ToString();
        }

        private void btnStartFibonacci_Click(object sender, RoutedEventArgs e)
        {
            txt1.Text = "Start";

			// Create the thread object, passing in the RunInThread method
            // via a ThreadStart delegate. This does not start the thread.
            Thread oThread = new Thread(new ThreadStart(this.RunInThread));
            oThread.Start();
            oThread.Join();
        }
    }
}
