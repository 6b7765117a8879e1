/*
 * An entity with its 16-bit id, the 16-bit id of the system it belongs to, and its name.
 */
namespace Profile.Auditor.WebApi.DTO.Queries.Results
{
	public class EntityResult
	{
		public ushort Id { get; set; }
		public ushort SystemId { get; set; }
		public string Name { get; set; }
	}
}
