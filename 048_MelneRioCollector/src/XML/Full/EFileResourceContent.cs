namespace MelneRio.Collector.XML.Full
{
  /// <summary>
  /// Defines content type for the file resource
  /// </summary>
  public enum EFileResourceContent
  {
    /// <summary>
    /// Zero is the default value, so an unset content field reads as Undefined.
    /// </summary>
    Undefined = 0,
    /// <summary>
    /// Content is SQL code
    /// </summary>
    SQL
  }
}
