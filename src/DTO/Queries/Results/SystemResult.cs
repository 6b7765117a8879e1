/*
 * A system with a 16-bit id and a name. The example prints one line for each system.
 */
namespace Profile.Auditor.WebApi.DTO.Queries.Results
{
	public class SystemResult
	{
		public ushort Id { get; set; }
		public string Name { get; set; }
	}
}
