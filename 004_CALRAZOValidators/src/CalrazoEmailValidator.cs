namespace CALRAZO.Validators
{
    public static class CalrazoEmailValidator
    {
        /// <summary>
        /// A local part of letters, digits and ._%+-, an "@", and a dotted domain ending in a name
        /// of two or more letters.
        /// </summary>
        public const string EmailPattern = @"^[a-zA-Z0-9._%+-]+@([a-zA-Z0-9-]+\.)+[a-zA-Z]{2,}$";
    }
}
