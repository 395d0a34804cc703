/*
 * Mutable top-level signature record: descriptive fields, a format version and a flat list of
 * nodes, exposed through ISignatureRoot as the same list typed read-only.
 */
using System;
using System.Collections.Generic;
using MelneRio.Agent.LogAnalyzer.Abstractions.Signature;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.Mutable
{
	public class SignatureRoot : ISignatureRoot
	{
		public string TfsItem { get; set; }
		public string Description { get; set; }
		public DateTimeOffset? TimeStamp { get; set; }
		public string Filename { get; set; }

		public List<SignatureNodeBase> Nodes { get; set; } = new List< SignatureNodeBase >();

		/// <summary>
		/// New roots start at format 2.0, sharing one immutable static Version instance.
		/// </summary>
		public Version Format { get; set; } = DefaultFormatVersion;
		public static readonly Version DefaultFormatVersion = Version.Parse( "2.0" );

		IReadOnlyList<ISignatureNode> ISignatureRoot.Nodes => Nodes;

		public override string ToString()
		{
			return $"Signature \"{TfsItem}\" TimeStamp:{TimeStamp} Format:{Format} ";
		}
	}
}
