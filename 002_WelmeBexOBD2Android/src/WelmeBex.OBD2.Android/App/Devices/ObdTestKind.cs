namespace App.Devices
{
    /// <summary>
    /// An enumeration representing each action code that can be performed.
    /// </summary>
    public enum ObdTestKind
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 names no test. Descriptions are fixed
        /// English text.
        /// </summary>
        [System.ComponentModel.Description("Evaporative system leak test")]
        EvapLeakTest = 0x01,
        [System.ComponentModel.Description("Diesel Particulate Filter Regeneration")]
        DpfRegeneration = 0x02
    }
}
