namespace Sabar2.Utilities
{
    /// <summary>
    /// The handler takes only the event arguments, with no sender.
    /// </summary>
    public delegate void FileProgressChangedEventHandler(FileProgressChangedEventArgs e);

    public enum ProgressState
    {
        /// <summary>
        /// gozareshe 100, 70, 98: gozareshgiri
        /// </summary>
        BEGIN,
        /// <summary>
        /// gozareshe 100, 70, 98: ersale gozaresh be shabake
        /// </summary>
        TRANSFER,
        /// <summary>
        /// gozareshe 100, 70, 98: etmame shode.
        /// </summary>
        END,
        /// <summary>
        /// ERROR is the only state without a comment; it is listed after END.
        /// </summary>
        ERROR,
    }
}
