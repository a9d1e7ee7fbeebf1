namespace VirtualMux
{
    public static class GeneralConst
    {
        /// <summary>
        /// Baud rates offered by the terminal; each name is a 3-character prefix and the rate.
        /// </summary>
        public enum BAUDRATE
        {
            BR_1200, BR_2400, BR_4800, BR_9600, BR_19200, BR_38400, BR_57600, BR_115200
        }

        /// <summary>
        /// Data bits offered by the terminal; each value is the bit count.
        /// </summary>
        public enum DATA_BITS
        {
            DB_5 = 5, DB_6 = 6, DB_7 = 7, DB_8 = 8
        }
    }
}
