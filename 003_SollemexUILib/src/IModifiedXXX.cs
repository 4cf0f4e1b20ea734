/*
 * Exposes a readable and settable flag recording whether something was modified.
 */
using System.Windows.Forms;

namespace Sollemex.UILib
{
	public interface IModifiedXXX
	{
		bool HasBeenModified { get; set; }
	}
}
