/*
 * A read-only lookup from an integration name to the base address string that ApiIntegration turns
 * into its HttpClient base URI.
 */
namespace Profile.Core.ApiIntegration.Configuration
{
	public interface IApiIntegrationConfiguration
	{
		string this[string name] { get; }
	}
}
