using Mobile.DOL.Common;

namespace Mobile.SAL.Common.DataTransferObjects.Request
{
    /// <summary>
    /// Empty Request
    /// </summary>
    public class EmptyRequest
    {
        /// <summary>
        /// Gets or sets the login.
        /// </summary>
        /// <value>
        /// The login.
        /// </value>
        public Login Login { get; set; }
    }
}
