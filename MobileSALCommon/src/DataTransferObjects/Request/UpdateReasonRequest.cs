/*
 * Sets new reason text on the inherited visit.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class UpdateReasonRequest : GenericVisitRequest
    {
        public string VisitReason { get; set; }
    }
}
