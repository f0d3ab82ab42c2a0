using System.Collections;
using MailBee.AntiSpam;
using Scoring;
using Xunit;

namespace Mail.Tests
{
	public class BayesTests
	{
		private static MessageToken Token(string word, double likeness)
		{
			MessageToken token = new MessageToken(word);
			token.Likeness = likeness;
			return token;
		}

		private static string Words(ArrayList tokens)
		{
			string[] words = new string[tokens.Count];
			for (int i = 0; i < tokens.Count; i++)
			{
				words[i] = ((MessageToken)tokens[i]).Name;
			}
			return string.Join("|", words);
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
			Assert.Equal("offer|maybe|prize|from*ann|today|money", Words(selector.GetUnmarkedTokens()));
		}

		[Fact]
		public void TokenizerGivesHeaderBodyAndMarkupWords()
		{
			MessageTokenizer tokenizer = new MessageTokenizer(new BayesFilter(), MimeTests.Load("tokens.eml", "Bayes"), false);
			ArrayList tokens = tokenizer.GetTokens();
			// Header words carry their prefix, the Received header gives its address; the comment,
			// the links, the font and image attributes and the tag names come before the text, whose
			// entities are decoded (a code below 33 stays as written).
			Assert.Equal("from*ann|from*shop.example|subject*sale|subject*today|mailer*mailer|mailer*2|mailer*10.1.2.3"
				+ "|hidden|words|shop.example|deals|mailto:help@shop.example|comic sans|red|color*ff0000|logo.png"
				+ "|tag*p|tag*font|tag*a|tag*img|tag*i|tag*b|big|sale|caf\u00e9|shoes|faq|&#1|now", Words(tokens));
			// Duplicates are merged into the first one with their count.
			Assert.Equal(2, ((MessageToken)tokens[0]).Count);
			Assert.Equal(2, ((MessageToken)tokens[10]).Count);
			// Asking again parses nothing twice.
			Assert.Equal(29, tokenizer.GetTokens().Count);
		}

		[Theory]
		[InlineData(BayesAlgorithm.ChiSquareAlgorithm)]
		[InlineData(BayesAlgorithm.GrahamAlgorithm)]
		public void FilterLearnsSpamAndHamAndScoresNewMessages(BayesAlgorithm algorithm)
		{
			BayesFilter filter = new BayesFilter();
			filter.Algorithm = algorithm;
			Assert.Equal(50, filter.Classify(MimeTests.Load("new-spam.eml", "Bayes")));
			foreach (string name in new string[] { "spam1.eml", "spam2.eml", "spam3.eml" })
			{
				filter.Learn(MimeTests.Load(name, "Bayes"), true);
			}
			foreach (string name in new string[] { "ham1.eml", "ham2.eml", "ham3.eml" })
			{
				filter.Learn(MimeTests.Load(name, "Bayes"), false);
			}
			int spam = filter.Classify(MimeTests.Load("new-spam.eml", "Bayes"));
			int ham = filter.Classify(MimeTests.Load("new-ham.eml", "Bayes"));
			Assert.True(spam >= 90, "spam scored " + spam);
			Assert.True(ham <= 10, "ham scored " + ham);
		}
	}
}
