using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace MailBee.BounceMail
{
	/// <summary>
	/// The patterns bounce analysis runs on, as BouncePatterns.xml (shipped in the assembly) holds
	/// them: subjects that mark a bounce and subjects that veto it, diagnostic phrases with their
	/// status codes, the types each status code stands for, and the signatures (regular expressions
	/// over the lowercased body) with their names and the descriptions of their named groups.
	/// </summary>
	internal class BouncePatternDatabase
	{
		private string[] m_patternNames;
		private string[] m_signatures;
		private StringDictionary m_descriptions = new StringDictionary();
		private SearchPattern[] m_senderSubjects;
		private SearchPattern[] m_permanentSubjects;
		private SearchPattern[] m_searchPatterns;
		private Dictionary<int, KeyValuePair<CommonType, DetailedType>> m_statusTypes = new Dictionary<int, KeyValuePair<CommonType, DetailedType>>();

		/// <summary>
		/// Loads the patterns shipped with the library.
		/// </summary>
		public BouncePatternDatabase()
		{
			XElement root;
			using (Stream stream = typeof(BouncePatternDatabase).Assembly.GetManifestResourceStream("MailBee.BounceMail.BouncePatterns.xml"))
			{
				root = XDocument.Load(stream).Root;
			}

			foreach (XElement description in root.Elements("description"))
				m_descriptions.Add((string)description.Attribute("name"), description.Value);

			m_senderSubjects = ReadPatterns(root, "senderSubject");
			m_permanentSubjects = ReadPatterns(root, "permanentSubject");
			m_searchPatterns = ReadPatterns(root, "searchPattern");

			foreach (XElement status in root.Elements("status"))
			{
				m_statusTypes[(int)status.Attribute("code")] = new KeyValuePair<CommonType, DetailedType>(
					Enum.Parse<CommonType>((string)status.Attribute("common")),
					Enum.Parse<DetailedType>((string)status.Attribute("detailed")));
			}

			m_patternNames = root.Elements("signature").Select(s => (string)s.Attribute("name")).ToArray();
			m_signatures = root.Elements("signature").Select(s => s.Value.Trim()).ToArray();
		}

		private static SearchPattern[] ReadPatterns(XElement root, string name)
		{
			return root.Elements(name).Select(p => new SearchPattern(
				p.Value,
				p.Attribute("location") == null ? SearchLocation.Anywhere : Enum.Parse<SearchLocation>((string)p.Attribute("location")),
				(int?)p.Attribute("code") ?? 0)).ToArray();
		}

		/// <summary>
		/// The name of each signature, at the signature's index.
		/// </summary>
		public string[] PatternNames
		{
			get
			{
				return m_patternNames;
			}
		}

		/// <summary>
		/// Regular expressions that recognise a bounce's body and capture, by named groups, each
		/// recipient's address, diagnostic text and the start of the returned message.
		/// </summary>
		public string[] Signatures
		{
			get
			{
				return m_signatures;
			}
		}

		/// <summary>
		/// Group names that signatures may use, with what each captures; the wildcard key gives the
		/// expression that a search string's wildcard stands for.
		/// </summary>
		public StringDictionary Descriptions
		{
			get
			{
				return m_descriptions;
			}
		}

		/// <summary>
		/// Subjects of a bounce.
		/// </summary>
		public SearchPattern[] SenderSubjects
		{
			get
			{
				return m_senderSubjects;
			}
		}

		/// <summary>
		/// Subjects that tell a message is no bounce even when a sender subject matches.
		/// </summary>
		public SearchPattern[] PermanentSubjects
		{
			get
			{
				return m_permanentSubjects;
			}
		}

		/// <summary>
		/// Diagnostic phrases, each with the status code it gives.
		/// </summary>
		public SearchPattern[] SearchPatterns
		{
			get
			{
				return m_searchPatterns;
			}
		}

		/// <summary>
		/// Gets the common and detailed type that a status code stands for; false when the
		/// database lists no types for it.
		/// </summary>
		public bool GetStatusTypes(int statusCode, out CommonType common, out DetailedType detailed)
		{
			KeyValuePair<CommonType, DetailedType> types;
			bool found = m_statusTypes.TryGetValue(statusCode, out types);
			common = types.Key;
			detailed = types.Value;
			return found;
		}
	}
}
