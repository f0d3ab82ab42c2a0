/*
 * Scores a tokenised message from 0 to 100 as spam likelihood, using ham and spam word counts from
 * WordDictionaries. Each token gets a likeness from WordProb. Classify then drops near-neutral
 * tokens, sorts, keeps at most m_maxWordCount, and combines the rest with either the Graham
 * product rule or a chi-square combination. When either dictionary has learned no tickets, the
 * score is 50.
 */
using System;
using System.Collections;

using MailBee.AntiSpam;
using MailBee.Mime;

namespace Scoring
{
	internal class BayesClassifier
	{
		// lower bound of a word probability
		private double m_minWordProbability;

		// upper bound of a word probability
		private double m_maxWordProbability;

		// weight of the ham frequency of a word
		private double m_hamWeight;

		// prior weight and prior probability
		private double m_priorWeight;
		private double m_priorProbability;
		
		// maximum allowed words count for Bayes algorithm
		private int m_maxWordCount;

		// bayes analysis technique
		private BayesAlgorithm m_algorithm;
		
		// whether to skip neutral words or not
		private bool m_removeNeutral;

		// parent dictionaries
		private WordDictionaries m_dictionaries;

		// link to parent filter
		private BayesFilter m_filter;


		#region Public API

		public double PriorWeight
		{
			set
			{
				m_priorWeight = value;
			}
		}
		
		public double PriorProbability
		{
			set
			{
				m_priorProbability = value;
			}
		}
		
		public int MaxFeatures
		{
			set
			{
				m_maxWordCount = value;
			}
		}
		
		public BayesAlgorithm Algorithm
		{
			set
			{
				m_algorithm = value;
			}
		}
		
		public bool RemoveNeutral
		{
			set
			{
				m_removeNeutral = value;
			}
		}
		#endregion //Public API


		/// <summary>
		/// Starts with the chi-square algorithm, at most 20 words and neutral tokens removed. The
		/// probability bounds tighten as the corpus grows. For example, 500 ham tickets give a
		/// lower bound of 0.001, and 50 spam tickets give an upper bound of 0.99.
		/// </summary>
		public BayesClassifier(BayesFilter filter, WordDictionaries dictionaries)
		{
			// store two links
			m_filter = filter;
			m_dictionaries = dictionaries;

			m_hamWeight = 1.0;
			m_priorWeight = 0.0178;
			m_priorProbability = 0.52;
			m_maxWordCount = 20;
			m_algorithm = BayesAlgorithm.ChiSquareAlgorithm;
			m_removeNeutral = true;

			int nHamTickets = m_dictionaries.GetHamTicketCount();
			int nSpamTickets = m_dictionaries.GetSpamTicketCount();

			if (nHamTickets < 100)
				m_minWordProbability = 0.01;
			else if (nHamTickets < 1000)
				m_minWordProbability = 0.001;
			else if (nHamTickets < 10000)
				m_minWordProbability = 0.0001;
			else
				m_minWordProbability = 0.00001;

			if (nSpamTickets < 100)
				m_maxWordProbability = 0.99;
			else if (nSpamTickets < 1000)
				m_maxWordProbability = 0.999;
			else if (nSpamTickets < 10000)
				m_maxWordProbability = 0.9999;
			else
				m_maxWordProbability = 0.99999;
		}

		/// <summary>
		/// Words seen more than 5 times get ps/(pl+ps), each count normalised by its ticket total
		/// and the result clamped to the bounds. Chi-square mode then blends the value toward the
		/// prior. For example, with 10 spam and 0 ham hits, 50 spam and 200 ham tickets, the value
		/// 1 clamps to 0.99 and blends to about 0.989.
		/// </summary>
		private double WordProb(int spamFreq, int hamFreq)
		{
			double prob = 0.5;

			double bl = hamFreq * m_hamWeight;
			double bs = spamFreq;


			if ((bl + bs) > 5)
			{
				// use the formula to count initial word propb: p(W|S)/(p(W|S)+p(W|~S))
				double pl = bl / Math.Max(1, m_dictionaries.GetHamTicketCount());
				double ps = bs / Math.Max(1, m_dictionaries.GetSpamTicketCount());

				prob = Math.Min(1, ps / (pl + ps));

				// prevent extreme values
				prob = Math.Max(m_minWordProbability, Math.Min(m_maxWordProbability,prob));
			}
			if (m_algorithm == BayesAlgorithm.ChiSquareAlgorithm)
			{
				prob = ((bl + bs) * prob + m_priorWeight * m_priorProbability) / (m_priorWeight + (bl + bs));
			}

			return prob;
		}

		/// <summary>
		/// Same likeness rule as Classify, but it always recomputes known words and gives unknown
		/// words 0.4. The modified info is stored back at the same index, so the change is kept
		/// whether WordTokenInfo is a class or a struct.
		/// </summary>
		private void CalculateProbabilities(ArrayList data)
		{
			for (int i = 0; i < data.Count; i++)
			{
				int nHamFreq;
				int nSpamFreq;
				WordTokenInfo info = (WordTokenInfo)data[i];

				if (m_dictionaries.GetWordFreq(info.Word, out nHamFreq, out nSpamFreq))
				{

					// count word probability!!!
					info.Likeness = WordProb(nSpamFreq, nHamFreq);
				}
				else
				{
					info.Likeness = 0.4000;
				}

				data[i] = info;
			}
		}

		/// <summary>
		/// Passed by ref because data is replaced by the list that TokenSelector returns after its
		/// selection.
		/// </summary>
		public void PrepareFeatures(ref ArrayList data)
		{
			CalculateProbabilities(data);

			TokenSelector selector = new TokenSelector();
			selector.SelectTokens(data);
			data = selector.GetUnmarkedTokens();
		}
		
		/// <summary>
		/// Score is the product of the likenesses over that product plus the product of their
		/// complements. For example, 0.9 and 0.8 give 0.72/(0.72+0.02), which rounds to 97. When
		/// both products underflow to zero the score is 50.
		/// </summary>
		private int ProcessMessageUsingGrahamAlgorithm(ArrayList words)
		{

			double sigmaMSg = 1;
			double sigmaMS = 1;

			for (int i = 0; i < words.Count; i++)
			{
				WordTokenInfo info = (WordTokenInfo)words[i];

				sigmaMSg *= info.Likeness;
				sigmaMS *= (1 - info.Likeness);
			}

			// this prevents to have NaN and Infinite values
			if (sigmaMSg > 0 || sigmaMS > 0)
				return (int)(sigmaMSg / (sigmaMSg + sigmaMS) * 100 + 0.5);

			return 50;
		}
	
		/// <summary>
		/// Combines the logs of both products through the chi-square tail with 2n degrees of
		/// freedom. For example, one word at 0.9 gives 0.9 and 0.1, so the score is
		/// (0.9-0.1+1)/2*100, which rounds to 90. No words gives 50.
		/// </summary>
		private int ProcessMessageUsingChiSquareAlgorithm(ArrayList words)
		{
			double sigmaMSg = 1;
			double sigmaMS = 1;
			double exponentSg = 0;
			double exponentS = 0;

			for (int i = 0; i < words.Count; i++)
			{
				double grain = 0;

				WordTokenInfo info = (WordTokenInfo)words[i];

				sigmaMSg *= info.Likeness;
				sigmaMS *= 1 - info.Likeness;
				
				// Before a running product underflows, it is split into a mantissa of 0.5 and a
				// base-2 exponent. The exponent is summed and added back when the logs are taken.
				if (sigmaMS < 1e-200)
				{
					sigmaMS = Frexp(sigmaMS, out grain);
					exponentS += grain;
				}
				
				if (sigmaMSg < 1e-200)
				{
					sigmaMSg = Frexp(sigmaMSg, out grain);
					exponentSg += grain;
				}
			}
			
			// Log of the product rebuilt as log(mantissa) plus the summed exponent times ln 2,
			// which avoids ever forming the tiny product itself.
			sigmaMS = Math.Log(sigmaMS) + exponentS * Math.Log(2);
			sigmaMSg = Math.Log(sigmaMSg) + exponentSg * Math.Log(2);
			
			if (words.Count > 0)
			{
				sigmaMSg = ChiDistribution(-2 * sigmaMSg, (uint)(2 * words.Count));
				sigmaMS = ChiDistribution(-2 * sigmaMS, (uint)(2 * words.Count));

				return (int)(((sigmaMSg - sigmaMS) + 1) / 2 * 100 + 0.5);
			}

			return 50;
		}
		
		/// <summary>
		/// Removes tokens whose distance from 0.5 is within 1e-7. The index advances only when
		/// nothing was removed, so the element that shifts into slot i is still checked.
		/// </summary>
		private void CleanMessageProbabilities(ref ArrayList data)
		{
			int i = 0;
			while (i < data.Count)
			{
				if (IsNeutral(((WordTokenInfo)data[i]).ProbabilityKoefficient))
				{
					data.RemoveAt(i);
				}
				else
				{
					i++;
				}
			}
		}
		
		/// <summary>
		/// True when the value lies strictly within 1e-7 of zero on either side; exactly zero
		/// counts as neutral.
		/// </summary>
		private static bool IsNeutral(double probability)
		{
			if (probability > 0)
			{
				return probability < 1e-7;
			}
			
			return probability > - 1e-7;
		}

		/// <summary>
		/// Tail probability of chi-square for an even number of degrees of freedom: e^-m times the
		/// sum of m^i/i! for i below half the degrees, where m is q/2. For two degrees the loop
		/// never runs and the result is e^-m.
		/// </summary>
		private static double ChiDistribution(double q, uint degreeOfFreedom)
		{
			q = q / 2.0;
			
			double sum;
			double CHI;

			sum = CHI = Math.Exp(-q);

			for (uint i = 1; i < degreeOfFreedom / 2; ++i)
			{
				sum = sum * q / i;
				CHI = CHI + sum;
			}
			
			return Math.Min(1, CHI);
		}
		
		/// <summary>
		/// For a positive value, returns 0.5 and sets exp so that 0.5 * 2^exp equals the value. For
		/// example, 1e-201 gives exp = log2(2e-201).
		/// </summary>
		private static double Frexp(double value, out double exp)
		{
			double sign = (value >= 0) ? 0.5 : -0.5;
			value /= sign;
			exp = Math.Log(value, 2);
			return sign;
		}

		/// <summary>
		/// With calculateProbabilities false, known words keep the likeness they already carry;
		/// unknown words still become 0.4.
		/// </summary>
		public int Classify(ArrayList arTokens, bool calculateProbabilities)
		{
			//if we don't learn, return 50%
			if (m_dictionaries.GetHamTicketCount() == 0 || 
				m_dictionaries.GetSpamTicketCount() == 0)
			{
				return 50;
			}



			// count likeness for each token
			for (int i = 0; i < arTokens.Count; i++)
			{
				int nHamCount;
				int nSpamCount;
				WordTokenInfo info = (WordTokenInfo)arTokens[i];

				if (m_dictionaries.GetWordFreq(info.Word, out nHamCount, out nSpamCount))
				{
					// count word probability!!!
					if (calculateProbabilities)
					{
						info.Likeness = WordProb(nSpamCount, nHamCount);
					}
				}
				else
				{
					info.Likeness = 0.4000;
				}

				//calculate abs(0.5 - likeness)
				double temp = 0.5 - info.Likeness;
				// Distance of the likeness from 0.5. CleanMessageProbabilities uses it to drop
				// neutral tokens.
				info.ProbabilityKoefficient = (temp > 0.0 ? temp : -temp);
								
				//calculate probability measure
				if (info.Likeness  >= 0.5)
				{
					// Spam-leaning tokens measure their spam count against the spam ticket total;
					// the others measure their ham count against the ham ticket total.
					info.ProbabilityMeasure = (double)nSpamCount / (double)m_dictionaries.GetSpamTicketCount();
				}
				else
				{
					info.ProbabilityMeasure = (double)nHamCount / (double)m_dictionaries.GetHamTicketCount();
				}

				arTokens[i] = info;
			}



			// Neutral tokens are removed before sorting and truncation, so they cannot take places
			// among the m_maxWordCount kept words.
			if (m_removeNeutral) 
			{
				CleanMessageProbabilities(ref arTokens);
			}



			// sort arTokens
			arTokens.Sort(new WordTokenInfoComparer());

			// reserve needed number of words
			if (arTokens.Count > m_maxWordCount)
				arTokens.RemoveRange(m_maxWordCount, arTokens.Count - m_maxWordCount);



			// operate with probabilities for the filtered words
			if (m_algorithm == BayesAlgorithm.GrahamAlgorithm)
				return ProcessMessageUsingGrahamAlgorithm(arTokens);

			// Any algorithm value other than GrahamAlgorithm falls through to the chi-square
			// combination.
			return ProcessMessageUsingChiSquareAlgorithm(arTokens);
		}
	}

}
