/*
 * Edits keys of each kind through their context menu and checks that only the key's own line in
 * parameters.txt and the key itself change, and that a preview alone changes nothing. Edit leaves
 * the editing dialog open with the new name and off colour 1, 2, 3 typed in, and each test
 * finishes the dialog in its own way.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace mock_up
{
    public class EditingTests : Mockup
    {
        // Saved states other than 1 (Ряд 5, Ряд 40, Матриця керування) stay as they are when a line is edited.
        public EditingTests() : base(line => Regex.IsMatch(line, "Name=(254|289|291)$") ? line.Replace("State=1", "State=0") : line)
        {
        }

        /// <summary>
        /// Index 0 selects a single Button field such as turnOnAll; any other index selects an
        /// element of a Button array field, so bt[0] can't be reached this way.
        /// </summary>
        Button Key(string name, int index) => index == 0 ? Get<Button>(form, name) : Get<Button[]>(form, name)[index];

        editing Edit(Button key)
        {
            RightClick(key);
            Menu("змінитиToolStripMenuItem");
            // Menu returns while this dialog stays open, so it is shown non-modally; Single fails
            // if more than one editing form is open.
            editing edit = Application.OpenForms.OfType<editing>().Single();
            edit.btn_text.Text = "Нова назва";
            edit.OffR.Text = "1";
            edit.OffG.Text = "2";
            edit.OffB.Text = "3";
            return edit;
        }

        void Only_changed(int number)
        {
            string[] now = File.ReadAllLines("parameters.txt");
            Assert.Equal(291, now.Length);
            // The greedy pattern replaces everything from Text= up to the last " OnR=" with the
            // new name and off colours. For example, for number 224 only now[223] may differ from
            // lines[223].
            for (int i = 0; i < 291; i++)
                Assert.Equal(i == number - 1 ? Regex.Replace(lines[i], "Text=.* OnR=", "Text=Нова назва OffR=1 OffG=2 OffB=3 OnR=") : lines[i], now[i]);
        }

        [Theory]
        [InlineData("bt", 17, 224)]
        [InlineData("bt_column", 3, 243)]
        [InlineData("bt_row", 5, 254)]
        [InlineData("turnOnAll", 0, 290)]
        [InlineData("controlMatrix", 0, 291)]
        public void Editing_a_key_rewrites_its_own_line_only(string name, int index, int number)
        {
            Button key = Key(name, index);
            editing edit = Edit(key);
            Assert.Equal(new[] { "Зміни збережені" }, Answer(Get<Button>(edit, "Apply").PerformClick));
            Only_changed(number);
            Assert.Equal("Нова назва вимкн.", key.Text);
            // Color equality also compares how a colour was made, so the test compares only the
            // channel values through ToArgb.
            Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), key.BackColor.ToArgb());
        }

        [Theory]
        [InlineData("Apply")]
        [InlineData("Enter")]
        [InlineData("Close_btn")]
        public void A_preview_is_kept_only_when_applied(string finish)
        {
            editing edit = Edit(form.bt[17]);
            Get<Button>(edit, "View").PerformClick();
            Assert.Equal("Нова назва вимкн.", edit.Example.Text);
            // Enter is simulated by calling the dialog's non-public OnKeyDown directly, inside
            // Answer so that any message box it shows is dismissed.
            if (finish == "Enter")
                Answer(() => Call(edit, "OnKeyDown", new KeyEventArgs(Keys.Enter)));
            else
                Answer(Get<Button>(edit, finish).PerformClick);
            if (finish == "Close_btn")
            {
                // Closing discards the preview: the file, the text and the default grey 220, 220,
                // 220 stay as loaded.
                Assert.Equal(lines, File.ReadAllLines("parameters.txt"));
                Assert.Equal("КПП 17 вимкн.", form.bt[17].Text);
                Assert.Equal(Color.FromArgb(220, 220, 220).ToArgb(), form.bt[17].BackColor.ToArgb());
            }
            else
                Only_changed(224);
        }
    }
}
