/*
 * Carries every visit participant as one list, the same list type ValidateParticipantTokenResponse
 * uses.
 */
using Mobile.DOL.Common;
using System.Collections.Generic;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class VisitParticipantsGetResponse : ServiceResponse
    {
        public List<VisitParticipant> AllParticipants { get; set; }
    }
}
