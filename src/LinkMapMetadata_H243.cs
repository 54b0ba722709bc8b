/*
 * Describes, per device model, which Modbus coils and registers the client reads or writes and how
 * each raw value is labelled. Each model class pairs a display name with two tables: v_ust lists
 * setpoint registers read with function 3, and v lists status and control coils grouped under
 * heading rows. The abstract base fixes these three members, so a caller can take either model
 * object and walk its tables the same way. The tables are built in field initializers when an
 * instance is created, and the properties hand back those same arrays, so all callers of one
 * instance share one set of rows.
 */
namespace ModBusClient
{
    /// <summary>
    /// Model with nine setpoint registers, 0 to 8. Its status table has five sections: operating
    /// mode and settings, input 1 breaker, input 2 breaker, section breaker and non-priority load
    /// breaker. Coils 19 to 23 are the only ones written, and coil 22 (Q3) switches the section
    /// breaker here.
    /// </summary>
    public class LinkMapMetadata_H243_V2 : LinkMapMetadata
    {
        /// <summary>
        /// Returned as a constant. The two models differ only in the suffix after the shared
        /// prefix, so a caller that tells them apart by this text has to compare the whole string.
        /// </summary>
        public override string ModelName => "OptiSave H243";

        /// <summary>
        /// The expression body returns the field itself, not a copy, so writing to an element
        /// through this property changes the table for every later reader of this instance.
        /// </summary>
        public override SettingValue[] v_ust => m_v_ust;
        /// <summary>
        /// Shares the status array in the same way as v_ust, so edits made by one caller are seen
        /// by all others.
        /// </summary>
        public override SettingValue[] v => m_v;

        /// <summary>
        /// Holding registers 0 to 8, each read with function code 3; WriteCmdCode, ZeroIsGood,
        /// UseColoring, TrueVal and FalseVal are left at whatever defaults SettingValue gives.
        /// Registers 0 to 3 are voltages in whole volts (Scale 1, UseScale false), with the allowed
        /// range written into the description, such as 165...225 V. Registers 4 to 8 are delays
        /// with Scale 0.1 and UseScale true; if a raw count is multiplied by Scale, the 0,1...900 s
        /// range spans raw counts 1 to 9000, and a raw 25 reads as 2.5 s. Several descriptions
        /// carry trailing spaces, so any match on the text has to allow for that padding.
        /// </summary>
        readonly SettingValue[] m_v_ust = new[]
        {                                                                 
            new SettingValue { ReadCmdCode = 3 , RegNr = 0, Scale = 1, UseScale = false, Description = "Уставки отключения при пониженном напряжении для ВВОДА 1 и ВВОДА 2 (165...225 В)" },
            new SettingValue { ReadCmdCode = 3 , RegNr = 1, Scale = 1, UseScale = false, Description = "Уставки отключения при повышенном напряжении для ВВОДА 1 и ВВОДА 2 (235...280 В)" },
            new SettingValue { ReadCmdCode = 3 , RegNr = 2, Scale = 1, UseScale = false, Description = "Уставки отключения по асимметрии напряжения фаз ввода (10...115 В)              " },
            new SettingValue { ReadCmdCode = 3 , RegNr = 3, Scale = 1, UseScale = false, Description = "Гистерезис по напряжению (5...15 В)                                             " },
            new SettingValue { ReadCmdCode = 3 , RegNr = 4, Scale = 0.1, UseScale = true, Description = "Время включения коммутационного аппарата (0,1...360 с)                          " },
            new SettingValue { ReadCmdCode = 3 , RegNr = 5, Scale = 0.1, UseScale = true, Description = "Время отключения при  повышении напряжения выше Umax (0,1...900 с)              " },
            new SettingValue { ReadCmdCode = 3 , RegNr = 6, Scale = 0.1, UseScale = true, Description = "Время отключения при   понижении напряжения ниже Umin (0,1...900 с)             " },
            new SettingValue { ReadCmdCode = 3 , RegNr = 7, Scale = 0.1, UseScale = true, Description = "Время отключения при  нарушении чередования фаз (0,1...900 с)                   " },
            new SettingValue { ReadCmdCode = 3 , RegNr = 8, Scale = 0.1, UseScale = true, Description = "Время отключения при асимметрии фаз ввода (0,1...900 с)                         " },
        };

        /// <summary>
        /// Status and control coils. Rows with both command codes 0, Scale 0 and empty
        /// TrueVal/FalseVal are headings; a section is marked only by position, so a row inserted
        /// after the wrong heading lands in another section. ReadCmdCode 1 with WriteCmdCode 0
        /// marks a coil that is only read, and ReadCmdCode 0 with WriteCmdCode 5 marks the Q1 to Q4
        /// switch-on coils 20 to 23, which are only written. Coil 19, the operating mode (auto when
        /// 1, manual when 0), is the one row both read and written. ZeroIsGood is true for coils
        /// 12, 2, 5 and 8, whose TrueVal names an alarm or an automatic trip, so 0 is their normal
        /// state. UseColoring is set on those rows and on the breaker position and readiness rows,
        /// and is false on the settings rows. Coils 0 and 1 have the same Description and differ
        /// only in their labels (on/off versus racked in/out), and so do coils 3 and 4 and coils 6
        /// and 7, so Description does not identify a row.
        /// </summary>
        readonly SettingValue[] m_v = 
        {
            new SettingValue { ReadCmdCode = 0, WriteCmdCode = 0, RegNr = 0, Scale = 0, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Режимы работы и состояние", TrueVal = "", FalseVal = "" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 5, RegNr =19, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Режим работы БАВР", TrueVal = "авто", FalseVal = "ручной" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =12, Scale = 1, UseScale = false, ZeroIsGood = true, UseColoring=true, Description = "Состояние БАВР", TrueVal = "Авария", FalseVal = "Норма" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =16, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Выбор ввода с неприоритетной нагрузкой", TrueVal = "ВВОД 2", FalseVal = "ВВОД 1" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =15, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Управление неприоритетной нагрузкой", TrueVal = "Вкл", FalseVal = "Откл" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =14, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Способ управления приводом автоматического выключателя", TrueVal = "статический", FalseVal = "импульсный" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =17, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Самовосстановление в ручном режиме", TrueVal = "Да", FalseVal = "Нет" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =18, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Управление секцией в ручном режиме", TrueVal = "Да", FalseVal = "Нет" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =28, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Порядок восстановления КА (Секция-Ввод)", TrueVal = "Секция раньше ВВОДА", FalseVal = "ВВОД раньше секции" },


            new SettingValue { ReadCmdCode = 0, WriteCmdCode = 0, RegNr = 0, Scale = 0, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Коммутационный аппарат ввода 1", TrueVal = "", FalseVal = "" },
            new SettingValue { ReadCmdCode = 0, WriteCmdCode = 5, RegNr =20, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Включение Q1", TrueVal = "Вкл", FalseVal = "Выкл" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =0, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=true, Description = "Положение коммутационного аппарата ВВОДА 1", TrueVal = "включен", FalseVal = "выключен" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =1, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=true, Description = "Положение коммутационного аппарата ВВОДА 1", TrueVal = "вкачен", FalseVal = "выкачен" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =2, Scale = 1, UseScale = false, ZeroIsGood = true, UseColoring=true, Description = "Состояние коммутационного аппарата ВВОДА 1", TrueVal = "отключен автоматически", FalseVal = "«Норма»" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =10, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=true, Description = "Готовность ВВОДА 1", TrueVal = "Да", FalseVal = "Нет" },


            new SettingValue { ReadCmdCode = 0, WriteCmdCode = 0, RegNr = 0, Scale = 0, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Коммутационный аппарат ввода 2", TrueVal = "", FalseVal = "" },
            new SettingValue { ReadCmdCode = 0, WriteCmdCode = 5, RegNr =21, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Включение Q2", TrueVal = "Вкл", FalseVal = "Выкл" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =3, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=true, Description = "Положение коммутационного аппарата ВВОДА 2", TrueVal = "включен", FalseVal = "выключен" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =4, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=true, Description = "Положение коммутационного аппарата ВВОДА 2", TrueVal = "вкачен", FalseVal = "выкачен" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =5, Scale = 1, UseScale = false, ZeroIsGood = true, UseColoring=true, Description = "Состояние коммутационного аппарата ВВОДА 2", TrueVal = "отключен автоматически", FalseVal = "«Норма»" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =11, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=true, Description = "Готовность ВВОДА 2", TrueVal = "Да", FalseVal = "Нет" },


            new SettingValue { ReadCmdCode = 0, WriteCmdCode = 0, RegNr = 0, Scale = 0, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Секционный коммутационный аппарат", TrueVal = "", FalseVal = "" },
            new SettingValue { ReadCmdCode = 0, WriteCmdCode = 5, RegNr =22, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Включение Q3", TrueVal = "Вкл", FalseVal = "Выкл" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =6, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=true, Description = "Положение секционного коммутационного аппарата", TrueVal = "включен", FalseVal = "выключен" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =7, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=true, Description = "Положение секционного коммутационного аппарата", TrueVal = "вкачен", FalseVal = "выкачен" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =8, Scale = 1, UseScale = false, ZeroIsGood = true, UseColoring=true, Description = "Состояние секционного коммутационного аппарата", TrueVal = "отключен автоматически", FalseVal = "«Норма»" },
          

            new SettingValue { ReadCmdCode = 0, WriteCmdCode = 0, RegNr = 0, Scale = 0, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Коммутационный аппарат неприоритетной нагрузки", TrueVal = "", FalseVal = "" },
            new SettingValue { ReadCmdCode = 0, WriteCmdCode = 5, RegNr =23, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Включение Q4", TrueVal = "Вкл", FalseVal = "Выкл" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =9, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=true, Description = "Положение коммутационного аппарата неприоритетной нагрузки", TrueVal = "включен", FalseVal = "выключен" },
        };
    };


    /// <summary>
    /// Model with eleven setpoint registers: the nine the H243 model has, plus registers 9 and 10
    /// for generator timing. Its status table reuses many of the same coil numbers with other
    /// meanings. Coils 6 to 8 describe the non-priority load breaker instead of the section
    /// breaker, coil 9 is the generator state, coil 22 switches the non-priority load breaker, and
    /// coil 23 controls the generator. Coils 16 to 18 hold different settings from the H243 model.
    /// Because of this, a row cannot be moved between the two models on its coil number alone.
    /// </summary>
    public class LinkMapMetadata_H233 : LinkMapMetadata
    {
        /// <summary>
        /// Constant name that distinguishes this model from the H243 one; nothing else in the class
        /// is looked up by it.
        /// </summary>
        public override string ModelName => "OptiSave H233";

        /// <summary>
        /// Hands out the field's array itself, so element changes made through it persist for this
        /// instance and are seen by every other caller.
        /// </summary>
        public override SettingValue[] v_ust => m_v_ust;
        /// <summary>
        /// The status array is shared in the same way. In it, coils 20 to 22 have ReadCmdCode 0, so
        /// they are written but never read back through these rows. Their position and trip are
        /// reported by the separate read rows on coils 0 to 8. The rows under the last heading
        /// (generator and settings) all have UseColoring false, so none of them is highlighted.
        /// </summary>
        public override SettingValue[] v => m_v;

        /// <summary>
        /// Registers 0 to 8 match the H243 table row for row, including the scales and padded
        /// descriptions, so a change to one of those setpoints has to be made in both classes.
        /// Registers 9 and 10 are the generator cool-down and warm-up times. They use the same
        /// tenth-second scale as the other delays, so a raw 600 reads as 60.0 s, but their
        /// descriptions state no allowed range.
        /// </summary>
        readonly SettingValue[] m_v_ust =
        {
            new SettingValue { ReadCmdCode = 3 , RegNr = 0, Scale = 1, UseScale = false, Description = "Уставки отключения при пониженном напряжении для ВВОДА 1 и ВВОДА 2 (165...225 В)" },
            new SettingValue { ReadCmdCode = 3 , RegNr = 1, Scale = 1, UseScale = false, Description = "Уставки отключения при повышенном напряжении для ВВОДА 1 и ВВОДА 2 (235...280 В)" },
            new SettingValue { ReadCmdCode = 3 , RegNr = 2, Scale = 1, UseScale = false, Description = "Уставки отключения по асимметрии напряжения фаз ввода (10...115 В)              " },
            new SettingValue { ReadCmdCode = 3 , RegNr = 3, Scale = 1, UseScale = false, Description = "Гистерезис по напряжению (5...15 В)                                             " },
            new SettingValue { ReadCmdCode = 3 , RegNr = 4, Scale = 0.1, UseScale = true, Description = "Время включения коммутационного аппарата (0,1...360 с)                          " },
            new SettingValue { ReadCmdCode = 3 , RegNr = 5, Scale = 0.1, UseScale = true, Description = "Время отключения при  повышении напряжения выше Umax (0,1...900 с)              " },
            new SettingValue { ReadCmdCode = 3 , RegNr = 6, Scale = 0.1, UseScale = true, Description = "Время отключения при   понижении напряжения ниже Umin (0,1...900 с)             " },
            new SettingValue { ReadCmdCode = 3 , RegNr = 7, Scale = 0.1, UseScale = true, Description = "Время отключения при  нарушении чередования фаз (0,1...900 с)                   " },
            new SettingValue { ReadCmdCode = 3 , RegNr = 8, Scale = 0.1, UseScale = true, Description = "Время отключения при асимметрии фаз ввода (0,1...900 с)                         " },
            new SettingValue { ReadCmdCode = 3 , RegNr = 9, Scale = 0.1, UseScale = true, Description = "Время охлаждения генератора                                                     " },
            new SettingValue { ReadCmdCode = 3 , RegNr = 10, Scale = 0.1, UseScale = true, Description = "Время прогрева генератора перед включением                                      " },
        };

        /// <summary>
        /// Same row conventions as the H243 status table: headings have both command codes 0, reads
        /// use function 1 and writes use function 5. Coil 8 is an automatic-trip flag, as coils 2
        /// and 5 are, so a value of 1 shows the trip.
        /// </summary>
        readonly SettingValue[] m_v = 
        {
            new SettingValue { ReadCmdCode = 0, WriteCmdCode = 0, RegNr = 0, Scale = 0, UseScale = false, ZeroIsGood = false, UseColoring = false, Description = "Режимы работы и состояние", TrueVal = "", FalseVal = "" },
            new SettingValue { ReadCmdCode =1, WriteCmdCode =5, RegNr =19, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Режим работы БАВР", TrueVal = "Авто", FalseVal = "Ручной" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =12, Scale = 1, UseScale = false, ZeroIsGood = true, UseColoring=true, Description = "Состояние БАВР", TrueVal = "Авария", FalseVal = "Норма" },
                        

            new SettingValue { ReadCmdCode = 0, WriteCmdCode = 0, RegNr = 0, Scale = 0, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Коммутационный аппарат ввода 1", TrueVal = "", FalseVal = "" },
            new SettingValue { ReadCmdCode =0, WriteCmdCode =5, RegNr =20, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Состояние КА ВВОДА 1 (Q1)", TrueVal = "Вкл", FalseVal = "Выкл" },
            new SettingValue { ReadCmdCode =1, WriteCmdCode = 0, RegNr =0, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=true, Description = "Положение коммутационного аппарата ВВОДА 1", TrueVal = "Включен", FalseVal = "Выключен" },
            new SettingValue { ReadCmdCode =1, WriteCmdCode = 0, RegNr =1, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=true, Description = "Положение коммутационного аппарата ВВОДА 1", TrueVal = "Вкачен", FalseVal = "Выкачен" },
            new SettingValue { ReadCmdCode =1, WriteCmdCode = 0, RegNr =2, Scale = 1, UseScale = false, ZeroIsGood = true, UseColoring=true, Description = "Состояние коммутационного аппарата ВВОДА 1", TrueVal = "Отключен автоматически", FalseVal = "«Норма»" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =10, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=true, Description = "Готовность ВВОДА 1", TrueVal = "Да", FalseVal = "Нет" },


            new SettingValue { ReadCmdCode = 0, WriteCmdCode = 0, RegNr = 0, Scale = 0, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Коммутационный аппарат ввода 2", TrueVal = "", FalseVal = "" },
            new SettingValue { ReadCmdCode = 0, WriteCmdCode = 5, RegNr =21, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Состояние КА ВВОДА 2 (Q2)", TrueVal = "Вкл", FalseVal = "Выкл" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =3, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=true, Description = "Положение коммутационного аппарата ВВОДА 2", TrueVal = "Включен", FalseVal = "Выключен" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =4, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=true, Description = "Положение коммутационного аппарата ВВОДА 2", TrueVal = "Вкачен", FalseVal = "Выкачен" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =5, Scale = 1, UseScale = false, ZeroIsGood = true, UseColoring=true, Description = "Состояние коммутационного аппарата ВВОДА 2", TrueVal = "Отключен автоматически", FalseVal = "«Норма»" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =11, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=true, Description = "Готовность ВВОДА 2", TrueVal = "Да", FalseVal = "Нет" },


            new SettingValue { ReadCmdCode = 0, WriteCmdCode = 0, RegNr = 0, Scale = 0, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Коммутационный аппарат неприоритетной нагрузки", TrueVal = "", FalseVal = "" },
            new SettingValue { ReadCmdCode = 0, WriteCmdCode = 5, RegNr =22, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Состояние КА неприоритетной нагрузки (Q3)", TrueVal = "Вкл", FalseVal = "Выкл" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =6, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=true, Description = "Положение коммутационного аппарата неприоритетной нагрузки", TrueVal = "Включен", FalseVal = "Выключен" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =7, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=true, Description = "Положение коммутационного аппарата неприоритетной нагрузки", TrueVal = "Вкачен", FalseVal = "Выкачен" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =8, Scale = 1, UseScale = false, ZeroIsGood = true, UseColoring=true, Description = "Положение коммутационного аппарата неприоритетной нагрузки", TrueVal = "Отключен автоматически", FalseVal = "«Норма»" },
          

            new SettingValue { ReadCmdCode = 0, WriteCmdCode = 0, RegNr = 0, Scale = 0, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Дополнительные параметры", TrueVal = "", FalseVal = "" },
            new SettingValue { ReadCmdCode = 0, WriteCmdCode = 5, RegNr =23, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Управление генератором(G)", TrueVal = "Вкл", FalseVal = "Выкл" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =9, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Состояние генератора", TrueVal = "Включен", FalseVal = "Выключен" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =13, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Выбор коммутационного аппарата", TrueVal = "Автоматический выключатель", FalseVal = "Контактор" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =14, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Способ управления приводом автоматического выключателя", TrueVal = "Статический", FalseVal = "Импульсный" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =15, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Управление неприоритетной нагрузкой", TrueVal = "Вкл", FalseVal = "Откл" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =16, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Наличие неприоритетной нагрузки на ВВОДЕ 1", TrueVal = "Есть", FalseVal = "Нет" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =17, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Наличие неприоритетной нагрузки на ВВОДЕ 2", TrueVal = "Есть", FalseVal = "Нет" },
            new SettingValue { ReadCmdCode = 1, WriteCmdCode = 0, RegNr =18, Scale = 1, UseScale = false, ZeroIsGood = false, UseColoring=false, Description = "Тип ВВОДА 2", TrueVal = "Генератор", FalseVal = "Сеть" },
        };
    };
}
