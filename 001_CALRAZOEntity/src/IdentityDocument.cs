namespace CALRAZO.Entity
{
	/// <summary>
	/// No explicit values, so members number 0 to 3 in declaration order; reordering them changes
	/// stored data.
	/// </summary>
	public enum IdentityDocument
	{
        /// <summary>Dowód osobisty</summary>
		DO,
        /// <summary>Prawo jazdy</summary>
        KP,
        /// <summary>Paszport</summary>
        PT,
        /// <summary>Pozostałe</summary>
        PJ
	}
}
