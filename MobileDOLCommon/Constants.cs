// Namespace Mobile.DOL.Common.Constants: the home of the constants shared by the data objects.
// The service classes import it; none of its members is used yet.
namespace Mobile.DOL.Common.Constants
{
    /// <summary>
    /// Holds the constants shared by the data objects and the services.
    /// </summary>
    public static class CommonConstants
    {
    }
}
