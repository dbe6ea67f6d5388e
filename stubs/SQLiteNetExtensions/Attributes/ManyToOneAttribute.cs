// Stand-in for the SQLiteNetExtensions package (not served here): marks a property that holds
// the row of another table this one points at.
using SQLite;

namespace SQLiteNetExtensions.Attributes
{
    /// <summary>
    /// The owner points at the related row through its [ForeignKey] property naming the related
    /// type. Being an IgnoreAttribute keeps the object out of the owner's table.
    /// </summary>
    public class ManyToOneAttribute : IgnoreAttribute
    {
        public CascadeOperation CascadeOperations { get; set; }
    }
}
