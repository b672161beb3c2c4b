using System;
using System.Windows.Forms;

namespace Quatevik.JsPhp
{
    /// <summary>
    /// The program start
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Opens the main window
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new WIN_Main());
        }
    }
}
