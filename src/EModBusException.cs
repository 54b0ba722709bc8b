using System;

namespace ModBusClient
{
	/// <summary>
	/// Исключения MODBUS(tm), обернутые в C#
	/// </summary>
	[Serializable]
	public class EModBusException : Exception
	{
		public EModBusException() { }

		public EModBusException(string msg) : base(msg) { }

		public EModBusException(string msg, Exception inner) : base(msg, inner) { }

		/// <summary>
		/// Генерация исключения MODBUS по его коду
		/// </summary>
		/// <param name="pCode">Код ошибки</param>
		public EModBusException(byte pCode) : base(m_exceptionStrings[pCode])
		{ }

		/// <summary>
		/// The array index is the code passed to the byte constructor; values 1 to 8 come from the
		/// device, 12 and 13 are raised locally, and a code past the end throws
		/// IndexOutOfRangeException instead.
		/// </summary>
		private static readonly string[] m_exceptionStrings = new string[]
			{
			"Успех",
			"Неизвестный функциональный код",
			"Неправильный адрес",
			"Неправильные данные",
			"ПЛК не готов",
			"Квитирование",
			"Без квитирования",
			"Ошибка записи",
			"Наложение зон",
			"Устройство не отвечает",
			"Неверный ответ от устройства",
			"Нет связи",
			"Таймаут или сбой передачи",
			"Не установлено соединение с устройством",
			};
	}

}
