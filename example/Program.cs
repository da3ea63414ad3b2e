/*
 * Passes the first command-line argument to a new UserControl1's loadimg and shows the control in
 * a window.
 */
using System;
using System.Windows;
using WpfControlLibrary1;

namespace Example
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            var control = new UserControl1();
            control.loadimg(args[0]);
            new Application().Run(new Window { Content = control });
        }
    }
}
