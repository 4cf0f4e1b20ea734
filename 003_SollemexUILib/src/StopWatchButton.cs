/*
 * Lists seven stopwatch button kinds: start, stop, clear, reset, add, subtract, edit.
 */
using System.Windows.Forms;

using Sollemex.Utils;
using Sollemex.UtilsBase;


namespace Sollemex.UILib
{
    public enum StopWatchButton
    {
        Start, Stop, Clear, Reset, Add, Subtract, Edit
    }
}
