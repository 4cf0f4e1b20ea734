/*
 * Contract for objects that carry an integer Id2, a Text and a Name. The static Identify helpers
 * cast any typed list to IIdentify so they can search, count or rename its items through these
 * members.
 */
using Sollemex.UtilsBase;

namespace Sollemex.Utils
{
    //--------------------------------------------------------------------------
    //--------------------------------------------------------------------------
    //--------------------------------------------------------------------------
    //--------------------------------------------------------------------------
    public interface IIdentify
    {
        /// <summary>
        /// Identify compares Id2 by value for lookups and match counts, and when drawing fresh ids
        /// until none in the list matches.
        /// </summary>
        int Id2{ get; set; }
        string Text { get; set; }
        string Name{ get; set; }
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
        //--------------------------------------------------------------------------
    } // end of interface
} // end of namespace
