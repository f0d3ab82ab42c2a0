/*
 * Two-state switch. Off is 0, so it is the default value.
 */
namespace Binary
{
	internal enum ToggleState
	{
		Off,
		On
	}
}
