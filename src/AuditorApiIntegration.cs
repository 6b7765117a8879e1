/*
 * Wraps the v3 routes of the audit, audit detail, data and entity areas as typed async calls. Each
 * method builds a relative route from its arguments and passes it to the inherited
 * CreateRequestUri. It then awaits the inherited GetAsync, or PostAsync for the single update,
 * with the result type the method exposes. The class keeps no state of its own beyond what the
 * base class receives at construction.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Http;

using Profile.Auditor.WebApi.DTO.Commands.Requests;
using Profile.Auditor.WebApi.DTO.Queries.Results;
using Profile.Core.ApiIntegration;
using Profile.Core.ApiIntegration.Configuration;
using Profile.Core.Domain.Commands;

namespace Profile.Auditor.WebApi.Integration
{
	public class AuditorApiIntegration : ApiIntegration, IAuditorApiIntegration
	{
		/// <summary>
		/// Passes the fixed name "AuditApi" and the configuration to the base class; this
		/// constructor takes no IHttpContextAccessor.
		/// </summary>
		public AuditorApiIntegration(IApiIntegrationConfiguration configuration)
			: base("AuditApi", configuration)
		{
		}

		/// <summary>
		/// Also hands the base class an IHttpContextAccessor; when the container can resolve one,
		/// it chooses this longer constructor over the first.
		/// </summary>
		public AuditorApiIntegration(IApiIntegrationConfiguration configuration, IHttpContextAccessor httpContextAccessor)
			: base("AuditApi", configuration, httpContextAccessor)
		{
		}

		/// <summary>
		/// Arguments go straight into path segments, so systemId 3 and filters "x" give
		/// Audit/v3/GetList/3/x; rows come back untyped as objects.
		/// </summary>
		public async Task<List<object>> Audit_GetList(ushort systemId, string filters)
		{
			var uri = CreateRequestUri($"Audit/v3/GetList/{systemId}/{filters}");

			return await GetAsync<List<object>>(uri);
		}

		public async Task<List<object>> Audit_GetSearchList(ushort systemId, string ownerId, string filters)
		{
			var uri = CreateRequestUri($"Audit/v3/GetSearchList/{systemId}/{ownerId}/{filters}");

			return await GetAsync<List<object>>(uri);
		}

		public async Task<List<AuditDetailResult>> AuditDetail_GetList(ulong auditId)
		{
			var uri = CreateRequestUri($"AuditDetail/v3/GetList/{auditId}");

			return await GetAsync<List<AuditDetailResult>>(uri);
		}

		public async Task<List<SystemResult>> Data_GetSystemList()
		{
			var uri = CreateRequestUri($"Data/v3/GetSystemList");

			return await GetAsync<List<SystemResult>>(uri);
		}

		public async Task<List<UsernameResult>> Data_GetUserNameList(ushort systemId)
		{
			var uri = CreateRequestUri($"Data/v3/GetUserNameList/{systemId}");

			return await GetAsync<List<UsernameResult>>(uri);
		}

		public async Task<List<EntityIdentifierResult>> Data_GetEntityIdentifierList(ushort entityId)
		{
			var uri = CreateRequestUri($"Data/v3/GetEntityIdentifierList/{entityId}");

			return await GetAsync<List<EntityIdentifierResult>>(uri);
		}

		public async Task<List<EntityResult>> Entity_GetList(ushort systemId)
		{
			var uri = CreateRequestUri($"Entity/v3/GetList/{systemId}");

			return await GetAsync<List<EntityResult>>(uri);
		}

		public async Task<EntityResult> Entity_Get(ushort id)
		{
			var uri = CreateRequestUri($"Entity/v3/Get/{id}");

			return await GetAsync<EntityResult>(uri);
		}

		/// <summary>
		/// Posts the request object to Entity/v3/Update and returns the command result rather than
		/// an updated entity.
		/// </summary>
		public async Task<ICommandResult> Entity_Update(UpdateEntityRequest dto)
		{
			var uri = CreateRequestUri($"Entity/v3/Update");

			return await PostAsync<UpdateEntityRequest>(uri, dto);
		}

	}
}
