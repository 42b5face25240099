/*
 * Shows a dialog that closes when its close button is clicked.
 */
using System;
using System.Windows.Forms;

namespace mock_up
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
        }

        private void Close_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
