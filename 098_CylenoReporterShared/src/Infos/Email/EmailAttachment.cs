namespace Cyleno.Reporter.Shared.Infos.Email
{
	/// <summary>
	/// Email attachment
	/// </summary>
	public class EmailAttachment
	{
		/// <summary>
		/// Attachment name
		/// </summary>
		public string AttachmentName { get; set; }
		/// <summary>
		/// Data
		/// </summary>
		public byte[] Data { get; set; }
		/// <summary>
		/// Inline
		/// </summary>
		public bool Inline { get; set; }
	}
}
