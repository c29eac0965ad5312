namespace ApplicationModel
{
    /// <summary>
    /// The section a trouble code is listed under. The generic OBD-II codes are confirmed (stored and permanent codes,
    /// listed as <see cref="Permanent"/>) or pending; the codes read from the modules of an enhanced network are
    /// supplemental to them, and the codes such a module keeps from earlier faults are historical
    /// </summary>
    internal enum TroubleCodeType
    {
        /// <summary>Generic OBD-II codes not confirmed yet (mode 07)</summary>
        Pending,
        /// <summary>Generic OBD-II confirmed codes (stored, mode 03; permanent, mode 0A)</summary>
        Permanent,
        /// <summary>Codes an enhanced module keeps from earlier faults (its permanent codes)</summary>
        Historical,
        /// <summary>Pending codes of the enhanced modules</summary>
        PendingSupplemental,
        /// <summary>Confirmed codes of the enhanced modules</summary>
        PermanentSupplemental
    }
}
