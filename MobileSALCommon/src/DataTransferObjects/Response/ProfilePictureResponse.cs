/*
 * Returns a file name and a path as two separate strings on ServiceResponse.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class ProfilePictureResponse : ServiceResponse
    {
        public string FileName { get; set; }
        public string Path { get; set; }
    }
}
