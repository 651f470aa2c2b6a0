using System;
using System.Windows;

namespace LorsaRa.Data.WPF.Example
{
    /// <summary>
    /// Starts a WPF application with the example's window over the files given on the command line.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            var application = new Application();
            application.Run(new MainWindow(args));
        }
    }
}
