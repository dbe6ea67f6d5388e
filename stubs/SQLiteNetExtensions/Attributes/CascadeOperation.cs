// Stand-in for the SQLiteNetExtensions package (not served here): which operations a
// relationship passes on to its related rows.
using System;

namespace SQLiteNetExtensions.Attributes
{
    [Flags]
    public enum CascadeOperation
    {
        /// <summary>
        /// Recursive reads, writes and deletes follow the relationship.
        /// </summary>
        All = 1
    }
}
