/*
 * Carries the full participant list, one VisitParticipant singled out as Participant, and a video
 * provider, all on ServiceResponse.
 */
using Mobile.DOL.Common;
using System.Collections.Generic;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class ValidateParticipantTokenResponse : ServiceResponse
    {
        public List<VisitParticipant> AllParticipants { get; set; }
        public VisitParticipant Participant { get; set; }
        public VideoProvider VideoProvider { get; set; }
    }
}
