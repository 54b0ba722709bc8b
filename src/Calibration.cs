/*
 * Once shown, the window sends a command word to register 100 of one Modbus slave, up to ten times
 * with a two-second pause after each attempt, then reports the outcome on its label and progress
 * bar. For command 0x1111 it reads registers 0 to 5 after each write and stops once all six lie
 * within 220 ± 2. For 0x6666 the first write that does not throw counts as success.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace ModBusClient
{
    public partial class Calibration : Form
    {
        readonly int m_TryCount = 10;
        /// <summary>
        /// Inclusive margin around 220: values 218 through 222 pass, 217 or 223 fails.
        /// </summary>
        readonly int m_VoltageThreshold = 2;
        /// <summary>
        /// Milliseconds slept after every write attempt, whether or not the write threw.
        /// </summary>
        readonly int m_CalibrationDelay = 2000;

        ModBusMaster m_mb;
        byte m_SlaveNr;
        UInt16 m_cmdCode;

        public Calibration(ModBusMaster pMb, byte pSlaveNr, string pCaption, UInt16 pCmdCode)
        {
            m_cmdCode = pCmdCode;
            m_mb = pMb;
            m_SlaveNr = pSlaveNr;
            InitializeComponent();
            Text = pCaption;
        }

        /// <summary>
        /// Each register is read alone and combined big-endian, so bytes 0x00, 0xDC give 220. A
        /// Modbus exception, or a reply shorter than two bytes, yields 0, which always fails the
        /// range check.
        /// </summary>
        private void ReadVoltages(out UInt16 v11, out UInt16 v12, out UInt16 v13, out UInt16 v21, out UInt16 v22, out UInt16 v23)
        {
            byte[] b;
            try { b = m_mb.RequestWords(m_SlaveNr, 0, 1, false); }
            catch (EModBusException) { b = new byte[2]; }
            if (b.Length > 1) v11 = (UInt16)(b[0] * 256 + b[1]); else v11 = 0;

            try { b = m_mb.RequestWords(m_SlaveNr, 1, 1, false); }
            catch (EModBusException) { b = new byte[2]; }
            if (b.Length > 1) v12 = (UInt16)(b[0] * 256 + b[1]); else v12 = 0;

            try { b = m_mb.RequestWords(m_SlaveNr, 2, 1, false); }
            catch (EModBusException) { b = new byte[2]; }
            if (b.Length > 1) v13 = (UInt16)(b[0] * 256 + b[1]); else v13 = 0;

            try { b = m_mb.RequestWords(m_SlaveNr, 3, 1, false); }
            catch (EModBusException) { b = new byte[2]; }
            if (b.Length > 1) v21 = (UInt16)(b[0] * 256 + b[1]); else v21 = 0;

            try { b = m_mb.RequestWords(m_SlaveNr, 4, 1, false); }
            catch (EModBusException) { b = new byte[2]; }
            if (b.Length > 1) v22 = (UInt16)(b[0] * 256 + b[1]); else v22 = 0;

            try { b = m_mb.RequestWords(m_SlaveNr, 5, 1, false); }
            catch (EModBusException) { b = new byte[2]; }
            if (b.Length > 1) v23 = (UInt16)(b[0] * 256 + b[1]); else v23 = 0;
        }

        private void Calibration_Shown(object sender, EventArgs e)
        {
            Int32 i;
            Int32 j;
            bool bSuccess = false;
            UInt16[] Voltages = new UInt16[6];
            pb.Minimum = 0;
            pb.Maximum = m_TryCount;
            pb.Value = 0;
            // The close button stays disabled until every attempt has finished.
            btnStop.Enabled = false;
            for (i = 0; i < m_TryCount; i++)
            {
                // The counter is zero-based, so the last of ten attempts shows 9/10.
                lblMessage.Text = $@"Попытка {i}/{m_TryCount}";
                try
                {
                    m_mb.SetWords(m_SlaveNr, 100, m_cmdCode);
                }
                catch (EModBusException xp)
                {
                    // The error message replaces the attempt text and stays until the next
                    // attempt.
                    Thread.Sleep(m_CalibrationDelay);
                    lblMessage.Text = xp.Message;
                    continue;
                }
                Thread.Sleep(m_CalibrationDelay);
                if (m_cmdCode == 0x1111)
                {
                    ReadVoltages(out Voltages[0], out Voltages[1], out Voltages[2], out Voltages[3], out Voltages[4], out Voltages[5]);
                    // Only attempts that reach the read advance the bar; the bar is filled at the
                    // end regardless.
                    pb.Increment(1);
                    bSuccess = true;
                    for (j = 0; j < 6; j++)
                    {
                        if ((Voltages[j] < 220 - m_VoltageThreshold) || (Voltages[j] > 220 + m_VoltageThreshold))
                        {
                            bSuccess = false;
                            break;
                        }
                    }
                    if (!bSuccess) continue;
                    break;
                }
                if (m_cmdCode == 0x6666)
                {
                    //На эту команду  мы не получим никакого ответа, поэтому никак проверить скомандованное не можем.....
                    bSuccess = true;
                    break;
                }
            }
            // Any command code other than the two handled sets no success, so all ten writes are
            // sent and failure is shown.
            lblMessage.Text = bSuccess ? "Успешно" : "Неудачно";
            pb.ForeColor = bSuccess ? Color.Blue : Color.Red;
            pb.Value = pb.Maximum;
            btnStop.Enabled = true;
        }
    }
}
