/*
 * Flags every order entity whose order matches another's on the unique-property hash code and the
 * search criteria.
 */
using System.Collections.Generic;
using System.Linq;
using CALRAZO.Protocols.Protocols;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Lorbetec_3_0.Entity.Validation
{
    public class DuplicatedOrderValidator<T> : IOverallValidator<T>
        where T : IOrderEntity<Order>
    {
        public IEnumerable<KeyValuePair<T, OverallValidationFailure>> Validate(IList<T> collection)
        {
            // Each group with more than one member reports all its members, the first included:
            // with three items of which two share a key, two ElementAlreadyExists errors come
            // back. The query is deferred and runs again on each enumeration.
            return collection.Select(x => new OrderEntityPackage<T> { Item = x, Order = x.GetOrderEntity() })
                .GroupBy(x =>
                new {
                    HashCode = x.Order.GetHashCodeForUniqueProperties(),
                    x.Order.GetOrderEntity().SearchCriteria
                }).Where(x => x.Count() > 1)
                .SelectMany(x => x).Select(x => new KeyValuePair<T, OverallValidationFailure>(x.Item,
                new OverallValidationFailure("ElementAlreadyExists", SeverityType.Error)));
        }
    }

    public class OrderEntityPackage<T> where T : IOrderEntity<Order>
    {
        public T Item { get; set; }

        public IOrderEntity<Order> Order { get; set; }
    }
}
