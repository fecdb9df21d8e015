/*
 * Wraps a single RegistrationStart object onto ServiceResponse, null until set.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class RegistrationStartResponse : ServiceResponse
    {
        public RegistrationStart RegistrationStart { get; set; }
    }
}
