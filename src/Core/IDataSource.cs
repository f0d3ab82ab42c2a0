namespace Core
{
	/// <summary>
	/// Each member carries SpecialName, which marks it for tools as a special member rather than a
	/// plain method.
	/// </summary>
	internal interface IDataSource
	{
		[global::System.Runtime.CompilerServices.SpecialName]
		global::System.Array Values();

		[global::System.Runtime.CompilerServices.SpecialName]
		global::System.Collections.IEnumerator Entries();

		[global::System.Runtime.CompilerServices.SpecialName]
		string Label();

		[global::System.Runtime.CompilerServices.SpecialName]
		bool IsReadOnly();
	}
}
