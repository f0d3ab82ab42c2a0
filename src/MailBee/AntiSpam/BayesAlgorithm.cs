namespace MailBee.AntiSpam
{
	/// <summary>
	/// Classification algorithms to use in classification process.
	/// </summary>
	public enum BayesAlgorithm
	{
		/// <summary>
		/// The faster of the two algorithms. Does NOT rule out false positives in most cases.
		/// Guarantees less false negatives in most cases.
		/// </summary>
		GrahamAlgorithm = 1,
		/// <summary>
		/// The chi square algorithm. In comparison to the other algorithm rules out false positives
		/// in most cases, but allows a minute false-negative rating.
		/// </summary>
		ChiSquareAlgorithm = 2
	}
}
