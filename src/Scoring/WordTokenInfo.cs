using System.Collections;

namespace Scoring
{
	/// <summary>
	/// One word of a message with its spam probability, as BayesClassifier reads it.
	/// </summary>
	internal class WordTokenInfo
	{
		public string Word;

		// probability that a message holding the word is spam
		public double Likeness;

		// |0.5 - Likeness|
		public double ProbabilityKoefficient;

		// share of the spam (or ham) messages that hold the word
		public double ProbabilityMeasure;

		public WordTokenInfo(string word)
		{
			Word = word;
		}
	}

	/// <summary>
	/// The same token under the names the tokenizer and the selector use: Name is the word,
	/// Probability the likeness, Count the occurrence count and Marked the mark set by TokenSelector.
	/// </summary>
	internal class MessageToken : WordTokenInfo
	{
		public int Count = 1;

		public bool Marked;

		public MessageToken(string word) : base(word)
		{
		}

		public string Name
		{
			get
			{
				return Word;
			}
		}

		public double Probability
		{
			get
			{
				return Likeness;
			}
		}
	}

	/// <summary>
	/// Orders tokens from the most decisive to the least: by ProbabilityKoefficient, then by
	/// ProbabilityMeasure, both descending.
	/// </summary>
	internal class WordTokenInfoComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			WordTokenInfo first = (WordTokenInfo)x;
			WordTokenInfo second = (WordTokenInfo)y;
			int result = second.ProbabilityKoefficient.CompareTo(first.ProbabilityKoefficient);
			if (result == 0)
			{
				result = second.ProbabilityMeasure.CompareTo(first.ProbabilityMeasure);
			}
			return result;
		}
	}
}
