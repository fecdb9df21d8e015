/*
 * Base class for requests aimed at one visit, which is named by its encrypted id.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class GenericVisitRequest
    {
        public string PatientVisitIdEncrypted { get; set; }
    }
}
