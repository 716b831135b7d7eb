/*
 * An address held as four text lines, with helpers to list the lines, test emptiness and pull out
 * building and flat numbers.
 */
namespace CALRAZO.Protocols.Warren_1_0.Entity
{
    public interface IAddress
    {
        string Line1 { get; set; }
        string Line2 { get; set; }
        string Line3 { get; set; }
        string Line4 { get; set; }

        string[] ToLines();
        bool IsEmpty();

        string GetBuildingNumber();
        string GetFlatNumber();

    }
}
