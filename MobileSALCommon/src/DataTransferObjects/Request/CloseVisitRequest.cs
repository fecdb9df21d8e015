/*
 * Extends GenericVisitRequest with a disposition type, plus an encrypted cancel reason id or a
 * free-text other reason.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class CloseVisitRequest: GenericVisitRequest
    {
        public string DispositionType { get; set; }

        public string VisitCancelReasonIdEncrypted { get; set; }

        public string VisitCancelReasonOther { get; set; }
    }
}
