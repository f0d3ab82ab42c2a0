/*
 * A logger that discards everything: every Log overload has an empty body and IsEnabled answers
 * false for each level, so it can stand wherever a LoggerBase is expected without producing
 * output.
 */
#region

using Binary;
using System;

#endregion

namespace Streams
{
    /// <summary>
    /// Holds no state, so one instance can be shared by any number of callers.
    /// </summary>
    internal class NullLogger : LoggerBase
    {
        // do nothing
        public override void Log(string message)
        {
        }

        /// <summary>
        /// The level and arguments are ignored; the arguments are never turned into strings, so
        /// their ToString methods do not run here.
        /// </summary>
        public override void Log(int level, object arg1)
        {
        }

        public override bool IsEnabled(int level)
        {
            // Returning false for every level lets callers that test IsEnabled first skip building
            // log arguments.
            return false;
        }

        public override void Log(int level, object arg1, object arg2)
        {
        }

        public override void Log(int level, object arg1, object arg2, object arg3)
        {
        }

        public override void Log(int level, object arg1, object arg2, object arg3, object arg4)
        {
        }

        public override void Log(int level, object arg1, object arg2, object arg3, object arg4, object arg5)
        {
        }

        public override void Log(int level, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6)
        {
        }

        public override void Log(int level, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6, object arg7)
        {
        }

        public override void Log(int level, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6, object arg7, object arg8)
        {
        }
        // throwables
        public override void Log(int level, object arg1, Exception exception)
        {
        }

        /// <summary>
        /// The exception is dropped along with the other arguments, so nothing about it is
        /// recorded.
        /// </summary>
        public override void Log(int level, object arg1, object arg2, Exception exception)
        {
        }

        public override void Log(int level, object arg1, object arg2, object arg3, Exception exception)
        {
        }

        public override void Log(int level, object arg1, object arg2, object arg3, object arg4, Exception exception)
        {
        }

        public override void Log(int level, object arg1, object arg2, object arg3, object arg4, object arg5, Exception exception)
        {
        }

        public override void Log(int level, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6, Exception exception)
        {
        }

        public override void Log(int level, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6, object arg7, Exception exception)
        {
        }

        public override void Log(int level, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6, object arg7, object arg8, Exception exception)
        {
        }

        /// <summary>
        /// The format string is never applied, so a format that does not match its arguments raises
        /// no error here.
        /// </summary>
        public override void Log(int level, string format, object arg1)
        {
        }

        public override void Log(int level, string format, object arg1, object arg2)
        {
        }

        public override void Log(int level, string format, object arg1, object arg2, object arg3)
        {
        }

        public override void Log(int level, string format, object arg1, object arg2, object arg3, object arg4)
        {
        }
    }
}
