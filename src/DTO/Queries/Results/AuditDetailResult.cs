/*
 * One changed field of an audit, with its old and new values as strings, linked to the audit by a
 * 64-bit AuditId.
 */
namespace Profile.Auditor.WebApi.DTO.Queries.Results
{
	public class AuditDetailResult
	{
		public ulong AuditId { get; set; }
		public string Field { get; set; }
		public string OldValue { get; set; }
		public string NewValue { get; set; }
	}
}
