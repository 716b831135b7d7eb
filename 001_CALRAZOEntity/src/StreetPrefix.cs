namespace CALRAZO.Entity
{
    /// <summary>
    /// Street designation kinds; zero is unset and the others are distinct powers of two.
    /// </summary>
    public enum StreetPrefix
    {
        NotSet = 0,
        Street = 1,
        Square = 2,
        Avenue = 4,
        HousingEstate = 8
    }
}
