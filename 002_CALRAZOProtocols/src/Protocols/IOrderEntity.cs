/*
 * Order row contract: entity, line number, property-expression-to-column map, and a hash of unique
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace CALRAZO.Protocols.Protocols
{
    public interface IOrderEntity<T>
    {
        T GetOrderEntity();

        int GetNumberLine();

        Dictionary<Expression<Func<T, object>>, int> CreateColumnToPropertyMap();

        int GetHashCodeForUniqueProperties();
    }
}
