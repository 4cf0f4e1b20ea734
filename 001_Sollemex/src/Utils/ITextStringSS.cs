/*
 * Contract for any object exposing a readable and writable Text string.
 */
namespace Sollemex.Utils
{
    public interface ITextStringSS
    {
            string Text { get; set; }
    }
}
