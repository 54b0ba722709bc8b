using System;
using System.Linq;
using System.Text;
using System.Drawing;

namespace ModBusClient
{
	/// <summary>
	/// One setting shown as a tile: the register number, the read and write codes, the texts for
	/// true and false, and the colouring.
	/// </summary>
	public class SettingValue
	{
		public int ReadCmdCode;
		public int WriteCmdCode;
		public ushort RegNr;
		public double Scale;
		public bool UseScale;
		public string Description;
		public string TrueVal;
		public string FalseVal;
		public bool Value;
		private bool m_IsValid;
		private string m_ExceptionString;
		public bool ZeroIsGood;
		public bool UseColoring;

		public SettingValue()
		{
			ReadCmdCode = 0;
			WriteCmdCode = 0;
			RegNr = 0;
			Scale = 0;
			UseScale = false;
			Description = "";
			TrueVal = "";
			FalseVal = "";
			Value = false;
			m_IsValid = true;
			m_ExceptionString = null;
			ZeroIsGood = false;
			UseColoring = false;
		}

		/// <summary>
		/// Форматированная строка - информация о текущем состоянии
		/// </summary>
		/// <returns>Информация о состоянии, которую нужно показать в плитке</returns>
		public string CurrentState
		{
			get
			{
				// A stored error message takes the place of the on or off text.
				if (m_ExceptionString != null)
				{
					return m_ExceptionString;
				}
				return Value ? TrueVal : FalseVal;
			}
		}

		/// <summary>
		/// Сообщает о том, можно ли кликать на плитку
		/// </summary>
		/// <value>true, если плитка является кликабельной</value>
		public bool IsClickable
		{
			get
			{
				// A write code of 0 marks a read-only tile.
				return this.WriteCmdCode != 0;
			}
		}

		/// <summary>
		/// Соответствующий шрифтам цвет
		/// </summary>
		/// <returns>Цвет форматирования</returns>
		public Color ForeColor
		{
			get
			{
				if (UseColoring)
				{
					if (m_IsValid == false)
					{
						return Color.FromArgb(0x99, 0x99, 0) /*olive*/;
					}
					// ZeroIsGood reverses the colours, so false shows green.
					if (ZeroIsGood)
					{
						return Value == false ? Color.Green : Color.Red;
					}
					return Value == false ? Color.Red : Color.Green;
				}
				return Color.Black;
			}
		}

		public string ExceptionString
		{
			get
			{
				return m_ExceptionString;
			}
			set
			{
				m_ExceptionString = value;
			}
		}

		public bool IsValid
		{
			get
			{
				return m_IsValid;
			}
			set
			{
				// Setting true clears any error message; setting false keeps it, so
				// ExceptionString should be set as well.
				if (value)
				{
					m_ExceptionString = null;
				}
				m_IsValid = value;
			}
		}

	}

	/// <summary>
	/// Класс утилит для модуля
	/// </summary>
	class Utility
	{

		/// <summary>
		/// Преобразовать массив байт в строку значений типа UInt16
		/// </summary>
		/// <param name="src"></param>
		/// <param name="offset"></param>
		/// <param name="len"></param>
		/// <returns></returns>
		public static string ByteToUshort(byte[] src, int offset = 0, int len = 0)
		{
			int end, start;
			bool first = true;
			StringBuilder builder = new StringBuilder();
			end = (len == 0 ? src.Length : (offset + len) * 2);
			for (start = offset * 2; start < end; start += 2)
			{
				if (!first) builder.Append(" ");
				// A final odd byte or a range past the end still adds a separator with no number
				// after it.
				if (src.Length > start + 1)
				{
					builder.Append(String.Format("{0}", src[start] * 256 + src[start + 1]));
				}
				first = false;
			}
			return builder.ToString();
		}
	}
}
