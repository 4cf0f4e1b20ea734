/*
 * Five edition levels, Limited through Ultimate, with default values 0 to 4.
 */
namespace Sollemex.Utils
{
    public enum Edition{
        Limited,
        Basic,
        Pro,
        Power,
        Ultimate
    }
}
