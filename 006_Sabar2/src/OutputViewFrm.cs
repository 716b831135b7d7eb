using Sabar2.DataComponents;

namespace Sabar2
{
    /// <summary>
    /// The tables of a result document.
    /// </summary>
    public class OutputViewFrm : InputViewFrm
    {
        public OutputViewFrm(Output output)
            : base(output)
        {
            Text = "Przeglądanie wyników";
        }
    }
}
