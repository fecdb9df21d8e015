/*
 * Holds authorize and token URL strings, extending ServiceResponse through a namespace-qualified
 * base name.
 */
namespace Mobile.SAL.Common.DataTransferObjects.Response
{
	public class IdpDiscoveryServiceConfigurationResponse : DOL.Common.ServiceResponse
	{
		public string AuthorizeUrl { get; set; }
		public string TokenUrl { get; set; }
	}
}
