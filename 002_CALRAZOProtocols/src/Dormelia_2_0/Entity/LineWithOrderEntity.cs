/*
 * Holds one line's fields as a string array, together with its line number and an OrderEntity.
 */
using CALRAZO.Protocols.Protocols.Dormelia_2_0.Entity;

namespace CALRAZO.Protocols.Dormelia_2_0.Entity
{
    public class LineWithOrderEntity
    {
        #region Public Properties

        public OrderEntity OrderEntity { get; set; }

        public int LineNumber { get; set; }

        public string[] Line { get; set; }

        #endregion

    }
}
