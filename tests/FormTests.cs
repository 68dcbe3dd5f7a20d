/*
 * Checks Form1 with no driver connected. Each test opens its own window through FormHarness and
 * reaches private controls by reflection. A light blue back color marks a value that differs from
 * the form's copy of the driver, and white marks one that matches. The CSV test saves from one
 * window and loads into a fresh one, so the file is the only link between them. The modal version
 * dialog is read and closed from a timer that ticks inside the dialog's own loop.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace k_config.Tests
{
    // What the window does without a driver.
    public class FormTests
    {
        [Fact]
        public void StartShowsPortsStopsGridAndStatus()
        {
            using (var h = new FormHarness())
            {
                var ports = h.Get<ComboBox>("comboPortName").Items.Cast<string>();
                // Both lists are sorted, so only the set of port names is compared, not the order
                // the combo shows them in.
                Assert.Equal(SerialPort.GetPortNames().OrderBy(p => p), ports.OrderBy(p => p));
                for (int ch = 0; ch < 3; ch++)
                {
                    Assert.Equal(new[] { "ブレーキ", "フリー" }, h.Combo(ch).Items.Cast<string>());
                    Assert.Equal("ブレーキ", h.Combo(ch).SelectedItem);
                }
                // There are 101 duty rows, with headers running from 1.00 at row 0 through 1.50 at
                // row 50 to 2.00 at row 100.
                Assert.Equal(101, h.Grid.Rows.Count);
                Assert.Equal("1.00", h.Grid.Rows[0].HeaderCell.Value);
                Assert.Equal("1.50", h.Grid.Rows[50].HeaderCell.Value);
                Assert.Equal("2.00", h.Grid.Rows[100].HeaderCell.Value);
                Assert.Equal("通信ポート選択し、接続を押してください。", h.Status);
                Assert.False(h.Get<Button>("buttonRead").Enabled);
            }
        }

        [Fact]
        public void EditedCellIsCheckedAgainstRangeAndDriver()
        {
            using (var h = new FormHarness())
            {
                // -100 is the inclusive lower edge of the range, so it is kept, and it is marked
                // because the driver copy still holds 0.
                h.Edit(3, 0, "-100");
                Assert.Equal("-100", h.Cell(3, 0).Value);
                Assert.Equal(Color.LightBlue, h.Cell(3, 0).Style.BackColor);

                // Back to the driver's value clears the mark.
                h.Edit(3, 0, "0");
                Assert.Equal(Color.White, h.Cell(3, 0).Style.BackColor);

                // Each input is rejected and put back to the driver's 0, unmarked: 101 and -101
                // lie just past the range, "abc" is not a number, and 300 lies outside a signed
                // byte.
                foreach (string bad in new[] { "101", "-101", "abc", "300" })
                {
                    h.Edit(4, 1, bad);
                    Assert.Equal("0", h.Cell(4, 1).Value);
                    Assert.Equal(Color.White, h.Cell(4, 1).Style.BackColor);
                }

                // "-0" is accepted but shown as "0", which equals the driver value, so nothing is
                // marked.
                h.Edit(5, 2, "-0");
                Assert.Equal("0", h.Cell(5, 2).Value);
                Assert.Equal(Color.White, h.Cell(5, 2).Style.BackColor);
            }
        }

        [Fact]
        public void ChangedStopIsMarkedUntilChangedBack()
        {
            using (var h = new FormHarness())
            {
                // Index 1 is フリー, and only the changed channel's combo turns light blue; selecting
                // index 0 again matches the driver and turns it white.
                h.Combo(1).SelectedIndex = 1;
                Assert.Equal(Color.LightBlue, h.Combo(1).BackColor);
                Assert.NotEqual(Color.LightBlue, h.Combo(0).BackColor);
                h.Combo(1).SelectedIndex = 0;
                Assert.Equal(Color.White, h.Combo(1).BackColor);
            }
        }

        [Fact]
        public void CsvSaveAndOpenRestoreTheSettings()
        {
            string path = Path.GetTempFileName();
            try
            {
                using (var h = new FormHarness())
                {
                    h.Combo(1).SelectedIndex = 1;
                    h.Edit(0, 0, "50");
                    h.Edit(100, 2, "-7");
                    // The save menu is expected to write to whatever _filePath holds, here the
                    // temp file.
                    h.Set("_filePath", path);
                    h.Get<ToolStripMenuItem>("menuItemSaveFile").PerformClick();
                }

                byte[] bytes = File.ReadAllBytes(path);
                Encoding sjis = Encoding.GetEncoding("shift-jis");
                byte[] stops = sjis.GetBytes("ブレーキ,フリー,ブレーキ");
                // The stop line is compared as raw bytes, starting after the first newline, so
                // that it is proven to be Shift-JIS.
                Assert.Equal(stops, bytes.Skip(Array.IndexOf(bytes, (byte)'\n') + 1).Take(stops.Length));
                // Splitting on CRLF or LF and dropping empty entries gives 103 lines: the header,
                // the stop line and the 101 duty rows.
                string[] lines = sjis.GetString(bytes).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(103, lines.Length);
                Assert.Equal("CH1,CH2,CH3", lines[0]);
                // lines[2] is duty row 0, so the 50 typed into CH1 row 0 appears there, and
                // lines[102] is row 100.
                Assert.Equal("50,0,0", lines[2]);
                Assert.Equal("0,0,0", lines[3]);
                Assert.Equal("0,0,-7", lines[102]);

                using (var h = new FormHarness())
                {
                    h.Call("LoadCsvMotorInfo", path);
                    Assert.Equal("フリー", h.Combo(1).SelectedItem);
                    // The new window's driver copy is still all ブレーキ and 0, so loaded differences
                    // are marked, while the untouched cell at row 1 stays white.
                    Assert.Equal(Color.LightBlue, h.Combo(1).BackColor);
                    Assert.Equal("ブレーキ", h.Combo(2).SelectedItem);
                    Assert.Equal("50", h.Cell(0, 0).Value);
                    Assert.Equal(Color.LightBlue, h.Cell(0, 0).Style.BackColor);
                    Assert.Equal("-7", h.Cell(100, 2).Value);
                    Assert.Equal(Color.White, h.Cell(1, 0).Style.BackColor);
                }
            }
            finally
            {
                // The temp file is removed even when an assertion fails.
                File.Delete(path);
            }
        }

        [Fact]
        public void VersionMenuShowsTheBuildsVersionUntilOk()
        {
            using (var h = new FormHarness())
            using (var timer = new Timer { Interval = 100 })
            {
                FormVersion dialog = null;
                string shown = null;
                int ticks = 0;
                // The dialog is modal, so it is read and closed from a timer that ticks in its message loop.
                timer.Tick += delegate
                {
                    // Ticks before the dialog opens find no FormVersion and return.
                    dialog = Application.OpenForms.OfType<FormVersion>().FirstOrDefault();
                    if (dialog == null) return;
                    if (ticks++ > 0) { dialog.Close(); return; } // OK did not close it
                    shown = dialog.Controls.Find("labelVersion", true)[0].Text;
                    ((Button)dialog.Controls.Find("buttonOK", true)[0]).PerformClick();
                };
                timer.Start();
                // PerformClick returns only once the modal dialog has closed, so the asserts below
                // see what the timer recorded.
                h.Get<ToolStripMenuItem>("menuItemVerInfo").PerformClick();
                Assert.Equal("バージョン " + typeof(Form1).Assembly.GetName().Version, shown);
                // ticks stays at 1 only if the OK click closed the dialog: a later tick finds no
                // dialog and returns without counting.
                Assert.Equal(1, ticks);
                Assert.False(dialog.Visible);
            }
        }

        [Fact]
        public void ExitMenuClosesTheWindow()
        {
            using (var h = new FormHarness())
            {
                h.Get<ToolStripMenuItem>("menuItemExit").PerformClick();
                // Exit closes the window, and closing a form that was shown modelessly disposes
                // it.
                Assert.True(h.Form.IsDisposed);
            }
        }
    }
}
