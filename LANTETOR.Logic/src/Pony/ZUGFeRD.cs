namespace LANTETOR.Logic.Pony
{
  using System;
  using System.ComponentModel;

  /// <summary>
  /// Enumeration für Version der ZUGFeRD-Datenstruktur
  ///
  /// Die letzten sechs sind für Test Zwecke
  /// </summary>
  public enum ZUGFeRD
  {
    /// <summary>
    /// BASIC Rechnung
    /// </summary>
    [Description("BASIC")]
    BASIC = 1,

    /// <summary>
    /// COMFORT Rechnung
    /// </summary>
    [Description("COMFORT")]
    COMFORT = 2,

    /// <summary>
    /// EXTENDED Rechnung
    /// </summary>
    [Description("EXTENDED")]
    EXTENDED = 3,

    /// <summary>
    /// BASIC Rechnungskorrektur
    /// </summary>
    [Description("BASIC Rechnungskorrektur")]
    BASICSTORNO = 4,

    /// <summary>
    /// COMFORT Rechnungskorrektur
    /// </summary>
    [Description("COMFORT Rechnungskorrektur")]
    COMFORTSTORNO = 5,

    /// <summary>
    /// EXTENDED Rechnungskorrektur
    /// </summary>
    [Description("EXTENDED Rechnungskorrektur")]
    EXTENDEDSTORNO = 6,

    /// <summary>
    /// BASIC Rechnung Testmodus
    /// </summary>
    [Description("BASIC (Test)")]
    BASICTEST = 7,

    /// <summary>
    /// COMFORT Rechnung Testmodus
    /// </summary>
    [Description("COMFORT (Test)")]
    COMFORTTEST = 8,

    /// <summary>
    /// EXTENDED Rechnung Testmodus
    /// </summary>
    [Description("EXTENDED (Test)")]
    EXTENDEDTEST = 9,

    /// <summary>
    /// BASIC Rechnungskorrektur Testmodus
    /// </summary>
    [Description("BASIC Rechnungskorrektur (Test)")]
    BASICSTORNOTEST = 10,

    /// <summary>
    /// COMFORT Rechnungskorrektur Testmodus
    /// </summary>
    [Description("COMFORT Rechnungskorrektur (Test)")]
    COMFORTSTORNOTEST = 11,

    /// <summary>
    /// EXTENDED Rechnungskorrektur Testmodus
    /// </summary>
    [Description("EXTENDED Rechnungskorrektur (Test)")]
    EXTENDEDSTORNOTEST = 12
  }
}
