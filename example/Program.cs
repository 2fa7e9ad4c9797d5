/*
 * Enables visual styles before any control is created, then runs ExampleForm on an STA thread
 * until the window closes.
 */
using System;
using System.Windows.Forms;

namespace torneTec.Visualization.PropertyGrid.Example
{
    /// <summary>
    /// Starts the example's window
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }
    }
}
