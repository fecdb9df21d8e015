/*
 * Assigns a provider, by encrypted id, to the inherited visit.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class UpdateProviderRequest : GenericVisitRequest
    {
        public string ProviderIdEncrypted { get; set; }
    }
}
