/*
 * Registers AuditorApiIntegration as the one shared IAuditorApiIntegration; TryAddSingleton keeps
 * any earlier registration of the interface, and the collection is returned for chaining.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Profile.Auditor.WebApi.Integration
{
	public static class ServiceExtension
	{
		public static IServiceCollection AddAuditorApiIntegration(this IServiceCollection services)
		{
			services.TryAddSingleton<IAuditorApiIntegration, AuditorApiIntegration>();

			return services;
		}
	}
}
