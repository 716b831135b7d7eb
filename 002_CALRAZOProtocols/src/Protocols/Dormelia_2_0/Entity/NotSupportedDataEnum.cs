/*
 * Kinds of unsupported data; None is zero, hence the default value.
 */
namespace CALRAZO.Protocols.Protocols.Dormelia_2_0.Entity
{
    public enum NotSupportedDataEnum
    {
        None,
        CorrespondenceAddress,
        Person,
        NotTaxIdNonConsumerDocumentType,
        NotPeselConsumerDocumentType,
        NoUserId
    }
}
