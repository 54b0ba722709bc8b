/*
 * Declares what every device model supplies: a name and two SettingValue tables.
 */
namespace ModBusClient
{
    public abstract class LinkMapMetadata
    {
        public abstract string ModelName { get; }

        public abstract SettingValue[] v_ust { get; }
        public abstract SettingValue[] v { get; }
    }
}
