/*
 * Gives each test its own working folder with a fresh parameters.txt, plus a shown Form1 stored in
 * Form1.SelfRef so that the serial watcher thread raises DataReceived for it, plus helpers that
 * reach private fields and methods by reflection. Answer pumps a WinForms timer during a blocking
 * call to close message boxes and drive modal dialogs. Tests that talk to a port start a python
 * controller script on a /dev link and read its stdout lines through a queue, pumping the window's
 * messages while they wait. Dispose closes every form, kills the script and deletes the folder.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace mock_up
{
    // Each test: a fresh copy of parameters.txt as the working directory's, and Form1 started as Program starts it.
    public abstract class Mockup : IDisposable
    {
        /// <summary>
        /// bin holds the shipped parameters.txt and the controller script, and the current
        /// directory returns there after each test.
        /// </summary>
        protected static readonly string bin = AppDomain.CurrentDomain.BaseDirectory;
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "mock-up-" + Guid.NewGuid().ToString("N"));
        protected readonly Form1 form;
        protected readonly string[] lines;
        /// <summary>
        /// controller and link stay null unless StartController ran, which Dispose checks.
        /// </summary>
        Process controller;
        string link;
        /// <summary>
        /// The process's output thread fills this collection and the test thread drains it in
        /// Printed, so it must be thread-safe.
        /// </summary>
        readonly BlockingCollection<string> printed = new BlockingCollection<string>();

        static Mockup()
        {
            // Runs once, before the first instance of any derived class, so one watcher thread
            // serves every test through Form1.SelfRef.
            SerialEvents.Watch();
        }

        protected Mockup(Func<string, string> edit = null)
        {
            Directory.CreateDirectory(dir);
            // The tests read parameters.txt by relative path and expect the form's changes there,
            // so switching the directory makes both sides use this copy.
            Directory.SetCurrentDirectory(dir);
            // edit lets a test change lines before the form loads them; lines keeps the edited
            // text for later comparison.
            lines = File.ReadAllLines(Path.Combine(bin, "parameters.txt")).Select(edit ?? (line => line)).ToArray();
            File.WriteAllLines("parameters.txt", lines);
            // SelfRef is set before Show so the watcher thread sees this form from the start,
            // replacing the previous test's form.
            Form1.SelfRef = form = new Form1();
            form.Show();
        }

        public void Dispose()
        {
            // Closing through Answer dismisses any message box shown while the form closes.
            Answer(form.Close);
            // The forms are copied to a list because disposing changes OpenForms; leftover forms
            // such as About or editing would break later Single lookups.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                open.Dispose();
            if (controller != null)
            {
                // Kill also ends a controller paused with SIGSTOP; the link is deleted only after
                // the process has exited.
                controller.Kill();
                controller.WaitForExit();
                File.Delete(link);
            }
            Directory.SetCurrentDirectory(bin);
            Directory.Delete(dir, true);
        }

        protected static T Get<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);

        /// <summary>
        /// Only non-public instance methods are found; an unknown name gives a null MethodInfo, so
        /// Invoke throws NullReferenceException.
        /// </summary>
        protected static void Call(object owner, string name, params object[] args) =>
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);

        protected void Menu(string item) => Get<ToolStripMenuItem>(form, item).PerformClick();

        /// <summary>
        /// This is a right button press, one click, at (1, 1), with no wheel delta. Tests do it
        /// before choosing a context-menu item for that control.
        /// </summary>
        protected static void RightClick(Control control) =>
            Call(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));

        // Runs action and answers every message box it opens, returning their texts; other forms go to dialog.
        protected static List<string> Answer(Action action, Action<Form> dialog = null)
        {
            var texts = new List<string>();
            var seen = new HashSet<Form>();
            // A WinForms timer ticks on this thread only while messages are pumped, which happens
            // inside the modal loops of the message boxes and dialogs that action opens.
            var timer = new System.Windows.Forms.Timer { Interval = 30 };
            timer.Tick += (sender, e) =>
            {
                // seen hands each modal dialog to the callback once, and BeginInvoke runs the
                // callback after this tick returns rather than inside it.
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A form is treated as a message box when its type is named MessageBoxForm,
                    // and its text is read from the msgbox_text field.
                    if (open.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add(Get<string>(open, "msgbox_text"));
                        open.Close();
                    }
                    else if (dialog != null && open.Modal && seen.Add(open))
                        open.BeginInvoke(dialog, open);
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing in finally stops the timer even when action throws.
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>
        /// Numbers are one-based: Line(1) is the file's first line.
        /// </summary>
        protected string Line(int number) => File.ReadAllLines("parameters.txt")[number - 1];

        // The controller stand-in on a link in /dev that Mono lists as a COM port.
        protected string StartController()
        {
            // The process id keeps the link name unique to this test run.
            link = "/dev/ttyUSB" + Process.GetCurrentProcess().Id;
            // -u makes python write each line unbuffered, so lines arrive as they are printed;
            // UTF-8 decodes the Cyrillic text.
            controller = Process.Start(new ProcessStartInfo("python3", "-u \"" + Path.Combine(bin, "controller") + "\" " + link)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8
            });
            controller.OutputDataReceived += (sender, e) => { if (e.Data != null) printed.Add(e.Data); };
            controller.BeginOutputReadLine();
            // The test goes on only once the script has printed its greeting.
            Assert.StartsWith("Контролер макета", Printed());
            return link;
        }

        // The controller's next line; the program's timers run meanwhile.
        // The controller stops (SIGSTOP) or goes on (SIGCONT).
        protected void Signal(string signal) => Process.Start("kill", "-" + signal + " " + controller.Id).WaitForExit();

        protected string Printed()
        {
            var watch = Stopwatch.StartNew();
            string line;
            // Each 20 ms wait is followed by DoEvents, so the form's timers and invoked calls keep
            // running; after 10 s the test fails.
            while (!printed.TryTake(out line, 20))
            {
                Assert.True(watch.ElapsedMilliseconds < 10000, "the controller printed nothing");
                Application.DoEvents();
            }
            return line;
        }

        // The switches that the controller saw on in the next frame.
        protected int[] Frame()
        {
            string line = Printed();
            Assert.StartsWith("Увімкнені КПП: ", line);
            // The prefix is 15 characters long. For example, "Увімкнені КПП: 78 118" gives {78,
            // 118}, and немає gives an empty array.
            return line.Substring(15) == "немає" ? new int[0] : line.Substring(15).Split(' ').Select(int.Parse).ToArray();
        }

        /// <summary>
        /// Both ends are inclusive: Range(161, 200) gives 40 numbers.
        /// </summary>
        protected static int[] Range(int from, int to) => Enumerable.Range(from, to - from + 1).ToArray();

        // Runs the program's timers until the condition holds; the stand-in raises serialPort1.DataReceived meanwhile.
        protected static void Until(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            // Polls every 10 ms while pumping messages, so controller answers handled on the
            // window's thread take effect; fails after 10 s.
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < 10000, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        protected string Connect()
        {
            string link = StartController();
            // The port is chosen by setting selectedPort directly rather than through the port
            // menu.
            form.selectedPort = link;
            Assert.Equal(new[] { "Підключено до " + link }, Answer(() => Menu("connectToolStripMenuItem")));
            // Connecting is expected to send one all-off frame first. Waiting for allow == 1 then
            // leaves the form in the state where clicks are accepted.
            Assert.Empty(Frame());
            Until(() => form.allow == 1);
            return link;
        }
    }
}
