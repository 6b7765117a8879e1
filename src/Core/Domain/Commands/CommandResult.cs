/*
 * The concrete type that ApiIntegration.PostAsync deserializes every POST response body into,
 * carrying only a success flag.
 */
namespace Profile.Core.Domain.Commands
{
	public class CommandResult : ICommandResult
	{
		public bool Success { get; set; }
	}
}
