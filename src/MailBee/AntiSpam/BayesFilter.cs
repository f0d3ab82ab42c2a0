using System.Collections;
using MailBee.Mime;
using Scoring;

namespace MailBee.AntiSpam
{
	/// <summary>
	/// Learns messages as spam or ham into its word dictionaries and scores new messages from 0
	/// (ham) to 100 (spam) with the chosen algorithm.
	/// </summary>
	internal class BayesFilter
	{
		private WordDictionaries dictionaries = new WordDictionaries();

		private BayesAlgorithm algorithm = BayesAlgorithm.ChiSquareAlgorithm;

		public BayesAlgorithm Algorithm
		{
			get
			{
				return algorithm;
			}
			set
			{
				algorithm = value;
			}
		}

		public void Learn(MailMessage message, bool isSpam)
		{
			dictionaries.Add(new MessageTokenizer(this, message, false).GetTokens(), isSpam);
		}

		public int Classify(MailMessage message)
		{
			ArrayList tokens = new MessageTokenizer(this, message, false).GetTokens();
			BayesClassifier classifier = new BayesClassifier(this, dictionaries);
			classifier.Algorithm = algorithm;
			classifier.PrepareFeatures(ref tokens);
			return classifier.Classify(tokens, false);
		}
	}
}
