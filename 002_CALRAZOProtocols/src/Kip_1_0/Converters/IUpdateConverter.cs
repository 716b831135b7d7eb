/*
 * Adds updating an existing entity from a Kip object, returning the entity.
 */
namespace CALRAZO.Protocols.Kip_1_0.Converters
{
    public interface IUpdateConverter<TEntity, TKip> : IConverter<TEntity, TKip>
    {
        TEntity UpdateEntity(TEntity source, TKip kipObject);
    }
}
