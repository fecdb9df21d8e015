/*
 * Adds a single lowercase-named qrCode string to ServiceResponse, null until set.
 */
using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Response
{
    public class TytoPairingResponse : ServiceResponse
    {
        public string qrCode { get; set; }
    }
}
