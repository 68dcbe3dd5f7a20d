/*
 * Runs Form1 against a driver process reached through a socat pseudo-terminal, with one StandIn
 * per test. FormHarness pumps the UI thread until each transfer's status leaves 通信開始. Every test
 * first connects and requires the success status before it uses a driver button. The driver
 * process keeps its values for as long as its StandIn lives, so one window can read what an
 * earlier one wrote, and saved values can be loaded back. Results are checked both in the grid and
 * in the form's private copy of the driver.
 */
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Xunit;

namespace k_config.Tests
{
    // The serial transfers, against the motor driver stand-in behind a pseudo-terminal.
    public class SerialTests
    {
        /// <summary>
        /// These buttons talk to the driver and are enabled only while connected.
        /// </summary>
        static readonly string[] DriverButtons = { "buttonRead", "buttonWrite", "buttonAllWrite", "buttonSave", "buttonLoad" };

        /// <summary>
        /// Status shown when a transfer ends normally.
        /// </summary>
        const string Ok = "正常に通信しました。";

        [Fact]
        public void ConnectEnablesTheDriverButtonsAndDisconnectClosesThePort()
        {
            using (var driver = new StandIn(1234))
            using (var h = new FormHarness())
            {
                Assert.Equal(Ok, h.Connect(driver.Port));
                Assert.True(h.Get<SerialPort>("serialPort1").IsOpen);
                foreach (string b in DriverButtons) Assert.True(h.Get<Button>(b).Enabled, b);

                // Clicking the checked connect box again disconnects, closing the port and
                // disabling the driver buttons.
                h.Click("checkConnect");
                Assert.False(h.Get<SerialPort>("serialPort1").IsOpen);
                foreach (string b in DriverButtons) Assert.False(h.Get<Button>(b).Enabled, b);
            }
        }

        [Fact]
        public void WriteAllThenReadAllGivesTheValuesBack()
        {
            // 515 is 0x0203: its bytes also look like a stop reply for channel 3.
            using (var driver = new StandIn(515))
            {
                // The first window writes the settings and disconnects; the second starts from a
                // fresh form, so the values it reads can only come from the driver.
                using (var h = new FormHarness())
                {
                    Assert.Equal(Ok, h.Connect(driver.Port));
                    h.Edit(0, 0, "100");
                    h.Edit(50, 1, "-100");
                    h.Edit(100, 2, "7");
                    h.Combo(2).SelectedIndex = 1;
                    h.Click("buttonAllWrite");
                    // A full write or full read gets 120 seconds, while single changes get 30.
                    Assert.Equal(Ok, h.WaitTransfer(120));
                    // Once the driver echoes the writes, the form's copy matches the grid and
                    // combos, so the marks clear.
                    Assert.Equal(Color.White, h.Cell(50, 1).Style.BackColor);
                    Assert.Equal(Color.White, h.Combo(2).BackColor);
                    h.Click("checkConnect");
                }
                using (var h = new FormHarness())
                {
                    Assert.Equal(Ok, h.Connect(driver.Port));
                    h.Click("buttonRead");
                    Assert.Equal(Ok, h.WaitTransfer(120));
                    Assert.Equal("100", h.Cell(0, 0).Value);
                    Assert.Equal("-100", h.Cell(50, 1).Value);
                    Assert.Equal("7", h.Cell(100, 2).Value);
                    // CH1 row 1 was never changed, so the driver's starting 0 comes back.
                    Assert.Equal("0", h.Cell(1, 0).Value);
                    Assert.Equal("ブレーキ", h.Combo(1).SelectedItem);
                    Assert.Equal("フリー", h.Combo(2).SelectedItem);
                    // The serial number 515 is shown as four digits, "0515".
                    Assert.Equal("0515", h.Get<TextBox>("textSerialNo").Text);
                }
            }
        }

        [Fact]
        public void WriteChangesSendsOnlyTheMarkedSettings()
        {
            using (var driver = new StandIn(1))
            using (var h = new FormHarness())
            {
                Assert.Equal(Ok, h.Connect(driver.Port));
                h.Edit(10, 1, "33");
                h.Combo(0).SelectedIndex = 1;
                h.Cell(11, 1).Value = "44";   // shown but never checked, so not marked
                // Only the marked cell at row 10 of CH2 and CH1's stop are expected to be sent.
                h.Click("buttonWrite");
                Assert.Equal(Ok, h.WaitTransfer(30));

                // The form's copy of the driver holds what the driver echoed back.
                var info = h.Get<MotorDriverInfo>("_mdinfoTypeK");
                // The copy reflects the echoed replies: 33 was stored, row 11 stays 0 because it
                // was never sent, CH1's stop is now 0x03, and CH2's is still 0x02.
                Assert.Equal(33, info.Chs[1][10]);
                Assert.Equal(0, info.Chs[1][11]);
                Assert.Equal(0x03, info.Chs[0].Stop.Code);
                Assert.Equal(0x02, info.Chs[1].Stop.Code);
                Assert.Equal(Color.White, h.Cell(10, 1).Style.BackColor);
                Assert.Equal(Color.White, h.Combo(0).BackColor);
            }
        }

        [Fact]
        public void LoadBringsBackWhatSaveStored()
        {
            using (var driver = new StandIn(2))
            using (var h = new FormHarness())
            {
                Assert.Equal(Ok, h.Connect(driver.Port));
                h.Edit(5, 0, "11");
                h.Click("buttonWrite");
                Assert.Equal(Ok, h.WaitTransfer(30));
                // Save makes the driver copy its working values into its flash copy, so 11 is kept
                // there.
                h.Click("buttonSave");
                Assert.Equal(Ok, h.WaitTransfer(30));
                h.Edit(5, 0, "-22");
                h.Click("buttonWrite");
                Assert.Equal(Ok, h.WaitTransfer(30));
                // The driver holds -22 before Load.
                Assert.Equal(-22, h.Get<MotorDriverInfo>("_mdinfoTypeK").Chs[0][5]);

                // Load restores the flash copy's 11, and a full Read then brings it into the grid.
                h.Click("buttonLoad");
                Assert.Equal(Ok, h.WaitTransfer(30));
                h.Click("buttonRead");
                Assert.Equal(Ok, h.WaitTransfer(120));
                Assert.Equal("11", h.Cell(5, 0).Value);
            }
        }

        [Fact]
        public void CancelStopsTheTransferAndKeepsThePortOpen()
        {
            using (var driver = new StandIn(3))
            using (var h = new FormHarness())
            {
                Assert.Equal(Ok, h.Connect(driver.Port));
                h.Click("buttonRead");

                // Mid-frame the worker checks for cancellation before the reply completes.
                var comm = h.Get<CommCtrl>("_commTypeK");
                // This waits until a reply frame has begun arriving, so the cancel lands in the
                // middle of a transfer.
                Assert.True(FormHarness.Pump(() => comm.State == CommState.RECEIVING, 10));
                h.Click("buttonCancel");
                // Cancel ends only the transfer: the port, the connect box and the driver buttons
                // stay as they were while connected.
                Assert.Equal("通信が中断されました。", h.WaitTransfer(10));
                Assert.True(h.Get<SerialPort>("serialPort1").IsOpen);
                Assert.True(h.Get<CheckBox>("checkConnect").Checked);
                foreach (string b in DriverButtons) Assert.True(h.Get<Button>(b).Enabled, b);
            }
        }

        [Fact]
        public void NoAnswerAfterThreeRetriesDisconnects()
        {
            // StandIn(null) puts an unopened pty behind the link, so no reply ever comes.
            using (var nothing = new StandIn(null))
            using (var h = new FormHarness())
            {
                // When the connect exchange fails, the form disconnects by itself: the port is
                // closed, the box unchecked and Read disabled.
                Assert.Equal("通信できません。", h.Connect(nothing.Port));
                Assert.False(h.Get<SerialPort>("serialPort1").IsOpen);
                Assert.False(h.Get<CheckBox>("checkConnect").Checked);
                Assert.False(h.Get<Button>("buttonRead").Enabled);
            }
        }
    }
}
