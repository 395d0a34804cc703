using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.Email
{
	/// <summary>
	/// Email message
	/// </summary>
	public class EmailMessage
	{
		/// <summary>
		/// TO
		/// </summary>
		public string To { get; set; }
		/// <summary>
		/// CC
		/// </summary>
		public string Cc { get; set; }
		/// <summary>
		/// BCC
		/// </summary>
		public string Bcc { get; set; }
		/// <summary>
		/// Subject
		/// </summary>
		public string Subject { get; set; }
		/// <summary>
		/// Content
		/// </summary>
		public string Content { get; set; }
		/// <summary>
		/// Attachments
		/// </summary>
		public List<EmailAttachment> Attachments { get; set; }
		/// <summary>
		/// Признак, того, что содержимое содержит html-тег
		/// </summary>
		public bool ContentIsHtml { get; set; } = true;
	}
}
