/*
 * Two-valued switch; Off is zero, so a default value means off.
 */
namespace JallaRel.DbMonitor
{
	internal enum MonitorMode
	{
		Off = 0,
		On = 1,
	}
}
