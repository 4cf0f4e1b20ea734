/*
 * Enumerates four directions, Up through Right, numbered 0 to 3 by default.
 */
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;


namespace Sollemex.Utils 
{
    public enum Direction {
			Up,
			Down,
			Left,
			Right
	}
}
