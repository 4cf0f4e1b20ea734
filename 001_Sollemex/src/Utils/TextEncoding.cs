/*
 * Names seven text encoding choices, with the default encoding at zero.
 */
namespace Sollemex.Utils
{
	public enum TextEncoding
	{
		DefaultEncoding,
		ASCII,
		UTF7,
		UTF8,
		UTF32,
		Unicode,
		BigEndianUnicode
	}
}
