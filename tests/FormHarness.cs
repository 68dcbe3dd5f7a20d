using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using k_config;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace k_config.Tests
{
    // Opens a Form1 and drives it as a user does: its private controls and handlers are reached by reflection.
    sealed class FormHarness : IDisposable
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public readonly Form1 Form;

        public FormHarness()
        {
            // Background transfers report back through the UI thread's message loop, which Pump drives.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Form = new Form1();
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string field)
        {
            return (T)typeof(Form1).GetField(field, Private).GetValue(Form);
        }

        public void Set(string field, object value)
        {
            typeof(Form1).GetField(field, Private).SetValue(Form, value);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(Form1).GetMethod(method, Private).Invoke(Form, args);
        }

        public DataGridView Grid { get { return Get<DataGridView>("gridOut"); } }

        public DataGridViewCell Cell(int row, int ch) { return Grid.Rows[row].Cells[ch]; }

        public ComboBox Combo(int ch) { return Get<ComboBox[]>("_comboChs")[ch]; }

        public string Status { get { return Get<ToolStripStatusLabel>("statusLabel").Text; } }

        // Types a value into a cell and leaves it.
        public void Edit(int row, int ch, string text)
        {
            Cell(row, ch).Value = text;
            Call("gridOut_CellEndEdit", Grid, new DataGridViewCellEventArgs(ch, row));
        }

        // Clicks an enabled button or check box.
        public void Click(string control)
        {
            Control c = Get<Control>(control);
            Assert.True(c.Enabled, control + " is disabled");
            typeof(Control).GetMethod("OnClick", Private).Invoke(c, new object[] { EventArgs.Empty });
        }

        // Selects the port and clicks 接続; returns the status once the first exchange ends.
        public string Connect(string port)
        {
            Get<ComboBox>("comboPortName").SelectedItem = port;
            Click("checkConnect");
            return WaitTransfer(30);
        }

        // Checks that a transfer started, then pumps messages until the status leaves "通信開始" (the transfer
        // ended) or the time runs out; returns the status.
        public string WaitTransfer(int seconds)
        {
            Assert.Equal("通信開始", Status);
            Pump(() => Status != "通信開始", seconds);
            return Status;
        }

        public static bool Pump(Func<bool> done, int seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.Elapsed.TotalSeconds > seconds) return false;
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }
}
