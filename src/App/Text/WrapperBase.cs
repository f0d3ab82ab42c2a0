namespace App.Text
{
	/// <summary>
	/// What an MSG message's attachment is: a file (RecordItem) or an embedded message (Wrapper).
	/// </summary>
	internal abstract class WrapperBase
	{
	}

	/// <summary>
	/// A message embedded in an MSG message, held by a Wrapper.
	/// </summary>
	internal class WrappedItem
	{
	}
}
