/*
 * Builds updater clients for shared-resource handlers from UpdaterRestClientParameters and
 * disposes them on release. The abstract factory owns the common path. Create casts the
 * parameters, asks the subclass for a token provider and a certificate validator, and passes both
 * to CylenoUpdaterClientBuilder together with the updater URL and the retry flag. The local
 * variant authenticates against a local identity service and uses
 * LocalServiceCertificateValidator.Instance. The remote variant requires credentials and
 * thumbprints and validates against the updater thumbprint.
 */
using Cyleno.Deployment.Abstract;
using MelneRio.Agent.Deployment.Updater;
using MelneRio.Agent.Deployment.Updater.Auth;
using MelneRio.Agent.Http.Interfaces;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Security.Certificates.Validation;
using MelneRio.Agent.Security.IdentityService.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.SharedResources.CylenoUpdater
{
    /// <summary>
    /// Ignores the user name, the password and both thumbprints. Only the identity-service URL is
    /// used here, and the updater URL is used by the base class.
    /// </summary>
    public class LocalUpdaterRestConnectionFactory : UpdaterRestConnectionFactory
    {
        private readonly IIdentityServiceClientFactory _idsClientFactory;
        private readonly IHttpClientProvider _httpClientProvider;

        public LocalUpdaterRestConnectionFactory(IHttpClientProvider httpClientProvider, IIdentityServiceClientFactory idsClientFactory)
            : base(httpClientProvider)
        {
            _idsClientFactory = idsClientFactory;
            _httpClientProvider = httpClientProvider;
        }

        /// <summary>
        /// The validator passed here is the same singleton that the base class later gives to the
        /// client builder.
        /// </summary>
        protected override IAuthorizationTokenProvider CreateAuthorizationTokenProvider(UpdaterRestClientParameters parameters)
        {
            return new UpdaterAuthorizationTokenProviderFromLocalIdentityService(_idsClientFactory, _httpClientProvider, parameters.IdentityServiceUrl, CreateCertificateValidationCallback(parameters));
        }

        protected override ICertificateValidationCallback CreateCertificateValidationCallback(UpdaterRestClientParameters parameters)
        {
            return LocalServiceCertificateValidator.Instance;
        }
    }

    /// <summary>
    /// Requires the credentials and both thumbprints to be non-null, or client creation throws.
    /// </summary>
    public class RemoteUpdaterRestConnectionFactory : UpdaterRestConnectionFactory
    {
        private readonly IIdentityServiceClientFactory _idsClientFactory;
        private readonly IHttpClientProvider _httpClientProvider;

        public RemoteUpdaterRestConnectionFactory(IHttpClientProvider httpClientProvider, IIdentityServiceClientFactory idsClientFactory)
            : base(httpClientProvider)
        {
            _idsClientFactory = idsClientFactory;
            _httpClientProvider = httpClientProvider;
        }

        protected override IAuthorizationTokenProvider CreateAuthorizationTokenProvider(UpdaterRestClientParameters parameters)
        {
            // Only null triggers these exceptions; an empty string passes through to the token
            // provider. The checks run in order: user name, password, identity thumbprint, then
            // the updater thumbprint inside CreateCertificateValidationCallback.
            var userName = parameters.UserName ?? throw new Exception("Failed to verify user credentials. The username is not set.");
            var password = parameters.Password ?? throw new Exception("Failed to verify user credentials. The password is not set.");
            var identityServiceCertificateThumbprint = parameters.IdentityServiceCertificateThumbprint ?? throw new Exception("Failed to verify the certificate. The certificate thumbprint is empty.");
            // The updater URL and the validator for the updater thumbprint go to the token
            // provider as well as to the client.
            return new UpdaterAuthorizationTokenProviderFromRemoteIdentityService(_idsClientFactory, _httpClientProvider, userName, 
                password, parameters.IdentityServiceUrl, identityServiceCertificateThumbprint, parameters.UpdaterUrl, CreateCertificateValidationCallback(parameters));
        }

        /// <summary>
        /// Called twice for each client, once from CreateAuthorizationTokenProvider and once from
        /// CreateUpdaterClient. Each client therefore gets two separate validator instances that
        /// check the same thumbprint.
        /// </summary>
        protected override ICertificateValidationCallback CreateCertificateValidationCallback(UpdaterRestClientParameters parameters)
        {
            return new RemoteServiceCertificateValidator(parameters.UpdaterCertificateThumbprint ?? throw new Exception("Failed to verify the certificate thumbprint. The certificate thumbprint is empty."));
        }
    }

    /// <summary>
    /// Subclasses supply only authentication and certificate checking. The HTTP provider is held
    /// here for the client builder.
    /// </summary>
    public abstract class UpdaterRestConnectionFactory : IResourceFactory<UpdaterRestClientResource>
    {
        private readonly IHttpClientProvider _httpClientProvider;

        public UpdaterRestConnectionFactory(IHttpClientProvider httpClientProvider)
        {
            _httpClientProvider = httpClientProvider;
        }

        public Task<UpdaterRestClientResource> Create(ISharedResourceParameters parameters, System.Threading.CancellationToken ct)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }

            // A direct cast, so parameters of any other ISharedResourceParameters type throw
            // InvalidCastException.
            var cylenoUpdaterResourceParameters = (UpdaterRestClientParameters)parameters;
            var client = CreateUpdaterClient(cylenoUpdaterResourceParameters);
            // Creation is synchronous, so the returned task is already complete and ct is not
            // observed.
            return Task.FromResult(new UpdaterRestClientResource(client));
        }

        /// <summary>
        /// The stored resource is discarded and a new client is built from the parameters. A
        /// resource whose Client was dropped during JSON round-tripping therefore becomes usable
        /// again.
        /// </summary>
        public Task<UpdaterRestClientResource> Restore(ISharedResourceParameters parameters, UpdaterRestClientResource resource, System.Threading.CancellationToken ct)
        {
            return Create(parameters, ct);
        }

        public Task<IReleaseResult> Release(UpdaterRestClientResource resource, IReadOnlyCollection<IReleasePolicy> policies)
        {
            // The null-conditional covers resources built through the parameterless constructor,
            // which carry no client. The policies are not consulted.
            resource.Client?.Dispose();
            return EmptyReleaseResult();
        }

        public Task<IReleaseResult> EmptyReleaseResult()
        {
            return Task.FromResult((IReleaseResult)new EmptyReleaseResult());
        }

        /// <summary>
        /// The token provider is created before the validator. With the remote factory, a missing
        /// credential therefore throws before the updater thumbprint is checked.
        /// </summary>
        private ICylenoUpdaterClient CreateUpdaterClient(UpdaterRestClientParameters parameters)
        {
            var authorizationTokenProvider = CreateAuthorizationTokenProvider(parameters);
            var certificateValidator = CreateCertificateValidationCallback(parameters);

            // JWT authorization and the retry flag are applied on top of the base client. Build
            // returns the client that Release later disposes.
            return new CylenoUpdaterClientBuilder(parameters.UpdaterUrl, _httpClientProvider, certificateValidator)
                .WithJwtTokenAuthorization(authorizationTokenProvider)
                .EnableRetries(parameters.EnableRetries)
                .Build();
        }

        protected abstract IAuthorizationTokenProvider CreateAuthorizationTokenProvider(UpdaterRestClientParameters parameters);

        protected abstract ICertificateValidationCallback CreateCertificateValidationCallback(UpdaterRestClientParameters parameters);
    }
}
