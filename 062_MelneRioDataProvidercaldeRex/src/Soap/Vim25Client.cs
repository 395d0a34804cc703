/*
 * Wraps a generated VIM SOAP port client. The constructor builds a WCF binding, sets a fixed
 * User-Agent address header, attaches a cookie-sharing behavior and a WS-Trust behavior, and then
 * applies the network security policy to the endpoint. Calls are routed through ExecAsync, which
 * logs each call's start, duration and errors, and turns SOAP faults that carry a detail into
 * typed faults or HResultExceptions. Dispose releases the inner client, and ThrowIfDisposed guards
 * public calls such as GetSsoUrl.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.NetSec;
using MelneRio.NetSec.Wcf;
using MelneRio.NetSec.Wcf.Evteto;
using SelvoVio;
using Evteto.Calderex.Vim;
using AlarmFilterSpec = Evteto.Calderex.Vim.AlarmFilterSpec;
using EventCategory = Evteto.Calderex.Vim.EventCategory;
using EventEx = Evteto.Calderex.Vim.EventEx;
using LicenseDiagnostics = Evteto.Calderex.Vim.LicenseDiagnostics;
using Permission = Evteto.Calderex.Vim.Permission;
using TaskInfo = Evteto.Calderex.Vim.TaskInfo;

namespace MelneRio.DataProvider.caldeRex.Soap
{
   public partial class Vim25Client : SoapClientBase<VimPortTypeClient>, IDisposable
   {
      private readonly CancellationToken _cancel;
      private readonly VimPortTypeClient _client;
      /// <summary>
      /// Set by Dispose and checked by ThrowIfDisposed, so calls made after disposal fail with
      /// ObjectDisposedException.
      /// </summary>
      private bool _disposed;

      /// <summary>
      /// Handed to the cookie behavior below, so cookies received on one call are sent again on
      /// later calls through this client.
      /// </summary>
      public CookieJar CookieJar { get; } = new CookieJar();

      public Vim25Client(Uri url, bool keepAlive, TimeSpan invokeTimeout, INetSecPolicy netSecPolicy,
         CancellationToken cancel) : base(url, invokeTimeout)
      {
         _cancel = cancel;

         CustomBinding vimBinding = WcfUtilities.CreateWcfBinding(url, keepAlive,
            netSecPolicy.UseSystemWebProxy, (TransferMode)CommonSettings.WcfTransferMode);

         // Keeps WCF's own send limit equal to the invoke timeout passed to the base class.
         vimBinding.SendTimeout = invokeTimeout;

         EndpointAddress endpoint = new EndpointAddress(url,
            AddressHeader.CreateAddressHeader("User-Agent", "", "EvteTo VI Client"));

         _client = new VimPortTypeClient(vimBinding, endpoint);

         // Endpoint behaviors must be in place before the channel opens, which is why they are
         // added here in the constructor before any call is made.
         _client.Endpoint.EndpointBehaviors.Add(new CookieManagerEndpointBehavior(CookieJar));
         _client.Endpoint.EndpointBehaviors.Add(_wsTrustBehavior);

         netSecPolicy.ConfigureWcf(_client.Endpoint);
      }

      /// <summary>
      /// Field initializers run before the constructor body, so this is already non-null when it is
      /// added to the endpoint above.
      /// </summary>
      private readonly WsTrustBehavior _wsTrustBehavior = new WsTrustBehavior();

      public void Dispose()
      {
         // Makes Dispose idempotent, because a second call returns without touching the client.
         if (_disposed)
            return;

         ((IDisposable)_client)?.Dispose();
         _disposed = true;
      }

      #region Public methods

      /// <summary>
      /// Reads the SSO STS URI option from the VpxSettings option manager and parses the first
      /// returned value. An empty result throws IndexOutOfRangeException, and a value that is not a
      /// valid URI throws UriFormatException.
      /// </summary>
      public Uri GetSsoUrl()
      {
         ThrowIfDisposed();

         ManagedObjectReference optionsManager = new ManagedObjectReference
            { type = "OptionManager", Value = "VpxSettings" };

         OptionValue[] value = QueryOptions(optionsManager, "config.vpxd.sso.sts.uri");
         return new Uri((string)value[0].value); // need to cast, since value is declared as an object type
      }

      private async Task<TResult> ExecAsync<TResult>(
         Func<VimPortTypeClient, Task<TResult>> func,
         TimeSpan? timeout,
         CancellationToken cancel)
      {
         string methodName = $"{Url}:{func.Method.Name}";

         Log.Instance.Info($"[SOAP:{methodName}] start");
         var timer = new Stopwatch();
         timer.Start();

         try
         {
            return await ExecAsyncImpl(_client, func, timeout, cancel);
         }
         catch (Exception ex)
         {
            // A non-fault exception leaves faultEx null, so the null-conditional yields null,
            // which is not true, and the exception is rethrown unchanged.
            var faultEx = ex as FaultException;

            //if this is not a fault with a detail, we should just rethrow.
            if (faultEx?.CreateMessageFault().HasDetail != true)
            {
               Log.Instance.Error(ex, $"[SOAP:{methodName}] error");

               throw;
            }

            var detailReader = faultEx.CreateMessageFault().GetReaderAtDetailContents();
            // The detail name is read before ReadOuterXmlAsync moves the reader past the element.
            var detailName = detailReader.LocalName;
            var detailXml = await detailReader.ReadOuterXmlAsync();
            Log.Instance.Error(faultEx, $"[SOAP:{methodName}] error: {detailXml}");

            //if this is not a generic fault, then we need to parse out
            //the actual exception that was thrown by looking at the
            //assembly metadata to find the correct FaultException<T>.
            if (!faultEx.GetType().IsGenericType)
            {
               try
               {
                  faultEx = WcfUtilities.DeserializeFaultException(typeof(VimPortType).Assembly, faultEx);
               }
               catch (Exception exe)
               {
                  // If deserialization fails, the untyped fault is kept and falls through to the
                  // checks below.
                  Log.Instance.Warning($"[SOAP:{methodName}] Failed to deserialize fault exception '{detailXml}': {exe}");
               }
            }

            // Note:
            // The main facility of these "wrappers" is to provide an extra information in exception's Message property.
            // Thus, InnerException should be preserved (have the original exception).
            if (faultEx.GetType() == typeof(FaultException<NoPermission>) ||
                faultEx.GetType() == typeof(FaultException<InvalidLogin>) ||
                faultEx.GetType() == typeof(FaultException<InvalidClientCertificate>))
            {
               // Credential and certificate faults all map to access denied, with the original
               // fault kept as the inner exception.
               throw new Net.HResultException("Access denied. Please verify credentials and try again",
                  SoapHResults.E_ACCESSDENIED, faultEx);
            }
            if (faultEx.GetType() == typeof(FaultException<ManagedObjectNotFound>))
            {
               throw new Net.HResultException("Managed object not found",
                  unchecked((Enums.ErrorCode)0x80070490), faultEx);
            }

            // In case if there's no information available for a message,
            // use type name of the exception.
            if (string.IsNullOrEmpty(faultEx.Message))
            {
               // When the fault has no message, the local name of the detail element becomes the
               // exception text.
               throw new Exception(detailName, faultEx);
            }

            throw faultEx;
         }
         finally
         {
            // Runs on success and on every failure path, so each logged start is paired with a
            // finish and its elapsed time.
            Log.Instance.Info($"[SOAP:{methodName}] finished in {timer.Elapsed}");
         }
      }

      #endregion

      /// <summary>
      /// Called at the top of public methods before the disposed client could be touched.
      /// </summary>
      private void ThrowIfDisposed()
      {
         if (_disposed)
            throw new ObjectDisposedException(nameof(Vim25Client));
      }
   }
}
