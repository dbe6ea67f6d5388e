// Stand-in for the SQLiteNetExtensions package (not served here): marks the column that holds
// the primary key of a row of another table.
using System;

namespace SQLiteNetExtensions.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ForeignKeyAttribute : Attribute
    {
        public ForeignKeyAttribute(Type foreignType)
        {
            ForeignType = foreignType;
        }

        /// <summary>
        /// The type whose table the key points into.
        /// </summary>
        internal Type ForeignType { get; }
    }
}
