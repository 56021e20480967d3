namespace LANTETOR.Logic.Pony
{
  /// <summary>
  /// Enumeration für Schema IDs von Parteien- oder Artikel-Identifikatoren
  ///
  /// Werte sind gemäß ISO 6523 -> Schema IDs for identifiers of party
  /// </summary>
  public enum IDENTIFIERS
  {
    /// <summary>
    /// S.W.I.F.T (ISO 9362)
    /// </summary>
    SWIFT = 21,

    /// <summary>
    /// DUNS Number (Data Universal Numbering System) D-U-N-S® Nummer von Dun & Bradstreet
    /// </summary>
    D_U_N_S = 60,

    /// <summary>
    /// Global location number GLN, von GS1 vergeben
    /// </summary>
    GLN = 88,

    /// <summary>
    /// Global trade item number EAN, von GS1 vergeben
    /// </summary>
    EAN = 160,

    /// <summary>
    /// OSCAR
    /// </summary>
    OSCAR = 177
  }
}
