// Stand-in for System.IO.Ports.SerialPort, which under Mono on Linux reaches no device. Built only
// outside Windows: ModBusMaster binds to it ahead of System's, and its one port, COM1, leads to the
// stand-in controller in Device.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;

namespace ModBusClient
{
	public class SerialDataReceivedEventArgs : EventArgs
	{
		public SerialData EventType { get; private set; }

		public SerialDataReceivedEventArgs(SerialData pEventType)
		{
			EventType = pEventType;
		}
	}

	public class SerialPort : IDisposable
	{
		private readonly string m_name;
		private readonly Queue<byte> m_input = new Queue<byte>();

		public static string[] GetPortNames() { return new[] { "COM1" }; }

		public SerialPort(string pName, int pBaudRate, Parity pParity, int pDataBits, StopBits pStopBits)
		{
			m_name = pName;
		}

		public Handshake Handshake { get; set; }

		public bool IsOpen { get; private set; }

		public event EventHandler<SerialDataReceivedEventArgs> DataReceived;

		public void Open()
		{
			if (m_name != "COM1")
			{
				throw new IOException(String.Format("Порт {0} не существует", m_name));
			}
			IsOpen = true;
		}

		public void Close() { IsOpen = false; }

		public void Dispose() { Close(); }

		public int BytesToRead { get { return m_input.Count; } }

		public int ReadByte() { return m_input.Count > 0 ? m_input.Dequeue() : -1; }

		/// <summary>
		/// Hands the bytes to the controller; its answer, if any, waits to be read.
		/// </summary>
		public void Write(byte[] buffer, int offset, int count)
		{
			byte[] request = new byte[count];
			Array.Copy(buffer, offset, request, 0, count);
			byte[] answer = Device.Answer(request);
			if (answer == null) { return; }
			foreach (byte b in answer) { m_input.Enqueue(b); }
			DataReceived?.Invoke(this, new SerialDataReceivedEventArgs(SerialData.Chars));
		}
	}
}
