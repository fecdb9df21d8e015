/*
 * One visit image: a numeric id, the image content as a string and the creation date as a string.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    public class VisitImageRequestObject
    {
        public long ImageId { get; set; }
        public string Image { get; set; }
        public string CreatedDate { get; set; }
    }
}
