using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace mock_up
{
    public class AddingTests : Mockup
    {
        /// <summary>
        /// Answer hands the modal dialog to the lambda, which types the name and clicks Add_btn,
        /// and returns the texts of any message boxes that appeared.
        /// </summary>
        System.Collections.Generic.List<string> Add(string name) => Answer(() => Menu("addToolStripMenuItem"), dialog =>
        {
            Get<TextBox>(dialog, "btn_text").Text = name;
            Get<Button>(dialog, "Add_btn").PerformClick();
        });

        [Fact]
        public void Keys_added_one_after_another_appear_in_column_9()
        {
            // Only the first addition is expected to show a message box.
            Assert.Equal(new[] { "Добавлен элемент " }, Add("Ключ А"));
            Add("Ключ Б");
            Assert.Equal("Ключ А вимкн.", form.bt[13].Text);
            Assert.Equal("Ключ Б вимкн.", form.bt[12].Text);
            Assert.Contains(form.bt[12], form.panel1.Controls.Cast<Control>());
            Assert.Contains(form.bt_column[9], form.panel1.Controls.Cast<Control>());
            // lines is zero-based and Line is one-based, so lines[227] and Line(228) are the same
            // line, the one for bt[13]; only its Text and State are expected to change.
            Assert.Equal(lines[227].Replace("Text=КПП 13", "Text=Ключ А").Replace("State=0", "State=1"), Line(228));
            Assert.Equal(lines[228].Replace("Text=КПП 12", "Text=Ключ Б").Replace("State=0", "State=1"), Line(229));
            Assert.Equal(lines.Skip(229), File.ReadAllLines("parameters.txt").Skip(229));
        }

        [Fact]
        public void A_key_with_no_name_is_named_example()
        {
            Add("");
            Assert.Equal("example вимкн.", form.bt[13].Text);
            Assert.Contains("Text=example OffR=", Line(228));
        }

        [Fact]
        public void Closing_the_dialog_adds_nothing()
        {
            Answer(() => Menu("addToolStripMenuItem"), dialog => Get<Button>(dialog, "Close_btn").PerformClick());
            Assert.Equal(0, form.add);
            Assert.Equal(lines, File.ReadAllLines("parameters.txt"));
            Assert.Null(form.bt_column[9]);
        }

        [Fact]
        public void Deleting_the_last_added_key_hides_it_only()
        {
            Add("Ключ А");
            Add("Ключ Б");
            string[] added = File.ReadAllLines("parameters.txt");
            // The right click is expected to attach contextMenuStrip2 to bt[12], and the delete
            // item then acts on that key.
            RightClick(form.bt[12]);
            Assert.Same(Get<ContextMenuStrip>(form, "contextMenuStrip2"), form.bt[12].ContextMenuStrip);
            Menu("видалитиToolStripMenuItem");
            added[228] = added[228].Replace("State=1", "State=0");
            Assert.Equal(added, File.ReadAllLines("parameters.txt"));
            Assert.DoesNotContain(form.bt[12], form.panel1.Controls.Cast<Control>());
        }
    }
}
