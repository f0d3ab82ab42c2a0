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
	/// The same token under the names the tokenizer and the selector use: A is the word, B the
	/// likeness, gyd the occurrence count and gyf the mark set by TokenSelector.
	/// </summary>
	internal class F : WordTokenInfo
	{
		public int gyd = 1;

		public bool gyf;

		public F(string word) : base(word)
		{
		}

		public string A
		{
			get
			{
				return Word;
			}
		}

		public double B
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
