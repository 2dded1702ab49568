/*
 * Holds an empty Initialize method that each DosDevice construction calls, so that call has no
 * effect.
 */
namespace Startup
{
	class StartupInitializer
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public StartupInitializer() : base()
		{
		}
	}
}
