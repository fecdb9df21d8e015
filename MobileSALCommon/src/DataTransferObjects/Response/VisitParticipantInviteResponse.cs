/*
 * Returns one VisitParticipant object, null until set, on ServiceResponse.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class VisitParticipantInviteResponse : ServiceResponse
    {
        public VisitParticipant Participant { get; set; }
    }
}
