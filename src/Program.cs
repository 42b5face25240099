/*
 * Runs one main window, kept in a static field other forms use.
 */
using System;
using System.Windows.Forms;

namespace mock_up
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form1.SelfRef = new Form1();
            Application.Run(Form1.SelfRef);
        }
    }
}
