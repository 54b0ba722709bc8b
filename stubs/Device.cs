// Stand-in for the controller on the serial line: a plain Modbus RTU slave with 256 coils, 256
// holding registers and 256 input registers, and no H243 or H233 logic of its own. Its slave number
// and starting values come from device.txt beside the program, or from the file that the
// environment variable MODBUS_DEVICE names.
using System;
using System.Collections.Generic;
using System.IO;

namespace ModBusClient
{
	public static class Device
	{
		public static byte SlaveNr;
		public static readonly bool[] Coils = new bool[256];
		public static readonly ushort[] Holding = new ushort[256];
		public static readonly ushort[] Input = new ushort[256];

		static Device()
		{
			string path = Environment.GetEnvironmentVariable("MODBUS_DEVICE")
				?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt");
			// A line is a name and its values from address 0 up: "slave 1", "coils 0 1", "holding 180 250"
			foreach (string line in File.ReadAllLines(path))
			{
				string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 1; i < words.Length; i++)
				{
					ushort value = ushort.Parse(words[i]);
					switch (words[0])
					{
						case "slave": SlaveNr = (byte)value; break;
						case "coils": Coils[i - 1] = value != 0; break;
						case "holding": Holding[i - 1] = value; break;
						case "input": Input[i - 1] = value; break;
					}
				}
			}
		}

		/// <summary>
		/// The answer to an 8-byte request, or null where a slave on the line stays silent: a wrong
		/// CRC, another slave's number.
		/// </summary>
		public static byte[] Answer(byte[] pRequest)
		{
			if (pRequest.Length != 8 || pRequest[0] != SlaveNr || Crc(pRequest, 6) != (pRequest[6] | pRequest[7] << 8))
			{
				return null;
			}
			byte func = pRequest[1];
			int addr = pRequest[2] << 8 | pRequest[3];
			int value = pRequest[4] << 8 | pRequest[5]; // the quantity, for the reads
			List<byte> answer = new List<byte> { SlaveNr, func };
			byte error = 0;
			switch (func)
			{
				case 0x01:
					if (addr + value > 256) { error = 2; break; }
					answer.Add((byte)((value + 7) / 8));
					for (int i = 0; i < value; i += 8)
					{
						byte packed = 0;
						for (int bit = 0; bit < 8 && i + bit < value; bit++)
						{
							if (Coils[addr + i + bit]) { packed |= (byte)(1 << bit); }
						}
						answer.Add(packed);
					}
					break;
				case 0x03:
				case 0x04:
					if (addr + value > 256) { error = 2; break; }
					ushort[] registers = func == 0x03 ? Holding : Input;
					answer.Add((byte)(value * 2));
					for (int i = 0; i < value; i++)
					{
						answer.Add((byte)(registers[addr + i] >> 8));
						answer.Add((byte)registers[addr + i]);
					}
					break;
				case 0x05:
				case 0x06:
					if (func == 0x05 && value != 0xFF00 && value != 0x0000) { error = 3; break; }
					if (addr >= 256) { error = 2; break; }
					if (func == 0x05) { Coils[addr] = value != 0; } else { Holding[addr] = (ushort)value; }
					answer = new List<byte>(pRequest);
					answer.RemoveRange(6, 2);
					break;
				default:
					error = 1;
					break;
			}
			if (error != 0)
			{
				answer = new List<byte> { SlaveNr, (byte)(func | 0x80), error };
			}
			int crc = Crc(answer.ToArray(), answer.Count);
			answer.Add((byte)crc);
			answer.Add((byte)(crc >> 8));
			return answer.ToArray();
		}

		// Modbus CRC16: start 0xFFFF, reflected polynomial 0xA001; it goes on the wire low byte first.
		private static int Crc(byte[] pData, int pLength)
		{
			int crc = 0xFFFF;
			for (int i = 0; i < pLength; i++)
			{
				crc ^= pData[i];
				for (int bit = 0; bit < 8; bit++)
				{
					crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
				}
			}
			return crc;
		}
	}
}
