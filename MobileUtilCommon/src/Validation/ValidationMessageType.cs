/*
 * Severity of a validation message: Error, Warning and Info, in that order.
 */
namespace Mobile.Util.Common.Validation
{
    public enum ValidationMessageType
    {
        Error,
        Warning,
        Info
    }
}
