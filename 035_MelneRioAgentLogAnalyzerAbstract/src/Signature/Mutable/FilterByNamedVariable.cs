/*
 * Mutable signature node pairing a SignatureVariableName with a string value and a
 * NamedVariableMatchMode; all three are plain settable properties with no checks.
 */
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable
{
   public class FilterByNamedVariable : SignatureNodeBase, IFilterByNamedVariable
   {
      #region SignatureNodeBase impl
      public override SignatureNodeType NodeType => SignatureNodeType.FilterByNamedVariable;
      #endregion

      public SignatureVariableName VariableName { get; set; }
      public string                VariableValue { get; set; }
      public NamedVariableMatchMode MatchMode { get; set; }
   }
}
