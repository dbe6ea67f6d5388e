// Stand-in for the SQLiteNetExtensions package (not served here): the OneToMany and ManyToOne
// properties of a model type, found from their attributes.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SQLiteNetExtensions.Attributes;

namespace SQLiteNetExtensions.Extensions
{
    class Relationship
    {
        static readonly ConcurrentDictionary<Type, Relationship[]> cache = new ConcurrentDictionary<Type, Relationship[]>();

        /// <summary>
        /// The list of child rows (OneToMany) or the related row (ManyToOne).
        /// </summary>
        public PropertyInfo Property { get; private set; }

        public bool IsOneToMany { get; private set; }

        /// <summary>
        /// The type of the child rows (OneToMany) or of the related row (ManyToOne).
        /// </summary>
        public Type RelatedType { get; private set; }

        /// <summary>
        /// The child's key to its owner (OneToMany) or the owner's key to the related row
        /// (ManyToOne).
        /// </summary>
        public PropertyInfo ForeignKey { get; private set; }

        /// <summary>
        /// Whether recursive reads, writes and deletes go on through this relationship.
        /// </summary>
        public bool Cascades { get; private set; }

        public static Relationship[] Of(Type type)
        {
            return cache.GetOrAdd(type, Find);
        }

        static Relationship[] Find(Type type)
        {
            var found = new List<Relationship>();
            foreach (var property in type.GetProperties())
            {
                var oneToMany = property.GetCustomAttribute<OneToManyAttribute>();
                if (oneToMany != null)
                {
                    var childType = property.PropertyType.GetGenericArguments().Single();
                    found.Add(new Relationship
                    {
                        Property = property,
                        IsOneToMany = true,
                        RelatedType = childType,
                        ForeignKey = ForeignKeyOf(childType, type),
                        Cascades = oneToMany.CascadeOperations.HasFlag(CascadeOperation.All)
                    });
                }

                var manyToOne = property.GetCustomAttribute<ManyToOneAttribute>();
                if (manyToOne != null)
                {
                    found.Add(new Relationship
                    {
                        Property = property,
                        IsOneToMany = false,
                        RelatedType = property.PropertyType,
                        ForeignKey = ForeignKeyOf(type, property.PropertyType),
                        Cascades = manyToOne.CascadeOperations.HasFlag(CascadeOperation.All)
                    });
                }
            }
            return found.ToArray();
        }

        /// <summary>
        /// The property of owner whose [ForeignKey] names target.
        /// </summary>
        static PropertyInfo ForeignKeyOf(Type owner, Type target)
        {
            var key = owner.GetProperties()
                .FirstOrDefault(p => p.GetCustomAttribute<ForeignKeyAttribute>()?.ForeignType == target);
            if (key == null)
                throw new InvalidOperationException(
                    $"{owner.Name} has no property marked [ForeignKey(typeof({target.Name}))].");
            return key;
        }
    }
}
