namespace LANTETOR.Logic
{
  /// <summary>
  /// Enumeration für Datentypen
  /// </summary>
  public enum DATATYPES
  {
    /// <summary>
    /// comma-seperated-values
    /// </summary>
    CSV = 1,

    /// <summary>
    /// Andere Datentypen
    /// </summary>
    OTHER = 99
  }

  /// <summary>
  /// Enumeration für Anhänge
  /// </summary>
  public enum ATTACHMENTS
  {
    /// <summary>
    /// PDF/A3
    /// </summary>
    ZUGFeRD = 1,

    /// <summary>
    /// Andere Anhänge
    /// </summary>
    OTHER = 99
  }
}
