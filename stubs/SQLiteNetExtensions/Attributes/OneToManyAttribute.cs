// Stand-in for the SQLiteNetExtensions package (not served here): marks a list property that
// holds the rows of another table pointing at this one.
using SQLite;

namespace SQLiteNetExtensions.Attributes
{
    /// <summary>
    /// The list's rows point at their owner through their [ForeignKey] property naming the
    /// owner's type. Being an IgnoreAttribute keeps the list out of the owner's table.
    /// </summary>
    public class OneToManyAttribute : IgnoreAttribute
    {
        public CascadeOperation CascadeOperations { get; set; }
    }
}
