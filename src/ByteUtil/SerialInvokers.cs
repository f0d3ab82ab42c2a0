using System;
using System.Linq;
using System.Threading.Tasks;
namespace ByteUtil
{
	internal static class SerialInvokers
	{
		/// <summary>
		/// Standard error message occurs in sync reading methods.
		/// </summary>
		public const string SyncIoNotSupportedMessage = "Sync I/O not supported on this platform. Use async methods.";


		#region Operations with events list
		/// <summary>
		/// Invokes every handler of the delegate in turn, awaiting each one before the next starts.
		/// </summary>
		/// <param name="handlers">Delegate holding the handlers.</param>
		/// <param name="argument">Argument passed to each handler.</param>
		/// <typeparam name="T0">Type of the handler argument.</typeparam>
		public static async Task InvokeSeriallyAsync<T0>(Func<T0, Task> handlers, T0 argument)
		{
			// Handlers are taken from the invocation list at call time, so ones added during the
			// loop do not run. A null delegate throws; an exception from a handler stops the rest.
			using (var handlerEnumerator = handlers.GetInvocationList().OfType<Func<T0, Task>>().GetEnumerator())
			{
				while (handlerEnumerator.MoveNext()) {
					await handlerEnumerator.Current.Invoke(argument);
				}
			}
		}
		/// <summary>
		/// Invokes every handler of the delegate in turn, awaiting each one before the next starts.
		/// </summary>
		/// <param name="handlers">Delegate holding the handlers.</param>
		/// <param name="firstArgument">First argument passed to each handler.</param>
		/// <param name="secondArgument">Second argument passed to each handler.</param>
		/// <typeparam name="T0">Type of the first handler argument.</typeparam>
		/// <typeparam name="T1">Type of the second handler argument.</typeparam>
		public static async Task InvokeSeriallyAsync<T0, T1>(Func<T0, T1, Task> handlers, T0 firstArgument, T1 secondArgument)
		{
			// Same serial rule as the one-argument overload: each task finishes before the next
			// handler is invoked.
			using (var handlerEnumerator = handlers.GetInvocationList().OfType<Func<T0, T1, Task>>().GetEnumerator())
			{
				while (handlerEnumerator.MoveNext()) {
					await handlerEnumerator.Current.Invoke(firstArgument, secondArgument);
				}
			}
		}

		#endregion
	}
}
