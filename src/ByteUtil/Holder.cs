/*
 * Wraps one mutable value in an object so it can be shared.
 */
namespace ByteUtil
{
	internal class Holder<T0>
	{
		public T0 Value;

		public Holder(T0 value) 
		{ 
			Value = value;
		}
	}
}
