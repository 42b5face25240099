/*
 * Checks the main window as loaded from parameters.txt, with KPP 20 saved as hidden, and that the
 * help menu opens About.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace mock_up
{
    public class StartTests : Mockup
    {
        /// <summary>
        /// Lines starting with "Number=20 " get State=0, so bt[20] is expected to be missing from
        /// panel1.
        /// </summary>
        public StartTests() : base(line => line.StartsWith("Number=20 ") ? line.Replace("State=1", "State=0") : line)
        {
        }

        [Fact]
        public void The_window_draws_the_mock_up_from_parameters_txt()
        {
            Assert.Equal("Макет", form.Text);
            // Enumerable.Range(14, 227) covers 14 to 240; without 20 that leaves 226 buttons on
            // panel1, compared by Tag in ascending order. bt 1 to 13 are not shown, and
            // AddingTests fills them from 13 downward.
            Assert.Equal(Enumerable.Range(14, 227).Where(n => n != 20), form.bt.Where(b => b != null && form.panel1.Controls.Contains(b)).Select(b => (int)b.Tag).OrderBy(n => n));
            Assert.Equal("КПП 17 вимкн.", form.bt[17].Text);
            Assert.Equal(Color.FromArgb(220, 220, 220).ToArgb(), form.bt[17].BackColor.ToArgb());
            // Eight column buttons are expected; bt_column[9] stays null until a key is added.
            Assert.Equal(Enumerable.Range(1, 8), form.bt_column.Where(b => b != null).Select(b => (int)b.Tag));
            Assert.Equal("Колонка 7 вимкн.", form.bt_column[7].Text);
            Assert.Equal(40, form.bt_row.Count(b => b != null));
            Assert.Equal("Ряд 40 вимкн.", form.bt_row[40].Text);
            Assert.Equal(Color.FromArgb(255, 255, 200).ToArgb(), form.bt_row[40].BackColor.ToArgb());
            Assert.Equal("Матриця керування вимкн.", Get<Button>(form, "controlMatrix").Text);
        }

        [Fact]
        public void About_opens_from_the_help_menu()
        {
            Menu("dataSheetToolStripMenuItem");
            // Menu returns while About stays open, so About is shown non-modally; Dispose closes
            // it.
            Assert.Equal("Про програму", Application.OpenForms.OfType<About>().Single().Text);
        }
    }
}
