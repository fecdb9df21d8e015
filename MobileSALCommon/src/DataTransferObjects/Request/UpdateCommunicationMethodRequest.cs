/*
 * Sets the inherited visit's communication method and audio method, both as strings.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class UpdateCommunicationMethodRequest : GenericVisitRequest
    {
        public string CommunicationMethod { get; set; }

        public string AudioMethod { get; set; }
    }
}
