/*
 * Walks a scored token list in order, marks tokens that sit inside low-probability stretches next
 * to neutral neighbours, and lets GetUnmarkedTokens return the rest. SelectTokens must run first:
 * it adopts the caller's list, so marks are written onto the caller's tokens, and
 * GetUnmarkedTokens reads those marks.
 */
using System.Collections;

namespace Scoring
{
	internal class TokenSelector
	{
		private const uint MaxRunLength = 4u;

		private const double LowProbability = 0.3;

		private const double HighProbability = 0.9;

		private const double NeutralLow = 0.4;

		private const double NeutralHigh = 0.6;

		private const double RunEndLow = 0.25;

		private const double RunEndHigh = 0.8;

		private uint skippedCount;

		private uint markedCount;

		private ArrayList tokens;

		/// <summary>
		/// Neutral means 0.4 to 0.6 inclusive.
		/// </summary>
		private static bool IsNeutral(double probability)
		{
			return probability >= NeutralLow && probability <= NeutralHigh;
		}

		public TokenSelector()
		{
			skippedCount = 0u;
			markedCount = 0u;
			tokens = new ArrayList();
		}

		private string GetName(int index)
		{
			return ((MessageToken)tokens[index]).Name;
		}

		private double GetProbability(int index)
		{
			return ((MessageToken)tokens[index]).Probability;
		}

		private bool IsMarked(int index)
		{
			return ((MessageToken)tokens[index]).Marked;
		}

		private void SetMarked(int index, bool marked)
		{
			MessageToken token = (MessageToken)tokens[index];
			token.Marked = marked;
			// Writing the token back keeps the mark even if MessageToken is a value type.
			tokens[index] = token;
		}

		/// <summary>
		/// A low token (at most 0.3, no '*' in its name) beside a neutral neighbour opens a run,
		/// and every token is marked while the run lasts. The run ends on a token at 0.8 or above,
		/// or on two consecutive tokens at 0.25 or below; a run of length 2 or 3 then has its marks
		/// after runStart cleared. For probabilities 0.5, 0.2, 0.7, 0.9, token 1 opens the run,
		/// token 2 is marked, and token 3 ends it at length 2 and unmarks token 2.
		/// </summary>
		public void SelectTokens(ArrayList list)
		{
			int previous = -1;
			bool inRun = false;
			int runLength = 1;
			int runStart = -1;
			int runEnd = -1;
			skippedCount = 0u;
			markedCount = 0u;
			tokens = list;
			int count = tokens.Count;
			for (int i = 0; i < count; i++)
			{
				int current = i;
				int next;
				if (i + 1 < count)
				{
					next = i + 1;
				}
				else
				{
					// The last token uses itself as its next neighbour.
					next = current;
				}
				if (inRun && -1 != previous)
				{
					if (GetProbability(current) >= RunEndHigh || (-1 != next && GetProbability(current) <= RunEndLow && GetProbability(next) <= RunEndLow))
					{
						inRun = false;
						runEnd = i;
						if (runLength < MaxRunLength && runLength > 1)
						{
							for (int j = runStart + 1; j != runEnd && j < count; j++)
							{
								if (IsMarked(j))
								{
									SetMarked(j, false);
									markedCount -= 1u;
								}
							}
						}
					}
				}
				if (inRun)
				{
					runLength++;
				}
				if (inRun || (-1 == GetName(current).IndexOf('*') && GetProbability(current) <= LowProbability && ((-1 != previous && IsNeutral(GetProbability(previous))) || (-1 != next && IsNeutral(GetProbability(next))))))
				{
					if (!IsMarked(current))
					{
						markedCount += 1u;
						SetMarked(current, true);
					}
					if (GetProbability(current) <= LowProbability)
					{
						// A further low token inside the run moves runStart without resetting
						// runLength; a '*' token restarts the run at length 1.
						if (inRun && -1 == GetName(current).IndexOf('*'))
						{
							runStart = i;
						}
						else
						{
							runStart = i;
							inRun = true;
							runLength = 1;
						}
					}
				}
				else
				{
					skippedCount += 1u;
				}
				previous = current;
			}
		}

		public ArrayList GetUnmarkedTokens()
		{
			ArrayList arrayList = new ArrayList();
			for (int i = 0; i < tokens.Count; i++)
			{
				MessageToken token = (MessageToken)tokens[i];
				if (!token.Marked)
				{
					arrayList.Add(token);
				}
			}
			return arrayList;
		}
	}
}
