/*
 * Base class for typed HTTP clients. The constructor looks up a base address by name in the
 * configuration. Derived classes build URIs relative to that address and call the JSON GET and
 * POST helpers. Both helpers go through one send step, which forwards the current request's
 * Authorization header when there is one. That step throws on a non-success status before any body
 * is read.
 */
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Http;

using Profile.Core.ApiIntegration.Configuration;
using Profile.Core.Domain.Commands;

namespace Profile.Core.ApiIntegration
{
	public abstract class ApiIntegration(string name, IApiIntegrationConfiguration configuration, IHttpContextAccessor httpContextAccessor = null)
	{
		/// <summary>
		/// new Uri throws here if the configured value is null or not an absolute URI, so a bad
		/// setting fails when the client is constructed.
		/// </summary>
		private readonly HttpClient client = new() { BaseAddress = new Uri(configuration[name]) };

		protected Uri CreateRequestUri(string path)
		{
			return new Uri(client.BaseAddress, path);
		}

		protected async Task<T> GetAsync<T>(Uri uri)
		{
			return await (await SendAsync(new HttpRequestMessage(HttpMethod.Get, uri))).ReadFromJsonAsync<T>();
		}

		protected async Task<ICommandResult> PostAsync<T>(Uri uri, T dto)
		{
			// Whatever T is, the response body is always read as a CommandResult.
			return await (await SendAsync(new HttpRequestMessage(HttpMethod.Post, uri) { Content = JsonContent.Create(dto) })).ReadFromJsonAsync<CommandResult>();
		}

		private async Task<HttpContent> SendAsync(HttpRequestMessage request)
		{
			// If there is no accessor, no current context or an empty header, the request goes out
			// without Authorization.
			if (httpContextAccessor?.HttpContext?.Request.Headers.Authorization is { Count: > 0 } authorization)
			{
				request.Headers.TryAddWithoutValidation("Authorization", (string)authorization);
			}

			return (await client.SendAsync(request)).EnsureSuccessStatusCode().Content;
		}
	}
}
