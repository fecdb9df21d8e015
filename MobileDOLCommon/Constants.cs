/*
 * Namespace Mobile.DOL.Common.Constants, which the service classes import; it holds no constants.
 */
namespace Mobile.DOL.Common.Constants
{
    public static class CommonConstants
    {
    }
}
