/*
 * Builds a grid of label tiles from the chosen model's register tables and keeps them in step with
 * the device through a ModBusMaster that lives as long as the window. Connecting, refreshing, or
 * choosing a model while connected runs ReadAll. A tile click writes the inverted bit and rereads
 * everything. Each tile's Tag holds its SettingValue, which stores the value and error that
 * ShowState renders.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ModBusClient
{
    public partial class MainForm : Form
    {
        readonly ModBusMaster m_mb = new ModBusMaster();
        readonly LinkMapMetadata[] m_maps = { new LinkMapMetadata_H243_V2(), new LinkMapMetadata_H233() };

        public MainForm()
        {
            InitializeComponent();
            for (int i = 0; i < m_mb.AvailablePortCount(); i++)
            {
                cbPort.Items.Add(m_mb.AvailablePortStr(i));
            }
            // Skipped when no port exists, since index 0 would be out of range.
            if (cbPort.Items.Count > 0) cbPort.SelectedIndex = 0;
            cbModel.Items.AddRange(m_maps.Select(map => map.ModelName).ToArray());
            // Fires cbModel_SelectedIndexChanged, which builds the first model's tiles; the port
            // is still closed, so no read follows.
            cbModel.SelectedIndex = 0;
        }

        LinkMapMetadata Map => m_maps[cbModel.SelectedIndex];

        /// <summary>
        /// The designer limits nudSlave to 1..247, so the byte cast cannot overflow.
        /// </summary>
        byte SlaveNr => (byte)nudSlave.Value;

        /// <summary>
        /// Плитки выбранной модели: уставки, затем состояние, в порядке таблиц
        /// </summary>
        private void cbModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            pnlTiles.Controls.Clear();
            foreach (SettingValue row in Map.v_ust.Concat(Map.v))
            {
                // Three 280-pixel tiles with 3-pixel margins on each side fill 3 × 286 = 858
                // pixels, the width given to headings.
                Label tile = new Label { Tag = row, Size = new Size(280, 60), Margin = new Padding(3), Text = row.Description };
                tile.TextAlign = ContentAlignment.MiddleCenter;
                // Rows with neither a read nor a write code are group headings: they get no border
                // and no click handler, and ReadAll skips them.
                if (row.ReadCmdCode == 0 && row.WriteCmdCode == 0)
                {
                    // A heading takes a whole line, so the tiles of its group start below it
                    tile.Size = new Size(858, 30);
                    tile.Font = new Font(Font, FontStyle.Bold);
                }
                else
                {
                    tile.BorderStyle = BorderStyle.FixedSingle;
                    tile.Click += Tile_Click;
                    // Setpoint tiles (read code 3) show only their description until the first
                    // ReadAll; other rows show their stored state at once.
                    if (row.ReadCmdCode != 3) ShowState(tile);
                }
                pnlTiles.Controls.Add(tile);
            }
            if (m_mb.IsOpen()) ReadAll();
        }

        private static void ShowState(Label pTile)
        {
            SettingValue row = (SettingValue)pTile.Tag;
            pTile.Text = row.Description + "\n" + row.CurrentState;
            pTile.ForeColor = row.ForeColor;
        }

        private static void SetResult(SettingValue pRow, EModBusException pError)
        {
            // A success leaves the old ExceptionString in place; IsValid alone decides whether
            // CurrentState shows it.
            if (pError != null) pRow.ExceptionString = pError.Message;
            pRow.IsValid = pError == null;
        }

        /// <summary>
        /// Чтение уставок одним запросом и состояния по битам
        /// </summary>
        private void ReadAll()
        {
            byte[] setpoints = null;
            EModBusException error = null;
            // With true, holding registers are read from address 0, one per setpoint row; a
            // failure is kept so every setpoint tile can show it.
            try { setpoints = m_mb.RequestWords(SlaveNr, 0, (ushort)Map.v_ust.Length, true); }
            catch (EModBusException xp) { error = xp; }
            foreach (Label tile in pnlTiles.Controls)
            {
                SettingValue row = (SettingValue)tile.Tag;
                if (row.ReadCmdCode == 3)
                {
                    SetResult(row, error);
                    // RegNr picks the word within the reply; on failure CurrentState carries the
                    // error text.
                    string value = row.IsValid ? Utility.ByteToUshort(setpoints, row.RegNr, 1) : row.CurrentState;
                    // A raw register of 25 shows as 2.5 on the tile the connection test checks.
                    if (row.IsValid && row.UseScale) value = (int.Parse(value) * row.Scale).ToString();
                    tile.Text = row.Description + "\n" + value;
                }
                else if (row.ReadCmdCode == 1)
                {
                    try
                    {
                        // Each bit is a separate request, so one silent coil marks only its own
                        // tile.
                        row.Value = m_mb.RequestBit(SlaveNr, row.RegNr);
                        SetResult(row, null);
                    }
                    catch (EModBusException xp) { SetResult(row, xp); }
                    ShowState(tile);
                }
            }
        }

        private void Tile_Click(object sender, EventArgs e)
        {
            Label tile = (Label)sender;
            SettingValue row = (SettingValue)tile.Tag;
            if (!row.IsClickable) return;
            try
            {
                // A refused write returns before the tile is redrawn, leaving the old state
                // showing.
                if (!m_mb.SetBit(SlaveNr, row.RegNr, !row.Value)) return;
                row.Value = !row.Value;
                SetResult(row, null);
                // Rereads every tile after a confirmed write; after an exception only this tile is
                // redrawn.
                ReadAll();
            }
            catch (EModBusException xp) { SetResult(row, xp); }
            ShowState(tile);
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (m_mb.IsOpen())
            {
                m_mb.Disconnect();
                btnConnect.Text = "Подключить";
                return;
            }
            try
            {
                // A false result returns quietly with the button text unchanged; exceptions from
                // opening the port go to a message box titled with the window caption.
                if (!m_mb.Connect(cbPort.SelectedIndex)) return;
            }
            catch (Exception xp)
            {
                MessageBox.Show(this, xp.Message, Text);
                return;
            }
            btnConnect.Text = "Отключить";
            ReadAll();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ReadAll();
        }

        private void btnCalibrate_Click(object sender, EventArgs e)
        {
            // Shared by both calibration buttons; the sender picks the dialog title and the word
            // passed to the dialog.
            bool reset = sender == btnResetCalibration;
            using (Calibration dlg = new Calibration(m_mb, SlaveNr, reset ? "Сброс калибровки" : "Калибровка", (UInt16)(reset ? 0x6666 : 0x1111)))
            {
                dlg.ShowDialog(this);
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_mb.Dispose();
        }
    }
}
