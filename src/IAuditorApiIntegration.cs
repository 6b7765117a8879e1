/*
 * Declares the contract for the audit service client, with one async method per v3 route, each
 * returning a typed list, a single entity or a command result. ServiceExtension maps it to
 * AuditorApiIntegration, so consumers can depend on this interface instead of the concrete class.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Profile.Auditor.WebApi.DTO.Commands.Requests;
using Profile.Auditor.WebApi.DTO.Queries.Results;
using Profile.Core.Domain.Commands;

namespace Profile.Auditor.WebApi.Integration
{
	public interface IAuditorApiIntegration
	{
		Task<List<object>> Audit_GetList(ushort systemId, string filters);
		Task<List<object>> Audit_GetSearchList(ushort systemId, string ownerId, string filters);
		Task<List<AuditDetailResult>> AuditDetail_GetList(ulong auditId);
		Task<List<SystemResult>> Data_GetSystemList();
		Task<List<UsernameResult>> Data_GetUserNameList(ushort systemId);
		Task<List<EntityIdentifierResult>> Data_GetEntityIdentifierList(ushort entityId);
		Task<List<EntityResult>> Entity_GetList(ushort systemId);
		Task<EntityResult> Entity_Get(ushort id);
		Task<ICommandResult> Entity_Update(UpdateEntityRequest dto);
	}
}
