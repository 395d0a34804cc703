/*
 * Holds a stored procedure parameter's metadata and value, with a display name derived from its
 * name.
 */
using System;


namespace DBReporter.DBClasses
{
  public class DbStoredProcedureParameter
  {    
    public string ParameterName;
    public string ParameterMode;
    public string DataType;
    public int OrdinalPosition;
    public int MaxLength;
    public byte NumericPrecision;
    public int NumericScale;
    public bool IsNullValue;
    public object Value;

    public String ParameterDisplayName
    {
      get
      {
        // Drops the first character, so "@Id" shows as "Id"; a null or empty name gives an empty
        // string.
        if (!String.IsNullOrEmpty(ParameterName)) { return ParameterName.Substring(1); }
        else { return String.Empty; }
      }
    }
  }
}
