/*
 * Mutable signature node carrying a filename mask and an optional single-file flag that stays null
 * when unset.
 */
namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable
{
   public class FilterByLogFileName : SignatureNodeBase, IFilterByLogFileName
   {
      public string FilenameMask { get; set; }
      public bool? SingleFileOnly { get; set; }

      #region SignatureNodeBase impl
      public override SignatureNodeType NodeType => SignatureNodeType.FilterByLogFileName;
      #endregion
   }
}
