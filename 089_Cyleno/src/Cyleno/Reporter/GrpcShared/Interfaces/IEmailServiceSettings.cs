using System.Threading;
using System.Threading.Tasks;
using GrpcEmailServiceProto;
using Cyleno.Reporter.Shared.Infos.Email;

namespace Cyleno.Reporter.GrpcShared.Interfaces
{
	/// <summary>
	/// Mail server settings and sign-in, in the messages of the gRPC email service that forwards to
	/// it.
	/// </summary>
	public interface IEmailServiceSettings
	{
		Task<EmailServerInfo> CreateServerAsync( NewEmailServerData serverSettings, CancellationToken cancel = default );

		Task<EmailServerInfo> ModifyServerAsync( EmailServerData serverSettings, CancellationToken cancel = default );

		Task<EmailServerInfo> CloneServerAsync( string serverId, CancellationToken cancel = default );

		Task DeleteServerAsync( string serverId, CancellationToken cancel = default );

		Task<EmailSettingsInfo> GetSettingsAsync( CancellationToken cancel = default );

		Task SetSettingsAsync( EmailSettingsData settings, CancellationToken cancel = default );

		/// <summary>
		/// This is the only synchronous member.
		/// </summary>
		EmailMessage ConvertEmailBody( EmailRequest emailRequest );

		/// <summary>
		/// redirectionUrl may be left null.
		/// </summary>
		Task<SignInRequestInfo> StartServerSignInAsync( string serverId, string redirectionUrl = null, CancellationToken cancel = default );

		/// <summary>
		/// The request id comes from StartServerSignInAsync.
		/// </summary>
		Task<SignInResult> WaitServerSignInAsync( string requestId, CancellationToken cancel = default );

		/// <summary>
		/// Both the code and the error texts are passed on as given, whichever the sign-in
		/// returned.
		/// </summary>
		Task SaveSignInResultAsync( string stateRequestId, string code, string error, string errorDescription, CancellationToken cancel = default );

		Task SendTestMessage( TestEmailRequest request, CancellationToken cancel = default );
	}
}
