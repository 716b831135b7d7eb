/*
 * Holds one alimony obligation record for XML serialization, with three derived types registered
 * so the serializer accepts them wherever this base type is declared. The objection state lives in
 * one choice element, ObjectionsNode, and NoObjections and Objections read and write it as two
 * views of the same value. Equality and hashing cover the serialized fields, including the
 * specified flag and the raw choice node.
 */
namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Common
{
    using CALRAZO.Protocols.Solnonix_3_0.Schema.Output;
    using System;
    using System.Xml.Serialization;

    [Serializable]
    [XmlInclude(typeof(UpdateAlimonyObligation))]
    [XmlInclude(typeof(AddAlimonyObligation))]
    [XmlInclude(typeof(ResponseAlimonyObligation))]
    public class AlimonyObligation
    {
        public string Title { get; set; }
        [XmlElement(DataType = "date")]
        public DateTime CallSent { get; set; }
        /// <summary>
        /// When false, XmlSerializer leaves out the CallSent element on write, so set it after
        /// assigning CallSent or the date is dropped.
        /// </summary>
        [XmlIgnore]
        public bool CallSentSpecified { get; set; }
        [XmlElement(DataType = "date")]
        public DateTime PaymentDate { get; set; }
        public Money Debt { get; set; }
        public Money Arrears { get; set; }
        public string Proceedings { get; set; }
        /// <summary>
        /// Holds a bool, written as a NoObjections element, or a string, written as Objections; the
        /// runtime type picks the element name.
        /// </summary>
        [XmlElement("NoObjections", typeof(bool))]
        [XmlElement("Objections", typeof(string))]
        public object ObjectionsNode { get; set; }
        [XmlIgnore]
        public bool NoObjections
        {
            // Any non-string value counts as no objections, including null, so an unset node reads
            // as true.
            get => !(ObjectionsNode is string);
            set
            {
                // False stores an empty string, so an empty Objections element is written and
                // Objections then reads as empty, not null.
                if (!value)
                {
                    ObjectionsNode = string.Empty;
                    return;
                }

                ObjectionsNode = true;
            }
        }
        [XmlIgnore]
        public string Objections
        {
            get
            {
                // Returns null when the node holds a bool or nothing, for example after
                // NoObjections is set to true.
                if (ObjectionsNode is string)
                {
                    return (string)ObjectionsNode;
                }

                return null;
            }
            // Setting null clears the node, which makes NoObjections read true.
            set => ObjectionsNode = value;
        }
        public string Note { get; set; }

        public static bool operator ==(AlimonyObligation left, AlimonyObligation right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(AlimonyObligation left, AlimonyObligation right)
        {
            return !Equals(left, right);
        }

        public bool Equals(AlimonyObligation other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Compares ObjectionsNode directly, so a node holding true and a null node differ even
            // though both read NoObjections as true.
            return Equals(other.Title, Title)
                   && other.CallSent.Equals(CallSent)
                   && other.CallSentSpecified.Equals(CallSentSpecified)
                   && other.PaymentDate.Equals(PaymentDate)
                   && Equals(other.Debt, Debt)
                   && Equals(other.Arrears, Arrears)
                   && Equals(other.Proceedings, Proceedings)
                   && Equals(other.ObjectionsNode, ObjectionsNode)
                   && Equals(other.Note, Note);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An instance of a derived type never equals a base instance through this overload,
            // even when all fields match.
            if (obj.GetType() != typeof(AlimonyObligation))
            {
                return false;
            }

            return Equals((AlimonyObligation)obj);
        }

        public override int GetHashCode()
        {
            // Folds the fields in the same order as Equals, using multiplier 397; unchecked lets
            // the product wrap instead of throwing.
            unchecked
            {
                var hashCode = Title != null ? Title.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ CallSent.GetHashCode();
                hashCode = (hashCode * 397) ^ CallSentSpecified.GetHashCode();
                hashCode = (hashCode * 397) ^ PaymentDate.GetHashCode();
                hashCode = (hashCode * 397) ^ (Debt != null ? Debt.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Arrears != null ? Arrears.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Proceedings != null ? Proceedings.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (ObjectionsNode != null ? ObjectionsNode.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Note != null ? Note.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
