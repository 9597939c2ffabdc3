/*
 * Five states, Idle through Failed, with explicit values 0 to 4.
 */
namespace JallaRel.Common.Design
{
	internal enum VisualStudioVersion
	{
		Idle = 0,
		Connecting = 1,
		Connected = 2,
		Disconnecting = 3,
		Failed = 4,
	}
}
