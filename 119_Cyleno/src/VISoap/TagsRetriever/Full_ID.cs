namespace VISoap.TagsRetriever
{
// ReSharper disable once InconsistentNaming
	using System;

	/// <summary>
	/// Wraps an id of the form "urn:vmomi:&lt;type&gt;:&lt;id&gt;:GLOBAL" and exposes its parts.
	/// </summary>
	public class Full_ID
	{
		private const string CategoryType = "InventoryServiceCategory";
		private const string TagType = "InventoryServiceTag";

		/// <summary>
		/// GUID of the VCenter Server that owns the tag
		/// </summary>
		public string StrGuid { get; private set; }

		/// <summary>
		/// Object's type. May be: InventoryServiceTag, InventoryServiceCategory
		/// </summary>
		public string StrType { get; private set; }

		/// <summary>
		/// Object's identifier. for example: InventoryServiceTag-tag-2
		/// </summary>
		public string StrID { get; private set; }

		private string _fullId;

		/// <summary>
		/// Just exposing of original Full_ID. The object to string
		/// </summary>
		public string StrFull_ID
		{
			get => _fullId;
			set
			{
				// Setting null clears every parsed part. Any other value is parsed and may throw.
				if (value == null)
				{
					this._fullId = null;
					this.StrGuid = null;
					this.StrType = null;
					this.StrID = null;
					return;
				}

				this._fullId = value;
				this.Parse();
			}
		}

		/// <summary>
		/// Simples constructor
		/// </summary>
		public Full_ID()
		{
		}

		/// <summary>
		/// Creates new structures
		/// </summary>
		/// <param name="fullId"></param>
		public Full_ID(string fullId)
		{
			this._fullId = fullId ?? throw new ArgumentNullException(nameof(fullId), "TagFull_ID");

			this.Parse();
		}

		private void Parse()
		{
			// Needs at least five colon-separated parts, otherwise throws. Example:
			// "urn:vmomi:InventoryServiceTag:tag-2:GLOBAL" gives StrType "InventoryServiceTag",
			// StrGuid "tag-2" and StrID "InventoryServiceTag-tag-2".
			string[] args = this._fullId.Split(':');
			if ((args == null) || (args.Length < 5))
			{
				throw new InvalidOperationException("Unknown ID format: " + this._fullId);
			}

			this.StrGuid = args[3];
			this.StrType = args[2];
			this.StrID = this.StrType + "-" + this.StrGuid;
		}

		/// <summary>
		/// Creates FULL-ID string for the Category.
		/// </summary>
		/// <param name="sGuidRef"></param>
		/// <returns></returns>
		public static string MakeCategoryFull_ID(string sGuidRef)
		{
			return MakeFull_ID(sGuidRef, CategoryType);
		}

		/// <summary>
		/// Creates FULL-ID string for the Tag.
		/// </summary>
		/// <param name="sGuidRef"></param>
		/// <returns></returns>
		public static string MakeTagFull_ID(string sGuidRef)
		{
			return MakeFull_ID(sGuidRef, TagType);
		}

		/// <summary>
		/// Creates FULL-ID string.
		/// </summary>
		/// <param name="sGuidRef">a guid or object's id</param>
		/// <param name="sType">type of the object to search for a GUID at the end of the sGuidRef. This parameter also defines the class of the object. Examples: InventoryServiceTag, InventoryServiceCategory, etc </param>
		/// <returns></returns>
		public static string MakeFull_ID(string sGuidRef, string sType)
		{
			if (sGuidRef == null)
			{
				throw new ArgumentNullException(nameof(sGuidRef));
			}

			if (sType == null)
			{
				throw new ArgumentNullException(nameof(sType));
			}

			// A bare GUID is wrapped as is. A ref that starts with the type loses the type and one
			// separator, e.g. "InventoryServiceTag-tag-2" becomes
			// "urn:vmomi:InventoryServiceTag:tag-2:GLOBAL". Anything else, including an id that is
			// already full, is returned unchanged.
			if (Guid.TryParse(sGuidRef, out _))
			{
				return "urn:vmomi:" + sType + ":" + sGuidRef + ":GLOBAL";
			}

			return sGuidRef.StartsWith(sType) ? "urn:vmomi:" + sType + ":" + sGuidRef.Remove(0, sType.Length + 1) + ":GLOBAL" : sGuidRef;
		}

		/// <summary>
		/// Compares with obj.ToString() ignoring case, so a Full_ID also equals a plain string with
		/// the same text. Requires _fullId to be set.
		/// </summary>
		public override bool Equals(object obj)
		{
			return this._fullId.Equals(obj?.ToString(), StringComparison.InvariantCultureIgnoreCase);
		}

		public override int GetHashCode()
		{
			return StringComparer.InvariantCultureIgnoreCase.GetHashCode(this._fullId);
		}

		/// <summary>
		/// Just return StrFull_ID
		/// </summary>
		/// <returns>StrFull_ID</returns>
		public override string ToString()
		{
			return this._fullId;
		}

		/// <summary>
		/// Two nulls are equal and one null is not. Otherwise the full ids are compared ignoring
		/// case.
		/// </summary>
		public static bool operator ==(Full_ID a, Full_ID b)
		{
			if (ReferenceEquals(a, b))
			{
				return true;
			}

			if (((object)a == null) || ((object)b == null))
			{
				return false;
			}

			return string.Equals(a.StrFull_ID, b.StrFull_ID, StringComparison.InvariantCultureIgnoreCase);
		}

		public static bool operator !=(Full_ID a, Full_ID b) => !(a == b);
	}
}
