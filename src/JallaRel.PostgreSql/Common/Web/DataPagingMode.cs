/*
 * Names three paging choices, Disabled, Auto and Manual, with no behaviour of their own.
 */
namespace JallaRel.Common.Web
{
	public enum DataPagingMode
	{
		Disabled,
		Auto,
		Manual
	}
}
