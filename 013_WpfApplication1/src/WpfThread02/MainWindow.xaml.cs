/*
 * Clicking the button starts a worker thread that adds 1000 random circles to the canvas, one
 * about every 20 ms. The worker only loops and sleeps; each circle is built and added on the
 * window's thread through Dispatcher.Invoke, so the window stays responsive. Each click starts
 * another thread.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Threading;

namespace WpfThread02
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        public void Paint()
        {
            Random rnd = new Random();
            Ellipse ellipse;

            for (int i = 0; i < 1000; i++)
            {
                // only the window's thread may create the ellipse and touch canvas
                Dispatcher.Invoke(() =>
                {
                    ellipse = new Ellipse();
                    // Width equals height, so each shape is a circle from 10 to 99 pixels across.
                    ellipse.Width = ellipse.Height = rnd.Next(10, 100);
                    Color color= Color.FromRgb((byte)rnd.Next(256), (byte)rnd.Next(256), (byte)rnd.Next(256));
                    ellipse.Fill = new SolidColorBrush(color);

                    Canvas.SetTop(ellipse, rnd.Next(300));
                    Canvas.SetLeft(ellipse, rnd.Next(300)); 
                    canvas.Children.Add(ellipse);
                });
                // Sleeping here blocks only the worker thread, so one run takes at least 20
                // seconds.
                Thread.Sleep(20);
            }
        }

        private void btnDoSomething_Click(object sender, RoutedEventArgs e)
        {
            Thread thread2 = new Thread(Paint);
            thread2.Start();
        }
    }
}
