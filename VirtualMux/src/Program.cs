using System;
using System.Windows.Forms;

namespace VirtualMux
{
    static class Program
    {
        /// <summary>
        /// Port name the terminal window selects when it opens.
        /// </summary>
        public static string startup_serialPortname = "";

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
