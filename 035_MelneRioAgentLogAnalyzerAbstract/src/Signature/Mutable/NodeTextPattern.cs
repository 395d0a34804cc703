/*
 * Mutable signature node with a name and an ordered TextLine list, shared as read-only ITextLine
 * through INodeTextPattern.
 */
using System.Collections.Generic;
using System.Linq;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable
{
   public class NodeTextPattern : SignatureNodeBase, INodeTextPattern
   {
      public          string         Name  { get; set; }
      public          List<TextLine> Lines { get; set; } = new List< TextLine >();
      IReadOnlyList<ITextLine> INodeTextPattern.Lines => Lines;

      /// <summary>
      /// Puts the type name first, then each line's ToString on its own tab-indented line; any
      /// &lt;br&gt; inside that text also becomes a new tab-indented line.
      /// </summary>
      public override string ToString()
      {
         return this.GetType().Name + "\r\n\t" +
                string.Join< TextLine >( "\r\n\t", Lines ).Replace( "<br>", "\r\n\t" );
      }

      #region SignatureNodeBase impl
      public override SignatureNodeType NodeType => SignatureNodeType.NodeTextPattern;
      #endregion
   }
}
