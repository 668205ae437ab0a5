namespace TALBETO
{
    /// <summary>
    /// The Traditional Chinese texts Multi_9821 puts in its lists. Only the list index is stored,
    /// except comboBox1, whose text the save maps to FF/01/02/03.
    /// </summary>
    internal static class ResourcesZhtw
    {
        // Entry 0 of the port list, not a port.
        internal const string INTERRUPTION = "中斷";
        // Key lock: index 0 is stored as FF, index 1 as 01.
        internal const string Keybtn1 = "None";
        internal const string Keybtn2 = "ON";
        internal const string comboBox1_0 = "None";
        internal const string comboBox1_1 = "1S";
        internal const string comboBox1_2 = "2S";
        internal const string comboBox1_3 = "3S";
    }
}
