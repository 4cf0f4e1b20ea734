namespace Sollemex.Utils
{
	/// <summary>
	/// Values rise with detail from 0 to 4, so a caller can decide what to report by comparing
	/// numbers against the chosen verbosity.
	/// </summary>
	public enum MsgVerbosity
	{
		/// <summary>
		/// If the verbosity for a message is set to quiet, the message will not be reported if verbosity is set below Diagnostic
		/// </summary>
		Quiet=0,			// only important msgs will be sent if verbosity set to Quiet
		/// <summary>
		/// If the verbosity for a message is set to Minimal, the message will not be reported if verbosity is set below Detailed
		/// </summary>
		Minimal=1,
		/// <summary>
		/// If the verbosity for a message is set to Normal, the message will not be reported if verbosity is set below detailed
		/// </summary>
		Normal=2,
		/// <summary>
		/// If the verbosity for a message is set to Detailed, the message has all the detail we'll allow in normal operation. The message will not be reported if verbosity is set below detailed
		/// </summary>
		Detailed=3,
		
		/// <summary>
		/// If the verbosity for a message is set to Diagnostic, you better turn it on or you won't be able to use the program or anticipate its problems
		/// </summary>
		Diagnostic=4		// show all the msgs possible
	}
}
