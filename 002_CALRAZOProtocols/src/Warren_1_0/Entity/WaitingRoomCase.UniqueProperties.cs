namespace CALRAZO.Protocols.Warren_1_0.Entity
{
  public partial class WaitingRoomCase
  {
    /// <summary>
    /// No property of a case must be unique, so this is the object's own hash.
    /// </summary>
    public int GetHashCodeForUniqueProperties() => GetHashCode();
  }
}
