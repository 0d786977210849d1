/*
 * Creates the Application, applies ProcessUnhandledExceptions before Run, and shows MainWindow;
 * WPF needs the STA thread.
 */
using System;
using System.Windows;

namespace Lormelor.Wpf.Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var app = new Application();
            app.ProcessUnhandledExceptions();
            app.Run(new MainWindow());
        }
    }
}
