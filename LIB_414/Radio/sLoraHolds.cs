namespace LIB_414.Radio
{
    /// <summary>
    /// LoRa block of the holding registers (1000-1032, see MCmds.ReadLoraHoldValues). The keys are
    /// hex strings, four hex digits per register, first register first, without dashes.
    /// </summary>
    public struct sLoraHolds
    {
        public ushort LoraMod;          // 0 - ABP, 1 - OTAA, 2 - выключено (индекс списка режимов)
        public string NwkSKey;          // 1001-1008
        public string ABP_AppSKey;      // 1009-1016
        public string OTAA_AppEUI;      // 1017-1020
        public string OTAA_AppSKey;     // 1021-1028 (OTAA AppKey)
        public string Dev_EUI;          // 1029-1032, только чтение

        public sLoraHolds(byte n)
        {
            LoraMod = 0;
            NwkSKey = string.Empty;
            ABP_AppSKey = string.Empty;
            OTAA_AppEUI = string.Empty;
            OTAA_AppSKey = string.Empty;
            Dev_EUI = string.Empty;
        }
    }
}
