using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace ModBusClient
{
	/// <summary>
	/// An implementation of ModBus Master - RTU over a serial port
	/// </summary>
	public class ModBusMaster : IDisposable
	{
		/// <summary>
		/// Port numbers parsed from names like "COM3"; a name that does not parse leaves 0 in its
		/// slot.
		/// </summary>
		private int[] m_ports;

		private SerialPort m_port;
		private AutoResetEvent m_evt;

		private byte m_currentDevID;
		private byte m_currentCmd;

		private int m_expected;
		private byte[] m_recvbuf;
		private int m_recvptr;
		private int m_recvByteIdx;
		private readonly byte[] m_frame = new byte[256]; // the reply as read, for the CRC check
		private int m_frameLen;
		private ushort m_CRCrecv;
		private bool m_exception;
		private byte m_exceptionCode;
		private readonly int m_WaitTimeout = 1000;

		// Retrieves a list of COM-ports as an integer list
		private void RetrievePortList()
		{
			string[] ports = SerialPort.GetPortNames();

			m_ports = new int[ports.Length];
			for (int i = 0; i < ports.Length; i++)
			{
				// Substring(3) drops the "COM" prefix, so "COM12" gives 12; names shorter than
				// three characters throw.
				int.TryParse(ports[i].Substring(3), out m_ports[i]);
			}
		}

		public ModBusMaster()
		{
			RetrievePortList();
			m_port = null;
			m_evt = new AutoResetEvent(false);
			m_recvbuf = new byte[255];
			m_recvptr = 0;
			m_currentCmd = 0;
			m_currentDevID = 0;
			m_expected = 0;
			m_recvByteIdx = 0;
		}

		/// <summary>
		/// Получение доступного порта по его индекчу в списке
		/// </summary>
		/// <param name="nIndex">Индекс</param>
		/// <returns>Номер COM-порта</returns>
		public int AvailablePort(int nIndex)
		{
			if (nIndex >= 0 && nIndex < m_ports.Length)
			{
				return m_ports[nIndex];
			}
			return 0;
		}

		public string AvailablePortStr(int nIndex)
		{
			if (nIndex >= 0 && nIndex < m_ports.Length)
			{
				return String.Format("COM{0}", m_ports[nIndex]);
			}
			return "";
		}

		public int AvailablePortCount() { return m_ports.Length; }

		/// <summary>
		/// Runs on a serial port thread. m_recvByteIdx is the position in the reply frame: 0 is the
		/// slave id, 1 the function code, 2 the length byte, and from 3 on the bytes go into
		/// m_recvbuf.
		/// </summary>
		private void M_port_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			// 0x1A is an ordinary byte of a reply: the Chars event for it reads it with the rest.
			if (e.EventType == SerialData.Eof)
			{
				return;
			}
			while (m_port.IsOpen && m_port.BytesToRead > 0)
			{
				if (m_recvByteIdx >= 255)
				{
					m_evt.Set();
					return;
				}
				switch (m_recvByteIdx)
				{
					// Nothing assigns -1 at present; the completed frame sets -2, and the
					// increment below turns that into -1.
					case -1:
						m_recvByteIdx = -2;
						m_port.ReadByte();
						break;

					case 0:
						m_frameLen = 0;
						m_currentDevID = ReadFrameByte();
						m_exception = false;
						break;

					case 1:
						m_currentCmd = ReadFrameByte();
						// The high bit of the function code marks an exception reply, and the
						// remaining seven bits are kept for matching against the request.
						m_exception = (m_currentCmd & 0x80) != 0;
						m_currentCmd &= 0x7f;
						break;

					case 2: // width of the message is known here
						if (!m_exception)
						{
							switch (m_currentCmd)
							{
								case 0x05:
								case 0x06:
									// The echo of a write has no byte count: the address, the value
									// and two CRC bytes follow.
									m_expected = 0x06;
									break;
								case 0x01:
								case 0x03:
								case 0x04:
									// The byte count is read here and two CRC bytes are added, so
									// 2 data bytes give m_expected 4.
									m_expected = ReadFrameByte() + 0x02;
									break;
								default:
									// Other codes are given three bytes: one data byte plus two
									// CRC bytes, the same as an exception reply.
									m_expected = 0x03;
									break;
							}
						}
						else
						{
							m_expected = 0x03;
						}
						m_recvbuf = new byte[m_expected];
						m_recvptr = 0; // count of received bytes
						break;

					default:
						m_recvbuf[m_recvptr++] = ReadFrameByte();

						if (m_recvptr >= m_expected)
						{ // the last 2 bytes are received
							// CRC bytes are stored low byte first.
							m_CRCrecv = (ushort)((m_recvbuf[m_recvptr - 1] << 8) | (m_recvbuf[m_recvptr - 2] & 0xff));
							if (m_exception) { m_exceptionCode = m_recvbuf[0]; }
							// After the increment below this leaves -1, so stray bytes fall into
							// case -1 and do not overwrite the finished frame.
							m_recvByteIdx = -2;
							// The CRC of a whole frame, its own CRC included, is 0; a damaged reply is
							// dropped, and the request times out.
							if (CRC16(m_frame, (uint)m_frameLen) == 0)
							{
								m_evt.Set();
							}
						}
						break;

				}
				m_recvByteIdx++;
			}
		}

		// Reads the next byte of the reply and keeps it in m_frame
		private byte ReadFrameByte()
		{
			m_frame[m_frameLen] = (byte)m_port.ReadByte();
			return m_frame[m_frameLen++];
		}

		/// <summary>
		/// Подключиться к COM-порту
		/// </summary>
		/// <param name="nPortIndex">Индекс COM-порта</param>
		/// <returns>True - соединение установлено</returns>
		public bool Connect(int nPortIndex)
		{
			if (nPortIndex < 0 || nPortIndex >= m_ports.Length) { return false; }

			Disconnect();
			// Fixed at 9600 baud, 8N1; a missing or busy port makes Open throw, so true means only
			// that the port opened.
			m_port = new SerialPort(String.Format("COM{0}", m_ports[nPortIndex]), 9600, Parity.None, 8, StopBits.One);
			m_port.DataReceived += M_port_DataReceived;
			m_port.Handshake = Handshake.None;
			try { m_port.Open(); }
			catch { m_port = null; throw; }

			return true;
		}

		/// <summary>
		/// Закрыть COM-порт
		/// </summary>
		public void Disconnect()
		{
			if (m_port != null)
			{
				m_port.Close();
			}
			m_port = null;
		}

		#region Стандартный предложенный код для реализации паттерна высвобождения ресурсов
		private bool disposedValue = false;		// Для определения избыточных вызовов

		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					if (m_port != null)
					{
						m_port.Close();
						m_port.Dispose();
						m_port = null;
					}
					if (m_evt != null)
					{
						m_evt.Dispose();
						m_evt = null;
					}
				}

				disposedValue = true;
			}
		}

		// Этот код добавлен для правильной реализации шаблона высвобождения.
		~ModBusMaster()
		{
			// Не изменяйте этот код. Разместите код очистки выше, в методе Dispose(bool disposing).
			Dispose(false);
		}

		// Этот код добавлен для правильной реализации шаблона высвобождения.
		public void Dispose()
		{
			// Не изменяйте этот код. Разместите код очистки выше, в методе Dispose(bool disposing).
			Dispose(true);
		}

		#endregion
		/// <summary>
		/// Вычисление 16-битного CRC16 по алгоритму MODBUS
		/// </summary>
		/// <param name="buf">Буфер</param>
		/// <param name="len">Длина буфера</param>
		/// <returns>результат по формуле сдвигового регистра со смещением</returns>
		public ushort CRC16(byte[] buf, uint len)
		{
			// MODBUS CRC16: start value 0xFFFF and reflected polynomial 0xA001.
			ushort CRCreg = 0xffff;
			for (int i = 0; i < len; i++)
			{
				// the intermediate step
				CRCreg ^= buf[i];
				for (int cnt = 8; cnt != 0; cnt--)
				{
					if ((CRCreg & 0x0001) != 0)
					{
						CRCreg >>= 1;
						CRCreg ^= 0xa001;
					}
					else
					{
						CRCreg >>= 1;
					}
				}
			}
			// Swaps the bytes so that callers writing high byte then low put the CRC low byte
			// first on the wire, as the frame requires.
			return (ushort)(((CRCreg & 0xff) << 8) | (CRCreg >> 8));
		}


		/// <summary>
		/// Соединение установлено?
		/// </summary>
		/// <returns></returns>
		public bool IsOpen()
		{
			return (m_port != null && m_port.IsOpen);
		}

		private void WaitForModBusAnswer()
		{
			// Polls instead of blocking and keeps the UI message loop running, so a UI handler can
			// re-enter and start another request during the wait.
			DateTime tmToUse = DateTime.Now.AddMilliseconds(m_WaitTimeout);
			while (!m_evt.WaitOne(0))
			{
				Application.DoEvents(); // give other window chance to process the events
				if (DateTime.Now > tmToUse)
				{
					// Code 12 is the timeout text in the EModBusException table.
					throw new EModBusException(12);
				}
			}
		}

		/// <summary>
		/// Ждем завершения запроса-ответа
		/// </summary>
		public void WaitForCompletion()
		{
			m_evt.WaitOne(m_WaitTimeout * 2);
		}

		#region Интерфейс к операциям ModBus-шины, с которой можно начать работу

		/// <summary>
		/// Запрос 1 бита
		/// </summary>
		/// <param name="SlaveNr">Номер подчиненного ПЛК</param>
		/// <param name="addr">Адрес бита</param>
		/// <returns>0 или 1</returns>
		public bool RequestBit(byte SlaveNr, ushort addr)
		{
			if (m_port == null)
			{
				return false;
			}
			byte[] buf = new byte[8];

			// m_recvByteIdx is reset before writing so the handler treats the first reply byte as
			// the slave id; any byte left from an earlier reply would go out of step. The event is
			// reset too, so that a reply that came after an earlier timeout does not end this wait.
			m_recvptr = 0;
			buf[0] = SlaveNr;
			buf[1] = 0x01;
			buf[2] = (byte)(addr >> 8); // high
			buf[3] = (byte)(addr & 0xff); // low
			buf[4] = 0x00;
			buf[5] = 0x01;
			// Bytes 4 and 5 ask for a quantity of one coil.
			ushort crc = CRC16(buf, 6);
			buf[6] = (byte)(crc >> 8);
			buf[7] = (byte)(crc & 0xff);

			m_recvByteIdx = 0;
			m_evt.Reset();

			m_port.Write(buf, 0, 8);

			WaitForModBusAnswer();

			if (m_currentDevID == SlaveNr && m_currentCmd == buf[1])
			{
				if (m_exception)
				{
					throw new EModBusException(m_exceptionCode);
				}
				// Only bit 0 of the first data byte holds the requested coil.
				return m_recvbuf[0] != 0;
			}
			// A reply from a different slave or to a different function is reported like a
			// timeout.
			throw new EModBusException(12);
		}

		/// <summary>
		/// Запись 1 бита
		/// </summary>
		/// <param name="SlaveNr">Номер подчиненного ПЛК</param>
		/// <param name="addr">адрес записи</param>
		/// <param name="bValue">Значение</param>
		/// <returns>true - выполнено</returns>
		public bool SetBit(byte SlaveNr, ushort addr, bool bValue)
		{
			if (m_port == null)
			{
				return false;
			}
			byte[] buf = new byte[8];

			m_recvptr = 0;
			buf[0] = SlaveNr;
			buf[1] = 0x05;
			buf[2] = (byte)(addr >> 8); // high
			buf[3] = (byte)(addr & 0xff); // low
			// The coil value goes in the high byte, so true is sent as 0xFF00, as the standard has it.
			buf[4] = (byte)(bValue ? 0xFF : 0x00);
			buf[5] = 0x00;
			ushort crc = CRC16(buf, 6);
			buf[6] = (byte)(crc >> 8);
			buf[7] = (byte)(crc & 0xff);

			m_recvByteIdx = 0;
			m_evt.Reset();

			m_port.Write(buf, 0, 8);

			WaitForModBusAnswer();

			if (m_currentDevID == SlaveNr && m_currentCmd == buf[1])
			{
				if (m_exception)
				{
					throw new EModBusException(m_exceptionCode);
				}
				return true;
			}
			throw new EModBusException(12);
		}

		/// <summary>
		/// Чтение слов
		/// </summary>
		/// <param name="SlaveNr">Номер подчиненного ПЛК</param>
		/// <param name="RegNum">Номер регистра</param>
		/// <param name="nWords">Количество слов для чтения</param>
		/// <param name="bSettings">True - читаем регистры настроек</param>
		/// <returns>Массив байт с данными</returns>
		public byte[] RequestWords(byte SlaveNr, ushort RegNum, ushort nWords, bool bSettings)
		{
			if (m_port == null)
			{
				throw new EModBusException(13);
			}

			byte[] buf = new byte[8];

			m_recvptr = 0;
			buf[0] = SlaveNr;
			// 0x03 reads holding registers (the settings), 0x04 reads input registers.
			buf[1] = (byte)(bSettings ? 0x03 : 0x04);
			buf[2] = (byte)(RegNum >> 8); // high
			buf[3] = (byte)(RegNum & 0xff); // low
			buf[4] = (byte)(nWords >> 8);
			buf[5] = (byte)(nWords & 0xFF);
			ushort crc = CRC16(buf, 6);
			buf[6] = (byte)(crc >> 8);
			buf[7] = (byte)(crc & 0xff);

			m_recvByteIdx = 0;
			m_evt.Reset();

			m_port.Write(buf, 0, 8);

			WaitForModBusAnswer();

			if (m_currentDevID == SlaveNr && m_currentCmd == buf[1])
			{
				if (m_exception)
				{
					throw new EModBusException(m_exceptionCode);
				}
				// Removes the two CRC bytes. Data is big-endian, two bytes to a register, so 3
				// words give 6 bytes.
				buf = new byte[m_recvptr - 2];
				int i;
				for (i = 0; i < m_recvptr - 2; i++)
				{
					buf[i] = m_recvbuf[i];
				}
				return buf;
			}
			throw new EModBusException(12);
		}

		/// <summary>
		/// Запись слова
		/// </summary>
		/// <param name="SlaveNr">Номер подчиненного ПЛК</param>
		/// <param name="RegNum">Регистры для записи</param>
		/// <param name="Word">Значение слова</param>
		/// <returns>True, если записалось по данным ответа</returns>
		public bool SetWords(byte SlaveNr, ushort RegNum, ushort Word)
		{
			if (m_port == null)
			{
				throw new EModBusException(13);
			}

			byte[] buf = new byte[8];

			m_recvptr = 0;
			buf[0] = SlaveNr;
			buf[1] = 0x06;
			buf[2] = (byte)(RegNum >> 8);
			buf[3] = (byte)(RegNum & 0xff);
			buf[4] = (byte)(Word >> 8);
			buf[5] = (byte)(Word & 0xff);
			ushort crc = CRC16(buf, 6);
			buf[6] = (byte)(crc >> 8);
			buf[7] = (byte)(crc & 0xff);

			m_recvByteIdx = 0;
			m_evt.Reset();

			m_port.Write(buf, 0, 8);

			WaitForModBusAnswer();

			if (m_currentDevID == SlaveNr && m_currentCmd == buf[1])
			{
				if (m_exception)
				{
					throw new EModBusException(m_exceptionCode);
				}
				return true;
			}
			throw new EModBusException(12);
		}
		#endregion
	}
}
