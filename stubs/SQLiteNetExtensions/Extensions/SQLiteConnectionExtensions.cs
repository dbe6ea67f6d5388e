// Stand-in for the SQLiteNetExtensions package (not served here): reads, writes and deletes
// rows together with their OneToMany and ManyToOne relationships, over sqlite-net.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using SQLite;

namespace SQLiteNetExtensions.Extensions
{
    public static class SQLiteConnectionExtensions
    {
        /// <summary>
        /// Inserts the row and then its children; recursive also writes the children's own
        /// relationships.
        /// </summary>
        public static void InsertWithChildren(this SQLiteConnection conn, object element, bool recursive)
        {
            conn.RunInTransaction(() => Write(conn, element, false, recursive));
        }

        /// <summary>
        /// Like InsertWithChildren, but rows that already have a key replace the stored ones.
        /// </summary>
        public static void InsertOrReplaceWithChildren(this SQLiteConnection conn, object element, bool recursive)
        {
            conn.RunInTransaction(() => Write(conn, element, true, recursive));
        }

        /// <summary>
        /// Every row of T that passes the filter (all when it is null), in storage order, with its
        /// relationships filled; recursive fills the related rows' relationships too.
        /// </summary>
        public static List<T> GetAllWithChildren<T>(this SQLiteConnection conn,
            Expression<Func<T, bool>> filter = null, bool recursive = false) where T : new()
        {
            var query = conn.Table<T>();
            if (filter != null)
                query = query.Where(filter);

            var rows = query.ToList();
            foreach (var row in rows)
                Read(conn, row, recursive);
            return rows;
        }

        /// <summary>
        /// Deletes the row; recursive first deletes, through the cascading relationships, its
        /// child rows and its related rows, and theirs.
        /// </summary>
        public static void Delete(this SQLiteConnection conn, object element, bool recursive)
        {
            conn.RunInTransaction(() => DeleteRow(conn, element, recursive));
        }

        static void Write(SQLiteConnection conn, object element, bool replace, bool recursive)
        {
            var relationships = Relationship.Of(element.GetType());

            // A related row is written first, so the owner can store its key.
            foreach (var r in relationships)
            {
                if (r.IsOneToMany)
                    continue;

                var related = r.Property.GetValue(element);
                if (related == null)
                {
                    r.ForeignKey.SetValue(element, DefaultOf(r.ForeignKey.PropertyType));
                    continue;
                }
                WriteRelated(conn, related, replace, recursive && r.Cascades);
                r.ForeignKey.SetValue(element, KeyOf(conn, related));
            }

            WriteRow(conn, element, replace);
            var key = KeyOf(conn, element);

            foreach (var r in relationships)
            {
                if (!r.IsOneToMany)
                    continue;

                // A list that was never loaded (null) leaves the stored children as they are.
                var children = (IEnumerable)r.Property.GetValue(element);
                if (children == null)
                    continue;

                var written = new List<object>();
                foreach (var child in children)
                {
                    r.ForeignKey.SetValue(child, key);
                    WriteRelated(conn, child, replace, recursive && r.Cascades);
                    written.Add(KeyOf(conn, child));
                }

                // Stored children that are no longer in the list were taken out of it, so their
                // rows go too.
                foreach (var stored in ChildRows(conn, r, key))
                {
                    if (!written.Contains(KeyOf(conn, stored)))
                        DeleteRow(conn, stored, recursive && r.Cascades);
                }
            }
        }

        static void WriteRelated(SQLiteConnection conn, object element, bool replace, bool withRelationships)
        {
            if (withRelationships)
                Write(conn, element, replace, true);
            else
                WriteRow(conn, element, replace);
        }

        static void WriteRow(SQLiteConnection conn, object element, bool replace)
        {
            var pk = conn.GetMapping(element.GetType()).PK;

            // An auto-increment key still at 0 marks a new row; Insert lets SQLite choose the key
            // and stores it back into the object.
            if (pk != null && pk.IsAutoInc && Convert.ToInt64(pk.GetValue(element)) == 0)
                conn.Insert(element);
            else if (replace)
                conn.InsertOrReplace(element);
            else
                conn.Insert(element);
        }

        static void Read(SQLiteConnection conn, object element, bool recursive)
        {
            foreach (var r in Relationship.Of(element.GetType()))
            {
                if (r.IsOneToMany)
                {
                    var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(r.RelatedType));
                    foreach (var child in ChildRows(conn, r, KeyOf(conn, element)))
                    {
                        if (recursive && r.Cascades)
                            Read(conn, child, true);
                        list.Add(child);
                    }
                    r.Property.SetValue(element, list);
                }
                else
                {
                    var related = conn.Find(r.ForeignKey.GetValue(element), conn.GetMapping(r.RelatedType));
                    if (related != null && recursive && r.Cascades)
                        Read(conn, related, true);
                    r.Property.SetValue(element, related);
                }
            }
        }

        static void DeleteRow(SQLiteConnection conn, object element, bool recursive)
        {
            if (recursive)
            {
                foreach (var r in Relationship.Of(element.GetType()))
                {
                    if (!r.Cascades)
                        continue;

                    if (r.IsOneToMany)
                    {
                        foreach (var child in ChildRows(conn, r, KeyOf(conn, element)))
                            DeleteRow(conn, child, true);
                    }
                    else
                    {
                        var related = conn.Find(r.ForeignKey.GetValue(element), conn.GetMapping(r.RelatedType));
                        if (related != null)
                            DeleteRow(conn, related, true);
                    }
                }
            }
            conn.Delete(element);
        }

        /// <summary>
        /// The stored rows of the relationship's child table whose foreign key is key, in storage
        /// order.
        /// </summary>
        static List<object> ChildRows(SQLiteConnection conn, Relationship r, object key)
        {
            var mapping = conn.GetMapping(r.RelatedType);
            var column = mapping.FindColumnWithPropertyName(r.ForeignKey.Name);
            var sql = $"select * from \"{mapping.TableName}\" where \"{column.Name}\" = ? order by rowid";
            return conn.Query(mapping, sql, key);
        }

        static object KeyOf(SQLiteConnection conn, object element)
        {
            var pk = conn.GetMapping(element.GetType()).PK;
            if (pk == null)
                throw new InvalidOperationException($"{element.GetType().Name} has no primary key.");
            return pk.GetValue(element);
        }

        static object DefaultOf(Type type)
        {
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }
    }
}
