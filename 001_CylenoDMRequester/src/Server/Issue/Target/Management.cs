/*
 * Management issue that pairs a System.Management ManagementStatus error code with a private
 * Failure target. The Failure handles the message, the solution lookup, resolution, accept and
 * ignore.
 */
using System.Management;
using System.Threading.Tasks;
using Cyleno.DM.Requester.Issues.Target;
using Solutions = Cyleno.DM.Requester.Solutions;

namespace Cyleno.DM.Requester.Server.Issue.Target;

internal class Management: Issues.Target.Management
{
	private readonly Failure _Failure;
	/// <summary>
	/// Private, so every instance must be built with a status; the public constructors chain here
	/// so the Failure is created first.
	/// </summary>
	private Management()
	{
		_Failure = new();
	}

	private Management(string message)
	{
		_Failure = new(message);
	}

	public Management(ManagementStatus status)
		: this()
	{
		ErrorCode = status;
	}

	public Management(ManagementStatus status, string message)
		: this(message)
	{
		ErrorCode = status;
	}

	/// <summary>
	/// Get-only, assigned once in a public constructor after the chained constructor has run.
	/// </summary>
	public override ManagementStatus ErrorCode { get; }

	public override Task Accept()
	{
		return _Failure.Accept();
	}

	public override Task Ignore()
	{
		return _Failure.Ignore();
	}

	public override string Message => _Failure.Message;

	public override Task Resolve(Solution solution)
	{
		return _Failure.Resolve(solution);
	}

	internal override Task<Solution> Solution()
	{
		return _Failure.Solution();
	}
}
