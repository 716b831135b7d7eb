/*
 * Two-way mapping between an entity type and its Kip object form.
 */
namespace CALRAZO.Protocols.Kip_1_0.Converters
{
    public interface IConverter<TEntity, TKip>
    {
        TEntity ToEntity(TKip kipObject);
        TKip FromEntity(TEntity entityObject);
    }
}
