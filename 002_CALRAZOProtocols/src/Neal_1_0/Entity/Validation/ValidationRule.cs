/*
 * Three operation kinds, Add, Update and Remove, with values 0, 1 and 2.
 */
namespace CALRAZO.Protocols.Neal_1_0.Entity.Validation
{
    public enum ValidationRule
    {
        Add,
        Update,
        Remove
    }
}
