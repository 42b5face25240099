// Stand-in for the SerialPort.DataReceived event that Windows raises when bytes arrive at a COM port:
// Mono never raises it, so Form1.serialPort1_DataReceived would never run. This starts the Макет program
// through its own entry point and, while Form1.SelfRef's serialPort1 is open and holds bytes, raises the
// event on a thread of its own, as Windows does, through Mono's internal SerialPort.OnDataReceived.
using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace mock_up
{
    public static class SerialEvents
    {
        static readonly FieldInfo serial_port = typeof(Form1).GetField("serialPort1", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly MethodInfo on_data_received = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance,
            null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
        /// <summary>
        /// Every raised event carries SerialData.Chars, whereas .NET reports SerialData.Eof when
        /// the end-of-file character arrives.
        /// </summary>
        static readonly object[] chars_received = { Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
            BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialData.Chars }, null) };

        [STAThread]
        static void Main()
        {
            Watch();
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
        }

        // Starts the thread that raises the event for Form1.SelfRef.
        public static void Watch()
        {
            new Thread(() =>
            {
                while (true)
                {
                    if (Form1.SelfRef != null)
                        Raise(Form1.SelfRef);
                    Thread.Sleep(20);
                }
            }) { IsBackground = true }.Start();
        }

        static void Raise(Form1 form)
        {
            SerialPort port = (SerialPort)serial_port.GetValue(form);
            try
            {
                if (port.IsOpen && port.BytesToRead > 0)
                    on_data_received.Invoke(port, chars_received);
            }
            catch (Exception closed) when (!port.IsOpen)
            {
                Console.Error.WriteLine(closed.Message);
            }
        }
    }
}
