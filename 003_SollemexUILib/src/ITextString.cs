/*
 * Requires implementers to expose a readable and writable Text string.
 */
using System;

namespace Sollemex.UILib
{
	public interface ITextString
	{
		String Text
		{
			get;
			set;
		}
	}
}
