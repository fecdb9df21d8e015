/*
 * Wraps a single app name for a version request.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Request {
    public class AppVersionRequest {
        public string AppName { get; set; }
    }
}
