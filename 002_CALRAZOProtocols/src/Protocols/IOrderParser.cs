/*
 * Builds a T from one split line; covariant in T.
 */
namespace CALRAZO.Protocols.Protocols
{
    public interface IOrderParser<out T> where T : class
    {
        T Parse(string[] line, int actualLineNumber);
    }
}
