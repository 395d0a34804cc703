/*
 * Defines an exception that carries a confirmation code for repeating a failed Visio report, and
 * can write that code into a Visio document's description. Subclasses can override SpecialInfo.
 * WriteCodeToDocument writes each line of SpecialInfo first, with an apostrophe in front of each
 * line, and then appends the code.
 */
using System;
using System.IO;
using System.Text;

namespace VisioReport
{
  public class RepeatableVisioException : Exception
  {
    private const string DEFAULT_MESSAGE = "See confirmationCode to repeat exception";

    private string m_ConfirmationCode = string.Empty;
    public string ConfirmationCode
    {
      get
      {
        return m_ConfirmationCode;
      }

      set
      {
        m_ConfirmationCode = value;
      }
    }

    /// <summary>
    /// All constructors chain into the three-argument one. When no message is given,
    /// DEFAULT_MESSAGE is used.
    /// </summary>
    public RepeatableVisioException(string confirmationCode, string message) : this(confirmationCode, null, message)
    {
    }

    public RepeatableVisioException(string confirmationCode) : this(confirmationCode, DEFAULT_MESSAGE)
    {
    }

    public RepeatableVisioException(string confirmationCode, Exception innerException, string message) : base(message, innerException)
    {
      m_ConfirmationCode = confirmationCode;
    }

    public RepeatableVisioException(string confirmationCode, Exception innerException) : this(confirmationCode, innerException, DEFAULT_MESSAGE)
    {

    }

    /// <summary>
    /// Reads comment line by line and appends each line with a leading apostrophe and a newline.
    /// For example, "a\nb" becomes 'a and 'b on separate lines, and an empty comment appends
    /// nothing.
    /// </summary>
    private static void writeCommentToLog(StringBuilder sbLog, string comment)
    {
      using(var sr = new StringReader(comment))
      {
        while(true)
        {
          var lineBuf = sr.ReadLine();
          if(lineBuf == null)
          {
            break;
          }
          sbLog.AppendLine("'" + lineBuf);
        }
      }
    }

    /// <summary>
    /// The base class returns an empty string, so WriteCodeToDocument then writes only the code.
    /// </summary>
    public virtual string SpecialInfo { get { return string.Empty; } }

    /// <summary>
    /// Writes the confirmation code into the document's description, after the special info as comment
    /// lines, so the saved copy of the document carries what repeats the failure.
    /// </summary>
    public void WriteCodeToDocument(Microsoft.Office.Interop.Visio.Document doc)
    {
      var sbCode = new StringBuilder();
      if (!string.IsNullOrEmpty(SpecialInfo))
      {
        writeCommentToLog(sbCode, SpecialInfo);
      }
      sbCode.Append(ConfirmationCode);
      // Replaces the whole existing description rather than appending to it.
      doc.Description = sbCode.ToString();
    }
  }
}
