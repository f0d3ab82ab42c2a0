using System;

namespace Core
{
	/// <summary>
	/// The event data of ResultHandler. Nothing in this library raises that event, so it carries
	/// nothing of its own.
	/// </summary>
	internal class ResultEventArgs : EventArgs
	{
	}
}
