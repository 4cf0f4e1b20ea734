/*
 * Three file location kinds: local machine 0, network 1, IP 2.
 */
namespace Sollemex.UtilsBase
	{
	public enum FileSpecType{
		LocalMachine=0,
		Network=1,
		IP=2
	}
}
