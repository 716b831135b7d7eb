/*
 * Generic collection contract that adds bulk insertion, union and intersection to ICollection.
 */
using System.Collections.Generic;

namespace CALRAZO.Entity.Collections
{
    public interface ISet<T> : ICollection<T>
    {
        void AddRange(IEnumerable<T> items);
        ISet<T> Union(ISet<T> set);
        ISet<T> Intersect(ISet<T> set);
    }
}
