/*
 * Sets the inherited visit's state by integer id.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class UpdateStateRequest : GenericVisitRequest
    {
        public int StateId { get; set; }
    }
}
