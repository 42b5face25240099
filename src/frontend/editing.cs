using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace mock_up
{
    public partial class editing : Form
    {
        /// <summary>
        /// Rows 0 to 290 mirror the 291 lines of parameters.txt in order, so row i holds the line
        /// with Name=i+1. Row 291 holds only the preview. Column 0 is the text, 1 to 3 the off R,
        /// G, B, 4 to 6 the on R, G, B, and 7 the one-character State.
        /// </summary>
        public string[,] element_param = new string[292, 8];
        public string path = "parameters.txt";

        public int tag_element;
        public int tag_element_rev = 291; //рядок для перегляду, у файл не записується
        public int name_element;

        public Button item_five_edditing;

        public Form1 fm1;
        public editing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Saves the edit by copying the boxes into the edited row and then rewriting all 291 lines
        /// of the file. Every other line is written from element_param, so editing_Load must have
        /// filled it first.
        /// </summary>
        private void Apply_Click(object sender, EventArgs e)
        {
            // This runs before the copy so that no empty value is saved or passed to
            // Convert.ToInt32 below, which throws FormatException on an empty string.
            check_zero();

            element_param[name_element, 0] = btn_text.Text;
            element_param[name_element, 1] = OffR.Text;
            element_param[name_element, 2] = OffG.Text;
            element_param[name_element, 3] = OffB.Text;
            element_param[name_element, 4] = OnR.Text;
            element_param[name_element, 5] = OnG.Text;
            element_param[name_element, 6] = OnB.Text;

            // The file is overwritten: anything not written below is lost, and the preview row 291
            // is never written.
            StreamWriter row_data = new StreamWriter(path);

            // The four branches write the same 291 lines and differ only in which block holds the
            // edited row. That row's values are already in element_param, so the special case
            // changes only its Number, which comes from Example.Tag.
            if (name_element <= 240)
            {
                for (int i = 0; i <= 239; i++)
                {
                    if (i == name_element)
                    {
                        // State is copied from the loaded line; editing never changes it.
                        row_data.WriteLine("Number=" + Example.Tag + " Text=" + btn_text.Text + " OffR=" + OffR.Text + " OffG=" + OffG.Text + " OffB=" + OffB.Text + " OnR=" + OnR.Text + " OnG=" + OnG.Text + " OnB=" + OnB.Text
                            + " State=" + element_param[i, 7] + " Name=" + (i + 1));
                    }
                    else
                    {
                        // Key rows count down: row 0 gets Number=240 and row 239 gets Number=1.
                        row_data.WriteLine("Number=" + (240 - i) + " Text=" + element_param[i, 0] + " OffR=" + element_param[i, 1] + " OffG=" + element_param[i, 2] + " OffB=" + element_param[i, 3] + " OnR=" + element_param[i, 4] + " OnG=" + element_param[i, 5] + " OnB=" + element_param[i, 6]
                            + " State=" + element_param[i, 7] + " Name=" + (i + 1));
                    }
                }
                for (int i = 240; i <= 248; i++)
                {
                    // Rows 240 to 248 get Number i - 239, which is 1 to 9 (row 240 gives 10 - 9 =
                    // 1).
                    row_data.WriteLine("Number=" + (10 - (249 - i)) + " Text=" + element_param[i, 0] + " OffR=" + element_param[i, 1] + " OffG=" + element_param[i, 2] + " OffB=" + element_param[i, 3] + " OnR=" + element_param[i, 4] + " OnG=" + element_param[i, 5] + " OnB=" + element_param[i, 6]
                        + " State=" + element_param[i, 7] + " Name=" + (i + 1));
                }
                for (int i = 249; i <= 288; i++)
                {
                    // Rows 249 to 288 get Number 1 to 40 (row 249 gives 41 - 40 = 1, and row 288
                    // gives 40).
                    row_data.WriteLine("Number=" + (41 - (289 - i)) + " Text=" + element_param[i, 0] + " OffR=" + element_param[i, 1] + " OffG=" + element_param[i, 2] + " OffB=" + element_param[i, 3] + " OnR=" + element_param[i, 4] + " OnG=" + element_param[i, 5] + " OnB=" + element_param[i, 6]
                        + " State=" + element_param[i, 7] + " Name=" + (i + 1));
                }
                for (int i = 289; i <= 290; i++)
                {
                    // Rows 289 and 290 get Number 1 and 2.
                    row_data.WriteLine("Number=" + (3 - (291 - i)) + " Text=" + element_param[i, 0] + " OffR=" + element_param[i, 1] + " OffG=" + element_param[i, 2] + " OffB=" + element_param[i, 3] + " OnR=" + element_param[i, 4] + " OnG=" + element_param[i, 5] + " OnB=" + element_param[i, 6]
                        + " State=" + element_param[i, 7] + " Name=" + (i + 1));
                }
            }
            else if (name_element > 240 && name_element <= 249)
            {
                for (int i = 0; i <= 239; i++)
                {
                    row_data.WriteLine("Number=" + (240 - i) + " Text=" + element_param[i, 0] + " OffR=" + element_param[i, 1] + " OffG=" + element_param[i, 2] + " OffB=" + element_param[i, 3] + " OnR=" + element_param[i, 4] + " OnG=" + element_param[i, 5] + " OnB=" + element_param[i, 6]
                        + " State=" + element_param[i, 7] + " Name=" + (i + 1));
                }
                for (int i = 240; i <= 248; i++)
                {
                    if (i == name_element)
                    {
                        row_data.WriteLine("Number=" + Example.Tag + " Text=" + btn_text.Text + " OffR=" + OffR.Text + " OffG=" + OffG.Text + " OffB=" + OffB.Text + " OnR=" + OnR.Text + " OnG=" + OnG.Text + " OnB=" + OnB.Text
                            + " State=" + element_param[i, 7] + " Name=" + (i + 1));
                    }
                    else
                    {
                        row_data.WriteLine("Number=" + (10 - (249 - i)) + " Text=" + element_param[i, 0] + " OffR=" + element_param[i, 1] + " OffG=" + element_param[i, 2] + " OffB=" + element_param[i, 3] + " OnR=" + element_param[i, 4] + " OnG=" + element_param[i, 5] + " OnB=" + element_param[i, 6]
                            + " State=" + element_param[i, 7] + " Name=" + (i + 1));
                    }
                }
                for (int i = 249; i <= 288; i++)
                {
                    row_data.WriteLine("Number=" + (41 - (289 - i)) + " Text=" + element_param[i, 0] + " OffR=" + element_param[i, 1] + " OffG=" + element_param[i, 2] + " OffB=" + element_param[i, 3] + " OnR=" + element_param[i, 4] + " OnG=" + element_param[i, 5] + " OnB=" + element_param[i, 6]
                        + " State=" + element_param[i, 7] + " Name=" + (i + 1));
                }
                for (int i = 289; i <= 290; i++)
                {
                    row_data.WriteLine("Number=" + (3 - (291 - i)) + " Text=" + element_param[i, 0] + " OffR=" + element_param[i, 1] + " OffG=" + element_param[i, 2] + " OffB=" + element_param[i, 3] + " OnR=" + element_param[i, 4] + " OnG=" + element_param[i, 5] + " OnB=" + element_param[i, 6]
                        + " State=" + element_param[i, 7] + " Name=" + (i + 1));
                }
            }
            else if (name_element > 249 && name_element <= 289)
            {
                for (int i = 0; i <= 239; i++)
                {
                    row_data.WriteLine("Number=" + (240 - i) + " Text=" + element_param[i, 0] + " OffR=" + element_param[i, 1] + " OffG=" + element_param[i, 2] + " OffB=" + element_param[i, 3] + " OnR=" + element_param[i, 4] + " OnG=" + element_param[i, 5] + " OnB=" + element_param[i, 6]
                        + " State=" + element_param[i, 7] + " Name=" + (i + 1));
                }
                for (int i = 240; i <= 248; i++)
                {
                    row_data.WriteLine("Number=" + (10 - (249 - i)) + " Text=" + element_param[i, 0] + " OffR=" + element_param[i, 1] + " OffG=" + element_param[i, 2] + " OffB=" + element_param[i, 3] + " OnR=" + element_param[i, 4] + " OnG=" + element_param[i, 5] + " OnB=" + element_param[i, 6]
                        + " State=" + element_param[i, 7] + " Name=" + (i + 1));
                }
                for (int i = 249; i <= 288; i++)
                {
                    if (i == name_element)
                    {
                        row_data.WriteLine("Number=" + Example.Tag + " Text=" + btn_text.Text + " OffR=" + OffR.Text + " OffG=" + OffG.Text + " OffB=" + OffB.Text + " OnR=" + OnR.Text + " OnG=" + OnG.Text + " OnB=" + OnB.Text
                            + " State=" + element_param[i, 7] + " Name=" + (i + 1));
                    }
                    else
                    {
                        row_data.WriteLine("Number=" + (41 - (289 - i)) + " Text=" + element_param[i, 0] + " OffR=" + element_param[i, 1] + " OffG=" + element_param[i, 2] + " OffB=" + element_param[i, 3] + " OnR=" + element_param[i, 4] + " OnG=" + element_param[i, 5] + " OnB=" + element_param[i, 6]
                            + " State=" + element_param[i, 7] + " Name=" + (i + 1));
                    }
                }
                for (int i = 289; i <= 290; i++)
                {
                    row_data.WriteLine("Number=" + (3 - (291 - i)) + " Text=" + element_param[i, 0] + " OffR=" + element_param[i, 1] + " OffG=" + element_param[i, 2] + " OffB=" + element_param[i, 3] + " OnR=" + element_param[i, 4] + " OnG=" + element_param[i, 5] + " OnB=" + element_param[i, 6]
                        + " State=" + element_param[i, 7] + " Name=" + (i + 1));
                }
            }
            else if (name_element > 289)
            {
                for (int i = 0; i <= 239; i++)
                {
                    row_data.WriteLine("Number=" + (240 - i) + " Text=" + element_param[i, 0] + " OffR=" + element_param[i, 1] + " OffG=" + element_param[i, 2] + " OffB=" + element_param[i, 3] + " OnR=" + element_param[i, 4] + " OnG=" + element_param[i, 5] + " OnB=" + element_param[i, 6]
                        + " State=" + element_param[i, 7] + " Name=" + (i + 1));
                }
                for (int i = 240; i <= 248; i++)
                {
                    row_data.WriteLine("Number=" + (10 - (249 - i)) + " Text=" + element_param[i, 0] + " OffR=" + element_param[i, 1] + " OffG=" + element_param[i, 2] + " OffB=" + element_param[i, 3] + " OnR=" + element_param[i, 4] + " OnG=" + element_param[i, 5] + " OnB=" + element_param[i, 6]
                        + " State=" + element_param[i, 7] + " Name=" + (i + 1));
                }
                for (int i = 249; i <= 288; i++)
                {
                    row_data.WriteLine("Number=" + (41 - (289 - i)) + " Text=" + element_param[i, 0] + " OffR=" + element_param[i, 1] + " OffG=" + element_param[i, 2] + " OffB=" + element_param[i, 3] + " OnR=" + element_param[i, 4] + " OnG=" + element_param[i, 5] + " OnB=" + element_param[i, 6]
                        + " State=" + element_param[i, 7] + " Name=" + (i + 1));
                }
                for (int i = 289; i <= 290; i++)
                {
                    if (i == name_element)
                    {
                        row_data.WriteLine("Number=" + Example.Tag + " Text=" + btn_text.Text + " OffR=" + OffR.Text + " OffG=" + OffG.Text + " OffB=" + OffB.Text + " OnR=" + OnR.Text + " OnG=" + OnG.Text + " OnB=" + OnB.Text
                            + " State=" + element_param[i, 7] + " Name=" + (i + 1));
                    }
                    else
                    {
                        row_data.WriteLine("Number=" + (3 - (291 - i)) + " Text=" + element_param[i, 0] + " OffR=" + element_param[i, 1] + " OffG=" + element_param[i, 2] + " OffB=" + element_param[i, 3] + " OnR=" + element_param[i, 4] + " OnG=" + element_param[i, 5] + " OnB=" + element_param[i, 6]
                            + " State=" + element_param[i, 7] + " Name=" + (i + 1));
                    }
                }
            }
            
            row_data.Close();

            // Close raises FormClosing, which already sets item_five from the row just saved; the
            // next two lines set the same values again.
            this.Close();

            fm1.item_five.Text = element_param[name_element, 0] + " вимкн.";
            // Each saved colour part must lie in 0 to 255, or Color.FromArgb throws
            // ArgumentException.
            fm1.item_five.BackColor = Color.FromArgb(Convert.ToInt32(element_param[name_element, 1]), Convert.ToInt32(element_param[name_element, 2]), Convert.ToInt32(element_param[name_element, 3]));
            MessageBox.Show("Зміни збережені");
        }

        /// <summary>
        /// Switches the sample between its off and on colours based on its text suffix. If btn_text
        /// has changed since that text was set, neither case matches and nothing happens.
        /// </summary>
        private void Example_Click(object sender, EventArgs e)
        {
            if (Example.Text == btn_text.Text + " вимкн.")
            {
                Example.Text = btn_text.Text + " Увімкн.";
                Example.BackColor = Color.FromArgb(Convert.ToInt32(OnR.Text), Convert.ToInt32(OnG.Text), Convert.ToInt32(OnB.Text));
            }
            else if (Example.Text == btn_text.Text + " Увімкн.")
            {
                Example.Text = btn_text.Text + " вимкн.";
                Example.BackColor = Color.FromArgb(Convert.ToInt32(OffR.Text), Convert.ToInt32(OffG.Text), Convert.ToInt32(OffB.Text));
            }
        }
        /// <summary>
        /// Discards unsaved edits. The key gets back the text and off colour of its row as last
        /// loaded or applied, and the file stays as it is.
        /// </summary>
        private void Close_Click(object sender, EventArgs e)
        {
            fm1.item_five.Text = element_param[name_element, 0] + " вимкн.";
            fm1.item_five.BackColor = Color.FromArgb(Convert.ToInt32(element_param[name_element, 1]), Convert.ToInt32(element_param[name_element, 2]), Convert.ToInt32(element_param[name_element, 3]));
            this.Close();
        }

        /// <summary>
        /// This runs on every close, including the one in Apply_Click, so the edited key never
        /// keeps the "Редагування..." text.
        /// </summary>
        private void editing_FormClosing(object sender, FormClosingEventArgs e)
        {
            fm1.item_five.Text = element_param[name_element, 0] + " вимкн.";
            fm1.item_five.BackColor = Color.FromArgb(Convert.ToInt32(element_param[name_element, 1]), Convert.ToInt32(element_param[name_element, 2]), Convert.ToInt32(element_param[name_element, 3]));
        }

        /// <summary>
        /// Fills only empty boxes. Any other text, including non-numbers or values above 255,
        /// passes through unchanged.
        /// </summary>
        void check_zero()
        {
            if (btn_text.Text == "")
            {
                btn_text.Text = "example";
            }
            if (OffR.Text == "")
            {
                OffR.Text = "0";
            }
            if (OffG.Text == "")
            {
                OffG.Text = "0";
            }
            if (OffB.Text == "")
            {
                OffB.Text = "0";
            }
            if (OnR.Text == "")
            {
                OnR.Text = "0";
            }
            if (OnG.Text == "")
            {
                OnG.Text = "0";
            }
            if (OnB.Text == "")
            {
                OnB.Text = "0";
            }
        }

        /// <summary>
        /// Loads all 291 lines, then picks the row to edit from Example.Tag and Example.Name. Both
        /// must hold numbers before the form loads.
        /// </summary>
        private void editing_Load(object sender, EventArgs e)
        {
            // Only item_five of this Form1 is used. It points at the key given in
            // item_five_edditing, so every later text and colour change lands on that key.
            fm1 = new Form1();
            fm1.item_five = item_five_edditing;
            fm1.item_five.Text = "Редагування...";

            // parameters.txt needs at least 291 lines. A shorter file makes ReadLine return null,
            // and the Substring calls then throw.
            StreamReader row_data = new StreamReader(path);

            for (int i = 0; i <= 290; i++)
            {
                string line = row_data.ReadLine();

                // Each value runs from just after "Key=" up to the space before the next key, and
                // the -1 drops that space. For example, "Text=КПП 17 OffR=" gives "КПП 17". A text
                // may contain spaces but not the following key.
                element_param[i, 0] = line.Substring(line.IndexOf("Text=") + 5, (line.IndexOf("OffR=")) - (line.IndexOf("Text=") + 5) - 1);
                element_param[i, 1] = line.Substring(line.IndexOf("OffR=") + 5, (line.IndexOf("OffG=")) - (line.IndexOf("OffR=") + 5) - 1);
                element_param[i, 2] = line.Substring(line.IndexOf("OffG=") + 5, (line.IndexOf("OffB=")) - (line.IndexOf("OffG=") + 5) - 1);
                element_param[i, 3] = line.Substring(line.IndexOf("OffB=") + 5, (line.IndexOf("OnR")) - (line.IndexOf("OffB=") + 5) - 1);
                element_param[i, 4] = line.Substring(line.IndexOf("OnR=") + 4, (line.IndexOf("OnG=")) - (line.IndexOf("OnR=") + 4) - 1);
                element_param[i, 5] = line.Substring(line.IndexOf("OnG=") + 4, (line.IndexOf("OnB=")) - (line.IndexOf("OnG=") + 4) - 1);
                element_param[i, 6] = line.Substring(line.IndexOf("OnB=") + 4, (line.IndexOf("State=")) - (line.IndexOf("OnB=") + 4) - 1);
                // State is always exactly one character.
                element_param[i, 7] = line.Substring(line.IndexOf("State=") + 6, 1);
            }

            tag_element = Convert.ToInt32(Example.Tag);
            name_element = Convert.ToInt32(Example.Name);

            // Names up to 240 are keys whose row is derived from the Tag, counting down from the
            // end. Tag 17 gives 239 - 16 = 223, which is the 224th line.
            if (name_element <= 240)
            {
                tag_element--;
                name_element = 239 - tag_element;
                btn_text.Text = element_param[name_element, 0];
                OffR.Text = element_param[name_element, 1];
                OffG.Text = element_param[name_element, 2];
                OffB.Text = element_param[name_element, 3];
                OnR.Text = element_param[name_element, 4];
                OnG.Text = element_param[name_element, 5];
                OnB.Text = element_param[name_element, 6];
            }
            else if (name_element > 240)
            {
                // Every other row follows its Name: Name 243 is row 242.
                name_element--;
                btn_text.Text = element_param[name_element, 0];
                OffR.Text = element_param[name_element, 1];
                OffG.Text = element_param[name_element, 2];
                OffB.Text = element_param[name_element, 3];
                OnR.Text = element_param[name_element, 4];
                OnG.Text = element_param[name_element, 5];
                OnB.Text = element_param[name_element, 6];
            }

            row_data.Close();
        }

        /// <summary>
        /// Sets the on colour and shows the sample in its on state.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                OnR.Text = Convert.ToString(dialog.Color.R); //вибірка кольору у стрингу
                OnG.Text = Convert.ToString(dialog.Color.G);
                OnB.Text = Convert.ToString(dialog.Color.B);
                Example.BackColor = Color.FromArgb(Convert.ToInt32(OnR.Text), Convert.ToInt32(OnG.Text), Convert.ToInt32(OnB.Text));
                Example.Text = btn_text.Text + " Увімкн.";
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                OffR.Text = Convert.ToString(dialog.Color.R); //вибірка кольору у стрингу
                OffG.Text = Convert.ToString(dialog.Color.G);
                OffB.Text = Convert.ToString(dialog.Color.B);
                Example.BackColor = Color.FromArgb(Convert.ToInt32(OffR.Text), Convert.ToInt32(OffG.Text), Convert.ToInt32(OffB.Text));
                Example.Text = btn_text.Text + " вимкн.";
            }
        }

        /// <summary>
        /// Preview: stores the boxes in row 291, which Apply_Click never writes, and shows the off
        /// state. The edited row and the file stay unchanged until Apply.
        /// </summary>
        private void View_Click(object sender, EventArgs e)
        {
            element_param[tag_element_rev, 0] = btn_text.Text;
            element_param[tag_element_rev, 1] = OffR.Text;
            element_param[tag_element_rev, 2] = OffG.Text;
            element_param[tag_element_rev, 3] = OffB.Text;
            element_param[tag_element_rev, 4] = OnR.Text;
            element_param[tag_element_rev, 5] = OnG.Text;
            element_param[tag_element_rev, 6] = OnB.Text;

            Example.Text = btn_text.Text + " вимкн.";
            Example.BackColor = Color.FromArgb(Convert.ToInt32(OffR.Text), Convert.ToInt32(OffG.Text), Convert.ToInt32(OffB.Text));
        }

        /// <summary>
        /// Enter saves just as Apply does. Apply_Click ignores its EventArgs, so null is passed.
        /// </summary>
        private void editing_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Apply_Click(Apply, null);
            }
        }
    }
}
