/*
 * Pairs boolean names with integers: True is 1, False is 0.
 */
namespace Sollemex.UtilsBase
{
	public enum BoolInt{
		True = 1,
		False = 0
	}
}
