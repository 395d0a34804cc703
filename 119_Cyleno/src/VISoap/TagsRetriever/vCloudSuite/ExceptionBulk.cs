/*
 * Collects exceptions raised while handling tags and groups them by a text key. The key is built
 * from every message in the exception chain, inner and aggregate exceptions included, followed by
 * an extra message. Each group keeps one entry per tag id. The first error recorded for a tag id
 * in a group is kept and later ones are ignored. GetTagErrorsLog writes each key, the full text of
 * the group's first exception, and one timestamped line per tag.
 */
namespace VISoap.TagsRetriever.vCloudSuite
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;

	public class ExceptionBulk
	{
		public class TagErrorInfo
		{
			public Exception Exception { get; }
			public string TagId { get; }
			public string AdditionalMsg { get; }
			public DateTime ErrorDateTime { get; }

			public TagErrorInfo(Exception exception, string tagId, string additionalMsg)
			{
				this.Exception = exception;
				this.TagId = tagId;
				this.AdditionalMsg = additionalMsg;
				this.ErrorDateTime = DateTime.Now;
			}
		}

		public class TagErrorBuf
		{
			private readonly List<TagErrorInfo> _buffer = new List<TagErrorInfo>();

			public IEnumerable<TagErrorInfo> TagErrors => this._buffer;

			public Exception GetFirstException()
			{
				return this._buffer.FirstOrDefault()?.Exception;
			}

			public void AddTagErrorInfo(TagErrorInfo tagError)
			{
				if (tagError == null)
				{
					return;
				}

				// The tag id is compared without regard to case, so "Tag-1" after "tag-1" in the
				// same group is ignored and the first timestamp stays.
				if (!this._buffer.Exists(x => tagError.TagId.Equals(x.TagId, StringComparison.InvariantCultureIgnoreCase)))
				{
					this._buffer.Add(tagError);
				}
			}
		}

		private static string GetExceptionKey(Exception exc, string additionalMsg)
		{
			// Exceptions of different types but with identical messages and extra text share one
			// key and so one group.
			return GetExceptionKeyRecursive(exc) + Environment.NewLine + additionalMsg;
		}

		/// <summary>
		/// Messages are gathered depth-first, each on its own line. For example, "A" wrapping "B"
		/// gives "A" then "B".
		/// </summary>
		public static string GetExceptionKeyRecursive(Exception exc)
		{
			StringBuilder sb = new StringBuilder();
			if (exc != null)
			{
				sb.AppendLine(exc.Message);
				if (exc.InnerException != null)
				{
					sb.AppendLine(GetExceptionKeyRecursive(exc.InnerException));
				}

				if (exc is AggregateException aggreExc)
				{
					foreach (Exception innerExc in aggreExc.InnerExceptions)
					{
						sb.AppendLine(GetExceptionKeyRecursive(innerExc));
					}
				}
			}

			// TrimEnd removes the trailing newline, so nested results appended with AppendLine
			// don't leave blank lines.
			return sb.ToString().TrimEnd();
		}

		private readonly Dictionary<string, TagErrorBuf> _tagErrors = new Dictionary<string, TagErrorBuf>();

		public void AddException(Exception exc, string tagId, string additionalMsg)
		{
			// A null exception or an empty tag id is dropped without any record.
			if (exc == null || string.IsNullOrEmpty(tagId))
			{
				return;
			}

			string errorKey = GetExceptionKey(exc, additionalMsg);
			if (!this._tagErrors.TryGetValue(errorKey, out TagErrorBuf tagErrorBuf))
			{
				tagErrorBuf = new TagErrorBuf();
				this._tagErrors.Add(errorKey, tagErrorBuf);
			}

			tagErrorBuf.AddTagErrorInfo(new TagErrorInfo(exc, tagId, additionalMsg));
		}

		public IEnumerable<KeyValuePair<string, TagErrorBuf>> GetTagErrors()
		{
			return this._tagErrors;
		}

		public string GetTagErrorsLog()
		{
			StringBuilder sb = new StringBuilder();
			foreach (var tagError in this.GetTagErrors())
			{
				sb.AppendLine(tagError.Key);
				Exception exc = tagError.Value.GetFirstException();
				if (exc != null)
				{
					sb.AppendLine(exc.ToString());
				}

				foreach (TagErrorInfo info in tagError.Value.TagErrors)
				{
					// Each tag line is tab-indented, with a time to ten-thousandths of a second
					// followed by the tag id.
					string tagInfo = $"\t {info.ErrorDateTime:yyyy-MM-dd HH:mm:ss.ffff}\t {info.TagId}";
					sb.AppendLine(tagInfo);
				}
			}

			return sb.ToString();
		}
	}
}
