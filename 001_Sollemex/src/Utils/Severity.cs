namespace Sollemex.Utils
{
	/// <summary>
	/// Values rise with seriousness, None 0 up to Error 3, so levels can be compared numerically.
	/// </summary>
	public enum Severity{
		/// <summary>
		/// Severity level specifies the particular level so calling function can process/display/communicate this level with caller
		/// </summary>
		None=0,
		/// <summary>
		/// Severity level specifies the particular level so calling function can process/display/communicate this level with caller
		/// </summary>
		Info=1,
		/// <summary>
		/// Severity level specifies the particular level so calling function can process/display/communicate this level with caller
		/// </summary>
		Warning=2,
		/// <summary>
		/// Severity level specifies the particular level so calling function can process/display/communicate this level with caller
		/// </summary>
		Error=3
	}
}
