/*
 * Holds one entity identifier string, as returned in a list of identifiers.
 */
namespace Profile.Auditor.WebApi.DTO.Queries.Results
{
	public class EntityIdentifierResult
	{
		public string Identifier { get; set; }
	}
}
