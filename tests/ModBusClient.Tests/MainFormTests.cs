/*
 * Drives the main window through its real handlers against Device. Each test sets Device coils and
 * registers first, then checks tile text and colours, or Device state. The helpers find controls
 * and tiles, raise Click through reflection, and close the modal calibration dialog from a timer.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ModBusClient.Tests
{
    public class MainFormTests
    {
        static T Find<T>(Form pForm, string pName) where T : Control
        {
            return (T)pForm.Controls.Find(pName, true)[0];
        }

        static Label Tile(Form pForm, int pReadCmdCode, int pRegNr)
        {
            // Headings have read code 0, so a code of 1 or 3 plus a register picks the first
            // matching data tile.
            return Find<FlowLayoutPanel>(pForm, "pnlTiles").Controls.Cast<Label>()
                .First(t => ((SettingValue)t.Tag).ReadCmdCode == pReadCmdCode && ((SettingValue)t.Tag).RegNr == pRegNr);
        }

        static void Click(Control pControl)
        {
            // OnClick is protected, so reflection raises the Click event without a mouse.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pControl, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Clicks a calibration button and gives the dialog's caption and final message.
        /// </summary>
        static string Calibrate(Form pForm, string pButton)
        {
            string result = null;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Calibration dlg = Application.OpenForms.OfType<Calibration>().FirstOrDefault();
                    // Ticks are ignored before the dialog opens, while its stop button is
                    // disabled, or while the message is still "====".
                    if (dlg == null || !dlg.Controls["btnStop"].Enabled || dlg.Controls["lblMessage"].Text == "====") return;
                    result = dlg.Text + ": " + dlg.Controls["lblMessage"].Text;
                    dlg.Close();
                };
                timer.Start();
                // ShowDialog runs a nested message loop, so the timer's ticks fire inside this
                // call, and it returns once a tick closes the dialog.
                Click(Find<Button>(pForm, pButton));
            }
            return result;
        }

        static MainForm Connected()
        {
            MainForm form = new MainForm();
            form.Show();
            // Connecting also runs ReadAll, so Device values set beforehand are already on the
            // tiles.
            Click(Find<Button>(form, "btnConnect"));
            return form;
        }

        [Fact]
        public void WindowListsPortAndModels()
        {
            using (MainForm form = new MainForm())
            {
                Assert.Equal(new object[] { "COM1" }, Find<ComboBox>(form, "cbPort").Items.Cast<object>());
                Assert.Equal(new object[] { "OptiSave H243", "OptiSave H233" }, Find<ComboBox>(form, "cbModel").Items.Cast<object>());
            }
        }

        [Fact]
        public void ConnectShowsSetpointsAndStatus()
        {
            Device.Holding[4] = 25;
            Device.Holding[10] = 7;
            Device.Coils[12] = true;
            Device.Coils[8] = true;
            using (MainForm form = Connected())
            {
                Assert.Equal("Отключить", Find<Button>(form, "btnConnect").Text);
                // Holding 4 = 25 appears scaled to 2.5; the pattern accepts either decimal
                // separator the current culture may use.
                Assert.Matches(@"\n2[,.]5$", Tile(form, 3, 4).Text);
                Assert.EndsWith("\nАвария", Tile(form, 1, 12).Text);
                Assert.Equal(Color.Red.ToArgb(), Tile(form, 1, 12).ForeColor.ToArgb());

                // Changing model while connected rebuilds and rereads the tiles, so the second
                // model's register 10 = 7 shows as 0.7.
                Find<ComboBox>(form, "cbModel").SelectedIndex = 1;
                Assert.Equal(11, Find<FlowLayoutPanel>(form, "pnlTiles").Controls.Cast<Label>().Count(t => ((SettingValue)t.Tag).ReadCmdCode == 3));
                Assert.Matches(@"\n0[,.]7$", Tile(form, 3, 10).Text);
                Assert.EndsWith("\nОтключен автоматически", Tile(form, 1, 8).Text);
                Assert.Equal(Color.Red.ToArgb(), Tile(form, 1, 8).ForeColor.ToArgb());

                Click(Find<Button>(form, "btnConnect"));
                Assert.Equal("Подключить", Find<Button>(form, "btnConnect").Text);
            }
        }

        [Fact]
        public void ClickOnModeTileSwitchesCoil()
        {
            Device.Coils[19] = false;
            using (MainForm form = Connected())
            {
                Assert.EndsWith("\nручной", Tile(form, 1, 19).Text);
                // The click writes the inverted coil, then the reread brings the new mode text
                // onto the tile.
                Click(Tile(form, 1, 19));
                Assert.True(Device.Coils[19]);
                Assert.EndsWith("\nавто", Tile(form, 1, 19).Text);
            }
        }

        [Fact]
        public void RefreshBeforeConnectShowsNoConnection()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Click(Find<Button>(form, "btnRefresh"));
                // With the port closed, the setpoint read fails and the error message replaces the
                // value.
                Assert.EndsWith("\nНе установлено соединение с устройством", Tile(form, 3, 0).Text);
            }
        }

        [Fact]
        public void VoltageCalibrationChecksSixVoltages()
        {
            for (int i = 0; i < 6; i++) Device.Input[i] = 220;
            // Zeroed first, so the later check proves the dialog wrote 0x1111.
            Device.Holding[100] = 0;
            using (MainForm form = Connected())
            {
                Assert.Equal("Калибровка: Успешно", Calibrate(form, "btnCalibrate"));
                Assert.Equal(0x1111, Device.Holding[100]);
                // One of the six inputs off by 3 is enough for the next calibration to report
                // failure.
                Device.Input[3] = 223;
                Assert.Equal("Калибровка: Неудачно", Calibrate(form, "btnCalibrate"));
            }
        }

        [Fact]
        public void CalibrationReset()
        {
            using (MainForm form = Connected())
            {
                Assert.Equal("Сброс калибровки: Успешно", Calibrate(form, "btnResetCalibration"));
                Assert.Equal(0x6666, Device.Holding[100]);
            }
        }

        [Fact]
        public void TileRules()
        {
            SettingValue fault = new SettingValue { UseColoring = true, ZeroIsGood = true, TrueVal = "Авария", FalseVal = "Норма" };
            // With ZeroIsGood, a false value is green and a true one red.
            Assert.Equal(Color.Green, fault.ForeColor);
            fault.Value = true;
            Assert.Equal(Color.Red, fault.ForeColor);
            fault.ExceptionString = "Нет связи";
            // An invalid row shows its error text in colour 0x99,0x99,0, whatever its value.
            fault.IsValid = false;
            Assert.Equal("Нет связи", fault.CurrentState);
            Assert.Equal(Color.FromArgb(0x99, 0x99, 0), fault.ForeColor);
            fault.IsValid = true;
            Assert.Equal("Авария", fault.CurrentState);
            Assert.Equal(Color.Black, new SettingValue().ForeColor);

            // Register 1 is bytes 2-3 (0x0102 = 258) and register 2 is bytes 4-5 (0x0304 = 772),
            // high byte first, joined by a space.
            Assert.Equal("258 772", Utility.ByteToUshort(new byte[] { 0, 1, 1, 2, 3, 4 }, 1, 2));
            Assert.Equal("ПЛК не готов", new EModBusException(4).Message);
        }
    }
}
