/*
 * Paging and version values for a medication lookup; each one defaults to 0 when unset.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class LookupMedicationRequest
    {
        public int StartPage { get; set; }
        public int PageSize { get; set; }
        public int Version { get; set; }
    }
}
