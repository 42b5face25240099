/*
 * Talks to the python controller over a /dev link and checks connecting, disconnecting, refusing
 * clicks until the controller answers, and the frames sent by the KPP, column, row, all and matrix
 * buttons. Each check reads the controller's printed list of switched-on KPP. Before the next
 * click each test waits for form.allow to return to 1, because clicks before the answer are
 * refused.
 */
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace mock_up
{
    public class SwitchingTests : Mockup
    {
        [Fact]
        public void The_port_list_is_refreshed_on_opening_the_menu_and_a_port_is_chosen_from_it()
        {
            string link = StartController();
            var ports = Get<ToolStripMenuItem>(form, "selectCOMPortToolStripMenuItem");
            // The list was filled before the link existed, so the link appears only once opening
            // the settings menu refreshes it.
            Assert.DoesNotContain(link, ports.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));
            Menu("settingsToolStripMenuItem");
            // The order is expected to match SerialPort.GetPortNames exactly.
            Assert.Equal(SerialPort.GetPortNames(), ports.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));
            ports.DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == link).PerformClick();
            Assert.Equal(link, form.selectedPort);
            Assert.Equal("Вибраний: " + link, ports.Text);
            Assert.Equal("Підключитися до " + link, Get<ToolStripMenuItem>(form, "connectToolStripMenuItem").Text);
        }

        [Fact]
        public void Connecting_sends_all_off_and_the_answer_allows_switching_disconnecting_closes_the_port()
        {
            string link = Connect();
            var port = Get<SerialPort>(form, "serialPort1");
            Assert.True(port.IsOpen);
            Assert.Equal("Відключитися від " + link, Get<ToolStripMenuItem>(form, "connectToolStripMenuItem").Text);
            // Disconnecting is expected to send an all-off frame before the port closes.
            Assert.Equal(new[] { "Порт " + link + " відключено" }, Answer(() => Menu("connectToolStripMenuItem")));
            Assert.Empty(Frame());
            Assert.False(port.IsOpen);
        }

        [Fact]
        public void Clicks_are_refused_until_the_port_is_open_and_the_controller_has_answered()
        {
            Assert.Equal(new[] { "Пристрій не підключено" }, Answer(form.bt[17].PerformClick));
            string link = StartController();
            // SIGSTOP keeps the controller from answering, so allow never becomes 1 and the click
            // is refused.
            Signal("STOP");
            form.selectedPort = link;
            Answer(() => Menu("connectToolStripMenuItem"));
            Assert.Equal(new[] { "Дані ще не підтвердженні контроллером" }, Answer(form.bt[17].PerformClick));
            Assert.Equal("КПП 17 вимкн.", form.bt[17].Text);
            RightClick(form.bt[17]);
            // Editing is refused while connected, even before any answer arrives.
            Assert.Equal(new[] { "Не можна редагувати елементи керування в режимі з'єднання з макетом" }, Answer(() => Menu("змінитиToolStripMenuItem")));
        }

        /// <summary>
        /// Switches button on, checks the frame, then switches it off again. Each Until makes sure
        /// the controller's answer was handled, since a click before it is refused.
        /// </summary>
        void Switch(Button button, int[] switches)
        {
            Answer(button.PerformClick);
            Assert.Equal(switches, Frame());
            Until(() => form.allow == 1);
            Answer(button.PerformClick);
            Assert.Empty(Frame());
            Until(() => form.allow == 1);
        }

        [Fact]
        public void One_kpp_is_switched_on_and_off()
        {
            Connect();
            Answer(form.bt[17].PerformClick);
            Assert.Equal(new[] { 17 }, Frame());
            Assert.Equal("КПП 17 Увімкн.", form.bt[17].Text);
            Assert.Equal(Color.FromArgb(0, 200, 0).ToArgb(), form.bt[17].BackColor.ToArgb());
            Until(() => form.allow == 1);
            Answer(form.bt[17].PerformClick);
            Assert.Empty(Frame());
            Assert.Equal("КПП 17 вимкн.", form.bt[17].Text);
        }

        [Fact]
        public void A_column_of_the_five_is_switched_on_and_off()
        {
            Connect();
            // Column 2 switches the 40 KPP from 161 to 200.
            Switch(form.bt_column[2], Range(161, 200));
        }

        [Fact]
        public void An_extra_column_is_switched_on_and_off()
        {
            Connect();
            // Column 7 covers only the 13 KPP from 19 to 31.
            Switch(form.bt_column[7], Range(19, 31));
        }

        [Fact]
        public void A_row_is_switched_on_and_off()
        {
            Connect();
            // A row switches one KPP in each block of 40, for example 78, 118 and so on up to 238.
            Switch(form.bt_row[3], new[] { 78, 118, 158, 198, 238 });
        }

        [Fact]
        public void All_kpp_are_switched_by_the_button_and_by_the_menu()
        {
            Connect();
            Switch(Get<Button>(form, "turnOnAll"), Range(1, 240));
            // The menu item is expected to send the same frame as the button; the turn-off item
            // then sends an empty one.
            Menu("turnOnALLToolStripMenuItem");
            Assert.Equal(Range(1, 240), Frame());
            Assert.Equal("КПП 240 Увімкн.", form.bt[240].Text);
            Until(() => form.allow == 1);
            Menu("turnOffALLToolStripMenuItem");
            Assert.Empty(Frame());
            Assert.Equal("КПП 240 вимкн.", form.bt[240].Text);
        }

        [Fact]
        public void The_control_matrix_is_switched_on_and_off()
        {
            Connect();
            Button matrix = Get<Button>(form, "controlMatrix");
            // The matrix covers KPP 41 to 240, and turning it off resets those buttons too.
            Switch(matrix, Range(41, 240));
            Assert.Equal("Матриця керування вимкн.", matrix.Text);
            Assert.Equal("КПП 41 вимкн.", form.bt[41].Text);
        }

        [Fact]
        public void A_send_again_answer_makes_the_program_send_the_frame_again()
        {
            Connect();
            Answer(form.bt[17].PerformClick);
            // Sleeping without pumping messages leaves the controller's reply unhandled, so allow
            // stays 0.
            System.Threading.Thread.Sleep(500);
            Assert.Equal(0, form.allow); // the answer waits for the window's thread
            Assert.Equal(new[] { 17 }, Frame());
            Until(() => form.allow == 1);
            // form.data holds the 32 bytes last sent. Writing a copy with its last byte raised by
            // one through the program's own port makes the controller print a line beginning
            // Хибний кадр, and the program is expected to resend the frame for KPP 17.
            byte[] broken = (byte[])form.data.Clone();
            broken[31]++;
            Get<SerialPort>(form, "serialPort1").Write(broken, 0, 32);
            Assert.StartsWith("Хибний кадр", Printed());
            Assert.Equal(new[] { 17 }, Frame());
            Until(() => form.allow == 1);
        }

        [Fact]
        public void With_no_answer_the_frame_is_sent_again_and_the_port_closed_after_timer3()
        {
            string link = StartController();
            Signal("STOP");
            form.selectedPort = link;
            Answer(() => Menu("connectToolStripMenuItem"));
            var timer3 = Get<Timer>(form, "timer3");
            // timer3 is expected to start while the frame goes unanswered; the test then calls its
            // Tick handler directly instead of waiting for its interval.
            Until(() => timer3.Enabled);
            Assert.Equal(new[] { "Немаэ зв'язку, контроллер не відповідає більше 30 секунд. З'єднання розірвано автоматично" },
                Answer(() => Call(form, "timer3_Tick", form, System.EventArgs.Empty)));
            Assert.False(Get<SerialPort>(form, "serialPort1").IsOpen);
            Assert.Equal("Підключитися до " + link, Get<ToolStripMenuItem>(form, "connectToolStripMenuItem").Text);
            // Once resumed, the controller prints the all-off frames written to the link while it
            // was stopped; two are expected here.
            Signal("CONT");
            Assert.Empty(Frame());
            Assert.Empty(Frame());
        }

        [Fact]
        public void Debug_mode_shows_the_bytes_that_were_sent()
        {
            Connect();
            Menu("dEBAGModeToolStripMenuItem");
            Assert.Equal("Debug Mode On", Get<ToolStripMenuItem>(form, "dEBAGModeToolStripMenuItem").Text);
            var shown = Answer(form.bt[17].PerformClick);
            Assert.Equal(new[] { 17 }, Frame());
            // The frame has 32 values (86, 0, 0, 128, then 27 zeros, then 214), and the text puts
            // " | " after each.
            Assert.Equal(new[] { "В ком порт отправляются байты без | и пробелов 86 | 0 | 0 | 128 | " + string.Join(" | ", Enumerable.Repeat(0, 27)) + " | 214 | " }, shown);
        }

        [Fact]
        public void Closing_the_window_closes_the_port()
        {
            Connect();
            // Closing through Answer dismisses any message box on the way; the port is expected to
            // be closed afterwards.
            Answer(form.Close);
            Assert.False(Get<SerialPort>(form, "serialPort1").IsOpen);
        }
    }
}
