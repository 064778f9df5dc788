using System.Collections;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Reflection;

namespace AlroVex.SI.Data
{
    /// <summary>
    /// Forces the deferred child sets of an entity to load, and those of their children in turn,
    /// so that a later serialisation writes the whole tree. Only child associations are followed
    /// (not the foreign key side), so the walk ends at the leaves.
    /// </summary>
    public static class EntityLoaderExtension
    {
        public static void LoadAll(this object entity)
        {
            if (entity == null) return;

            foreach (PropertyInfo property in entity.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                AssociationAttribute association = property.GetCustomAttributes(typeof(AssociationAttribute), true).OfType<AssociationAttribute>().FirstOrDefault();
                if (association == null || association.IsForeignKey) continue;

                // Enumerating an EntitySet loads it from the context it came from, if any.
                (property.GetValue(entity, null) as IEnumerable).LoadAll();
            }
        }

        public static void LoadAll(this IEnumerable entities)
        {
            if (entities == null) return;

            foreach (object entity in entities.Cast<object>().ToList())
                entity.LoadAll();
        }
    }
}
