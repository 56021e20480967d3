namespace LANTETOR.Logic.Pony
{
  /// <summary>
  /// Enumeration für Zahlungsarten
  ///
  /// Werte sind UN/EDIFACT 4461 - Zahlungsart
  /// </summary>
  public enum PAYMENTTYPES
  {
    /// <summary>
    /// Nicht Belegt (Keine Zahlungsart Definiert)
    /// </summary>
    Keine_Zahlungsart_Definiert = 1,

    /// <summary>
    /// Sonstige Zahlungsart (Belastung Durch Automatisierte Clearingstelle)
    /// </summary>
    Belastung_Durch_Automatisierte_Clearingstelle = 3,

    /// <summary>
    /// Barzahlung
    /// </summary>
    Bar = 10,

    /// <summary>
    /// Zahlung mit Scheck
    /// </summary>
    Scheck = 20,

    /// <summary>
    /// Lastschriftübermittlung
    /// </summary>
    Lastschriftübermittlung = 31,

    /// <summary>
    /// Überweisung (Zahlung An Bankkonto)
    /// </summary>
    Zahlung_An_Bankkonto = 42,

    /// <summary>
    /// Zahlungskarte
    /// </summary>
    Bankkarte = 48,

    /// <summary>
    /// andere Lastschriftverfahren
    /// </summary>
    Lastschriftverfahren = 49,

    /// <summary>
    /// Aufrechnung (Ausgleich Zwischen Partnern)
    /// </summary>
    Ausgleich_Zwischen_Partnern = 97
  }
}
