/*
 * Runs the in-memory stub service on a loopback port picked at start and points the auditor client
 * at its first bound URL. The tests then check the client's queries, entity update and
 * Authorization pass-through against that service. A middleware added before start copies each
 * incoming Authorization header into a field, and the last test reads that field. xUnit creates a
 * new class instance for each test, so every test gets its own service, container and freshly
 * loaded data.
 */
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

using Profile.Auditor.WebApi.DTO.Commands.Requests;
using Profile.Core.ApiIntegration.Configuration;

using Xunit;

namespace Profile.Auditor.WebApi.Integration.Tests
{
	public class AuditorApiIntegrationTests : IAsyncLifetime
	{
		/// <summary>
		/// Port 0 lets the OS choose a free port, so the real address is only known from
		/// service.Urls after StartAsync. The expected values below depend on the stub's data file,
		/// which is the data setting or else audit-data.json.
		/// </summary>
		private readonly WebApplication service = Program.Create(["--urls=http://127.0.0.1:0"]);
		private ServiceProvider provider;
		private IAuditorApiIntegration client;
		private string authorization;

		public async Task InitializeAsync()
		{
			// This middleware must be added before StartAsync. An absent header converts to null
			// here.
			service.Use((context, next) =>
			{
				authorization = context.Request.Headers.Authorization;
				return next(context);
			});
			await service.StartAsync();
			// The registration is called twice, and the last test checks that this still yields
			// exactly one registered client.
			provider = new ServiceCollection().AddSingleton<IApiIntegrationConfiguration>(new ApiIntegrationConfiguration { ["AuditApi"] = service.Urls.First() })
				.AddHttpContextAccessor().AddAuditorApiIntegration().AddAuditorApiIntegration().BuildServiceProvider();
			client = provider.GetRequiredService<IAuditorApiIntegration>();
		}

		public Task DisposeAsync() => service.StopAsync();

		[Fact]
		public async Task Audits()
		{
			Assert.Equal(2, (await client.Audit_GetList(1, "ann")).Count);
			Assert.Single(await client.Audit_GetSearchList(1, "8", "INV"));
			Assert.Equal("Total", Assert.Single(await client.AuditDetail_GetList(1)).Field);
		}

		[Fact]
		public async Task DataLists()
		{
			Assert.Equal("Stock", (await client.Data_GetSystemList())[1].Name);
			Assert.Equal("bob", (await client.Data_GetUserNameList(1))[1].Username);
			Assert.Equal("INV-2", (await client.Data_GetEntityIdentifierList(1))[1].Identifier);
		}

		[Fact]
		public async Task Entities()
		{
			Assert.Equal("Customer", (await client.Entity_GetList(1))[1].Name);
			// The update changes the service's in-memory data, which the following Entity_Get
			// reads back.
			Assert.True((await client.Entity_Update(new UpdateEntityRequest { Id = 2, Name = "Client" })).Success);
			Assert.Equal("Client", (await client.Entity_Get(2)).Name);
			// For an unknown id the stub answers 404, which must surface as an
			// HttpRequestException.
			await Assert.ThrowsAsync<HttpRequestException>(() => client.Entity_Get(99));
		}

		[Fact]
		public async Task RegistersOneSharedClientThatPassesOnAuthorization()
		{
			Assert.Same(client, Assert.Single(provider.GetServices<IAuditorApiIntegration>()));
			// Giving the accessor a context with a bearer header simulates an incoming request, so
			// the outgoing call should carry the same header to the service.
			var context = new DefaultHttpContext();
			context.Request.Headers.Authorization = "Bearer token";
			provider.GetRequiredService<IHttpContextAccessor>().HttpContext = context;
			await client.Data_GetSystemList();
			Assert.Equal("Bearer token", authorization);
		}
	}
}
