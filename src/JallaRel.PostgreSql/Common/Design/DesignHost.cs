/*
 * Three host kinds with explicit values 0 to 2; zero means Text.
 */
namespace JallaRel.Common.Design
{
	internal enum DesignHost
	{
		Text = 0,
		Binary = 1,
		Grid = 2,
	}
}
