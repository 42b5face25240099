/*
 * Saves a user-typed button label into parameters.txt, marks that line's State as 1 and reports
 * the button number to the main window.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace mock_up
{
    public partial class Adding : Form
    {
        public string path = "parameters.txt";

        public int numb_adding;
        public int add;

        public Adding()
        {
            InitializeComponent();
        }

        private void Add_btn_Click(object sender, EventArgs e)
        {
            if (btn_text.Text == "")
            {
                btn_text.Text = "example";
            }

            string[] row_data = File.ReadAllLines(path);
            string line = row_data[240 - numb_adding];
            int text = line.IndexOf("Text=") + 5;
            int colours = line.IndexOf(" OffR=");
            int state = line.IndexOf("State=") + 6;
            // Replaces the text between Text= and OffR=, keeps the rest, and overwrites the single
            // character after State= with 1.
            row_data[240 - numb_adding] = line.Substring(0, text) + btn_text.Text + line.Substring(colours, state - colours) + "1" + line.Substring(state + 1);
            File.WriteAllLines(path, row_data);

            Form1.SelfRef.adding_bt = numb_adding;
            add = 1;
            this.Close();
        }

        private void Close_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
