/*
 * Mutable signature node that carries an alarm's identifier, name and descriptive texts, plus
 * optional flags and severity, and renders part of them as multi-line text.
 */
using System;
using System.Text;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;
using MelneRio.Agent.LogAnalyzer.Interface.Types;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable
{
   public class NodeAlarm : SignatureNodeBase, INodeAlarm
   {
      public SignatureAlarmId   AlarmId    { get; set; }
      public string             Name       { get; set; }
      public string             Knowledge  { get; set; }
      public string             Cause      { get; set; }
      public string             Resolution { get; set; }
      public string             External   { get; set; }
      public SignatureFlags?    Flags      { get; set; }
      public SignatureSeverity? Severity   { get; set; }

      /// <summary>
      /// Writes one line each for Knowledge, Cause, Resolution, Flags and Severity, in that order.
      /// AlarmId, Name and External are left out, and a null Flags or Severity prints as an empty
      /// value after its label.
      /// </summary>
      public override string ToString()
      {
         var str = new StringBuilder();
         str.AppendLine( $"Knowledge: {Knowledge}" );
         str.AppendLine( $"Cause: {Cause}" );
         str.AppendLine( $"Resolution: {Resolution}" );
         str.AppendLine( $"Flags: {Flags}" );
         str.AppendLine( $"Severity: {Severity}" );

         return str.ToString();
      }

      #region SignatureNodeBase impl
      public override SignatureNodeType NodeType => SignatureNodeType.NodeAlarm;
      #endregion
   }
}
