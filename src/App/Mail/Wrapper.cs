/*
 * Holds one wrapped item and renders it as a string-table prefix followed by that item's text.
 */
namespace App.Mail
{
	internal class Wrapper : App.Text.WrapperBase
	{
		internal App.Text.WrappedItem inner;
		public App.Text.WrappedItem GetInner()
		{
			return inner;
		}
		public void SetInner(App.Text.WrappedItem value)
		{
			inner = value;
		}
		public override string ToString()
		{
			// With no inner item, the result is null rather than the bare prefix.
			if (inner == null)
				return null;
			return App.Strings.StringTable.WrapperPrefix() + inner.ToString();
		}
	}
}
