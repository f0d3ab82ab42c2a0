/*
 * Declares the contract that concrete loggers implement: a level check plus Log overloads that
 * take one to eight message parts, the same parts followed by an Exception, or a format string
 * with one to four arguments. Because each overload has a fixed parameter count, no params array
 * is allocated per call; a caller that tests IsEnabled first also avoids boxing value-type
 * arguments.
 */
using System;

namespace Streams
{
	/// <summary>
	/// A leveled logger that takes its message parts as separate objects, so that a disabled level
	/// costs no formatting.
	/// </summary>
	internal abstract class LoggerBase
	{
		/// <summary>
		/// Takes a finished text with no level.
		/// </summary>
		public abstract void Log(string message);

		/// <summary>
		/// The level is a plain int; each subclass decides the scale and which levels are enabled.
		/// </summary>
		public abstract bool IsEnabled(int level);

		/// <summary>
		/// Each part is an object, so value types are boxed at the call site whether or not the
		/// level is enabled.
		/// </summary>
		public abstract void Log(int level, object arg1);

		public abstract void Log(int level, object arg1, object arg2);

		public abstract void Log(int level, object arg1, object arg2, object arg3);

		public abstract void Log(int level, object arg1, object arg2, object arg3, object arg4);

		public abstract void Log(int level, object arg1, object arg2, object arg3, object arg4, object arg5);

		public abstract void Log(int level, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6);

		public abstract void Log(int level, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6, object arg7);

		/// <summary>
		/// Eight parts is the most; a longer message has to be joined by the caller first.
		/// </summary>
		public abstract void Log(int level, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6, object arg7, object arg8);

		/// <summary>
		/// The exception has its own parameter after the parts, so the implementation receives it
		/// apart from the message parts rather than as one more object.
		/// </summary>
		public abstract void Log(int level, object arg1, Exception exception);

		public abstract void Log(int level, object arg1, object arg2, Exception exception);

		public abstract void Log(int level, object arg1, object arg2, object arg3, Exception exception);

		public abstract void Log(int level, object arg1, object arg2, object arg3, object arg4, Exception exception);

		public abstract void Log(int level, object arg1, object arg2, object arg3, object arg4, object arg5, Exception exception);

		public abstract void Log(int level, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6, Exception exception);

		public abstract void Log(int level, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6, object arg7, Exception exception);

		public abstract void Log(int level, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6, object arg7, object arg8, Exception exception);

		/// <summary>
		/// A string first argument binds here ahead of Log(int, object, object) because string is
		/// the more specific type, so Log(2, "a", b) is read as format "a" with one argument.
		/// </summary>
		public abstract void Log(int level, string format, object arg1);

		public abstract void Log(int level, string format, object arg1, object arg2);

		public abstract void Log(int level, string format, object arg1, object arg2, object arg3);

		/// <summary>
		/// Four arguments is the most that a format overload takes.
		/// </summary>
		public abstract void Log(int level, string format, object arg1, object arg2, object arg3, object arg4);
	}
}
