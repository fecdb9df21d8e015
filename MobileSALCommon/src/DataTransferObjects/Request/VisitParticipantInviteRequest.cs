/*
 * Invites a named participant by email to a visit, with the provider's id and flags for sending
 * now and for an external provider.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class VisitParticipantInviteRequest
    {
        public string ProviderIdEncrypted { get; set; }

        public string ParticipantEmail { get; set; }

        public string ParticipantName { get; set; }

        public string VisitIdEncrypted { get; set; }

        public bool SendInvitationNow { get; set; }

        public bool IsExternalProvider { get; set; }
    }
}
