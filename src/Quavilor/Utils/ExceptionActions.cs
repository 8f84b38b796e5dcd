/*
 * Defines four named choices, Throw, CancelAll, Ignore and Retry, numbered zero to three.
 */
namespace Quavilor.Utils
{
	public enum ExceptionActions
	{
		Throw = 0,
		CancelAll = 1, 
		Ignore = 2
			,Retry = 3
	}
}
