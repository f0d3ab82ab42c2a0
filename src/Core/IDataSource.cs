namespace Core
{
	/// <summary>
	/// A source of values: the values, an enumerator over its entries, its label and whether it is
	/// read-only.
	/// </summary>
	internal interface IDataSource
	{
		global::System.Array Values();

		global::System.Collections.IEnumerator Entries();

		string Label();

		bool IsReadOnly();
	}
}
