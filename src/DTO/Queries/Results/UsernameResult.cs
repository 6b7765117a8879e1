/*
 * Holds a single user name, as returned in a list of user names.
 */
namespace Profile.Auditor.WebApi.DTO.Queries.Results
{
	public class UsernameResult
	{
		public string Username { get; set; }
	}
}
