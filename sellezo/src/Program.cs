/*
 * Starts the application by running the menu form on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace sellezo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new sellezoMenu());
        }
    }
}
