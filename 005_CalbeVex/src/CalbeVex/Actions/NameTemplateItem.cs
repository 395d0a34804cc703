/*
 * Stores a set of text conditions plus an AND/OR mode and tests object names against them. It
 * round-trips itself through XmlSerializer as UTF-8 text. The string constructor runs Deserialize
 * and copies the resulting Type and Condititons into the new instance. CheckObject counts how many
 * conditions an object name satisfies, and the mode decides whether that count passes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Xml;

namespace CalbeVex.Actions
{
	public class NameTemplateItem
	{
		/// <summary>
		/// One test on an object name. Type picks the comparison, and Content is the text or
		/// wildcard pattern it compares against.
		/// </summary>
		public class Condition
		{
			public ConditionType Type = ConditionType.contains;
			public string Content;

			public Condition()
			{ }

			public Condition(ConditionType type, string content)
			{
				Type = type;
				Content = content;
			}
		}

		private List<Condition> _condititons = new List<Condition>();
		public List<Condition> Condititons
		{
			get { return _condititons; }
			set { _condititons = value; }
		}

		private MatchType _type;
		public MatchType Type
		{
			get { return _type; }
			set { _type = value; }
		}

		public NameTemplateItem()
		{}
		/// <summary>
		/// Deserialize returns a separate instance, so only its two properties are copied here. Any
		/// other state keeps its default.
		/// </summary>
		public NameTemplateItem(string xml)
		{
			var instance = Deserialize(xml);
			this.Type = instance.Type;
			this.Condititons = instance.Condititons;
		}

		public void AddCondition(ConditionType type, string content)
		{
			Condititons.Add(new Condition(type, content));
		}

		/// <summary>
		/// Writes the XML through a UTF-8 stream. Encoding.UTF8 emits a byte-order-mark preamble,
		/// which decodes to one leading character that Remove(0, 1) strips from the returned
		/// string.
		/// </summary>
		public string Serialize()
		{
			var xmSerializer = new XmlSerializer(typeof(NameTemplateItem));
			
			var ms = new MemoryStream();
			var xmltxtWriter = new XmlTextWriter(ms, Encoding.UTF8);
			xmSerializer.Serialize(xmltxtWriter, this);
			xmltxtWriter.Flush();
			var outbuffer = ms.ToArray();
			ms.Close();
			var result = Encoding.UTF8.GetString(outbuffer, 0, outbuffer.Length);
			return result.Remove(0, 1);
		}

		public NameTemplateItem Deserialize(string xml)
		{
			// XmlSerializer matches enum names case-sensitively, so each NameConditionType name in
			// a condition's Type element is lowercased first. This only works when the text sits
			// exactly in this layout, with no whitespace or attributes.
			string conditionFormat = "<Condition><Type>{0}</Type><Content>";

			foreach (var name in Enum.GetNames(typeof(NameConditionType)))
			{
				xml = xml.Replace(string.Format(conditionFormat, name), string.Format(conditionFormat, name.ToLower()));
			}

			var xmSerializer = new XmlSerializer(typeof(NameTemplateItem));
			
			var smBuffer = Encoding.UTF8.GetBytes(xml);
			var ms = new MemoryStream();
			ms.Write(smBuffer, 0, smBuffer.Length);
			ms.Position = 0;
			ms.Flush();
			var xmltxtReader = new XmlTextReader(ms);
			// With the resolver cleared, the reader does not fetch external resources that the XML
			// refers to.
			xmltxtReader.XmlResolver = null;
			return (NameTemplateItem)xmSerializer.Deserialize(xmltxtReader);
		}

		/// <summary>
		/// A null objectName throws on ToLower or EndsWith. The contains checks lowercase both
		/// sides with the current culture, while endswith and startswith use ordinal ignore-case.
		/// </summary>
		public bool CheckObject(string objectName)
		{
			int matchCount = 0;
			foreach (var condition in Condititons)
			{
				switch (condition.Type)
				{
					case ConditionType.contains:
						if (objectName.ToLower().Contains(condition.Content.ToLower()))
						{
							matchCount++;
						}
						break;

					case ConditionType.notcontains:
						if (!objectName.ToLower().Contains(condition.Content.ToLower()))
						{
							matchCount++;
						}
						break;

					case ConditionType.endswith:
						if (objectName.EndsWith(condition.Content, System.StringComparison.OrdinalIgnoreCase))
						{
							matchCount++;
						}
						break;

					case ConditionType.startswith:
						if (objectName.StartsWith(condition.Content, System.StringComparison.OrdinalIgnoreCase))
						{
							matchCount++;
						}
						break;

					case ConditionType.match:
						try
						{
							// Turns the wildcard pattern into an anchored regex: * becomes .*, +
							// becomes .+, ? becomes exactly one character, and [ is escaped. For
							// example, "db?" becomes "^db.{1}$", which matches "DB1" but not
							// "DB12". Other regex metacharacters such as . keep their regex
							// meaning.
							if (Regex.IsMatch(objectName, "^" + condition.Content.Replace("*", ".*").Replace("+", ".+").Replace("?", ".{1}").Replace("[", "\\[") + "$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant))
							{
								matchCount++;
							}
						}
						catch (ArgumentException)
						{
							// A pattern that is not valid regex counts as no match.
						}
						break;
				}
			}
			// With no conditions, OR returns false because matchCount is 0, while AND returns true
			// because 0 equals Count. Any other MatchType value returns false.
			if (Type == MatchType.OR && matchCount > 0)
			{
				return true;
			}
			if (Type == MatchType.AND && matchCount == Condititons.Count)
			{
				return true;
			}
			return false;
		}
	}
}
