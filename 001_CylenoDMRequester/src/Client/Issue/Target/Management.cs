/*
 * Carries a management failure together with its ManagementStatus code from System.Management, and
 * forwards Message, Resolve, Ignore and Accept to an inner Failure built from the same request and
 * text.
 */
using System.Management;
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Issues.Target;

namespace Cyleno.DM.Requester.Client.Issue.Target;

internal class Management : Issues.Target.Management
{
    #region Constructors

    private readonly Failure _failure;

    public Management(IRequest request, string message, ManagementStatus code)
    {
        _failure = new Failure(request, message);
        ErrorCode = code;
    }

    #endregion

    #region Properties

    #region Override properties


    /// <summary>
    /// Fixed at construction; resolving the issue does not change it.
    /// </summary>
    public override ManagementStatus ErrorCode { get; }

    #endregion

    #endregion

    #region Override methods

    public override string Message => _failure.Message;
    public override Task Resolve(Solution solution) => _failure.Resolve(solution);
    public override Task Ignore() => _failure.Ignore();
    public override Task Accept() => _failure.Accept();

    #endregion
}
