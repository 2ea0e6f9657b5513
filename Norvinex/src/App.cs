/*
 * Starts the program: runs a new MainWindow inside a WPF Application, so that
 * Application.Current is there for the window's handlers.
 */
using System;
using System.Windows;

namespace Norvinex
{
    public class App : Application
    {
        [STAThread]
        public static void Main()
        {
            new App().Run(new MainWindow());
        }
    }
}
