/*
 * Builds a service container whose AuditApi base address is the first command-line argument and
 * resolves the auditor client from it. It then prints each system's name followed by a
 * comma-separated list of that system's entity names, making one entity request per system.
 */
#:project ../src/Profile.Auditor.WebApi.Integration.csproj
#:property PublishAot=false
using Microsoft.Extensions.DependencyInjection;

using Profile.Auditor.WebApi.Integration;
using Profile.Core.ApiIntegration.Configuration;

var client = new ServiceCollection().AddSingleton<IApiIntegrationConfiguration>(new ApiIntegrationConfiguration { ["AuditApi"] = args[0] })
	.AddAuditorApiIntegration().BuildServiceProvider().GetRequiredService<IAuditorApiIntegration>();
foreach (var system in await client.Data_GetSystemList())
{
	Console.WriteLine($"{system.Name}: {string.Join(", ", (await client.Entity_GetList(system.Id)).Select(entity => entity.Name))}");
}
