/*
 * Three sound play modes: once, looping or repeating, valued 0 to 2.
 */
using System.Windows.Forms;

namespace Sollemex.Utils
{
	public enum SoundPlayMode {
		PlayOnce,
		Loop,
		Repeat
	}
}
