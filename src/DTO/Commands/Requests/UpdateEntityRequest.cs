/*
 * Request body for updating an entity, carrying the entity's 16-bit id and its new name.
 */
namespace Profile.Auditor.WebApi.DTO.Commands.Requests
{
	public class UpdateEntityRequest
	{
		public ushort Id { get; set; }
		public string Name { get; set; }
	}
}
