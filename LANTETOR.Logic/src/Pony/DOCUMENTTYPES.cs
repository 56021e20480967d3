namespace LANTETOR.Logic.Pony
{
  /// <summary>
  /// Enumeration für Dokumenttypen
  ///
  /// Werte sind aus UN/ECE 1001
  /// </summary>
  public enum DOCUMENTTYPES
  {
    /// <summary>
    /// Commercial invoice = 380
    /// </summary>
    Handelsrechnung = 380,

    /// <summary>
    /// Debit note related to financial adjustments = 84
    /// </summary>
    Wertbelastung = 84
  }
}
