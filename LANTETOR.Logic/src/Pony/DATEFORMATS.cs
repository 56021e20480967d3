namespace LANTETOR.Logic.Pony
{
  /// <summary>
  /// Enumeration für gängige Datumsformate
  ///
  /// Werte sind UN/EDIFACT Datum Format Codes
  /// </summary>
  public enum DATEFORMATS
  {
    /// <summary>
    /// 20240105
    /// </summary>
    JJJJMMTT = 102,

    /// <summary>
    /// 202401
    /// </summary>
    JJJJMM = 610,

    /// <summary>
    /// 201953
    /// </summary>
    JJJJWW = 616
  }
}
