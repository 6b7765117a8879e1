/*
 * A read-only view of a command outcome returned by PostAsync, which exposes only whether it
 * succeeded.
 */
namespace Profile.Core.Domain.Commands
{
	public interface ICommandResult
	{
		bool Success { get; }
	}
}
