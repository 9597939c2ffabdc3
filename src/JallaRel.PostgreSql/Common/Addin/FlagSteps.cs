/*
 * Unsigned constants spaced by 256: the first nine run from 256 to 2304, then the sequence jumps.
 */
namespace JallaRel.Common.Addin
{
	internal static class FlagSteps
	{
		public const uint Step1 = 256u;
		public const uint Step2 = 512u;
		public const uint Step3 = 768u;
		public const uint Step4 = 1024u;
		public const uint Step5 = 1280u;
		public const uint Step6 = 1536u;
		public const uint Step7 = 1792u;
		public const uint Step8 = 2048u;
		public const uint Step9 = 2304u;
		/// <summary>
		/// 4096 is 16 × 256, so multiples 10 through 15 are skipped.
		/// </summary>
		public const uint Step10 = 4096u;
		public const uint Step11 = 4352u;
	}
}
