/*
 * Declares a void callback that takes two strings followed by two integers.
 */
namespace VideoForYou
{
	public delegate void ThreadCallbackHandler
			(
				string S
				, string s
				, int I
				, int i
			);
}
