using System.Collections;
using Scoring;
using Xunit;

namespace Mail.Tests
{
	public class BayesTests
	{
		private static F Token(string word, double likeness)
		{
			F token = new F(word);
			token.Likeness = likeness;
			return token;
		}

		private static string Words(ArrayList tokens)
		{
			string[] words = new string[tokens.Count];
			for (int i = 0; i < tokens.Count; i++)
			{
				words[i] = ((F)tokens[i]).A;
			}
			return string.Join(" ", words);
		}

		[Fact]
		public void SelectorDropsLowTokensBesideNeutralOnesAndLongRuns()
		{
			ArrayList tokens = new ArrayList();
			// A low token after a neutral one starts a run; a spammy token ends it, and a run of
			// two gives back the token between.
			tokens.Add(Token("offer", 0.5));
			tokens.Add(Token("hello", 0.1));
			tokens.Add(Token("maybe", 0.5));
			tokens.Add(Token("prize", 0.9));
			// A header token never starts a run.
			tokens.Add(Token("from*ann", 0.1));
			tokens.Add(Token("today", 0.45));
			// A run of four keeps all its tokens marked.
			tokens.Add(Token("team", 0.2));
			tokens.Add(Token("notes", 0.5));
			tokens.Add(Token("later", 0.5));
			tokens.Add(Token("again", 0.5));
			tokens.Add(Token("money", 0.9));
			TokenSelector selector = new TokenSelector();
			selector.SelectTokens(tokens);
			Assert.Equal("offer maybe prize from*ann today money", Words(selector.GetUnmarkedTokens()));
		}
	}
}
