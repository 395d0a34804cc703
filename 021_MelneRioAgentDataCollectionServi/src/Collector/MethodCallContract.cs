/*
 * Drives method-call objects that FieldMethodContract.CreateMethodCallProxiedObject stored in
 * ProxiedObjectRepository, looked up by the Guid given at creation. A caller can Execute, Cancel,
 * poll GetState and read GetResult. The order and meaning of these steps belong to the IMethodCall
 * object, which this class only forwards to. Lookup failures and call failures are logged with the
 * Guid and rethrown.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Collector;
using MelneRio.Collector.Vcf.Proxy.Common.Converters;
using MelneRio.Collector.Vcf.Proxy.Common.Dto;
using Cyleno.SPP.Communication.ContractInfo;
using Cyleno.SPP.Communication.TypeProvider;

namespace MelneRio.Agent.DataCollectionService.Collector;

[ContractHost(ActivationMode = TypeActivationMode.Activator)]
public sealed class MethodCallContract : IMethodCallContract
{
    private readonly ProxiedObjectRepository _proxiedObjectRepository;
    private readonly ILogger<MethodCallContract> _logger;

    public MethodCallContract(ProxiedObjectRepository proxiedObjectRepository, ILogger<MethodCallContract> logger)
    {
        _proxiedObjectRepository = proxiedObjectRepository;
        _logger = logger;
    }

    public void Cancel(Guid proxiedMethodCallUid)
    {
        try
        {
            var methodCall = GetMethodCallOrThrow(proxiedMethodCallUid);
            methodCall.Cancel();
        }
        catch (Exception e)
        {
            _logger.Error(e, "Failed to cancel method with Uid {Uid}",
                proxiedMethodCallUid);
            throw;
        }
    }

    public void Execute(Guid proxiedMethodCallUid)
    {
        try
        {
            var methodCall = GetMethodCallOrThrow(proxiedMethodCallUid);
            methodCall.Execute();
        }
        catch (Exception e)
        {
            _logger.Error(e, "Failed to execute method with Uid {Uid}",
                proxiedMethodCallUid);
            throw;
        }
    }

    public OneOfFieldMethodResultDto GetResult(Guid proxiedMethodCallUid)
    {
        try
        {
            var methodCall = GetMethodCallOrThrow(proxiedMethodCallUid);
            // Reads Result as it stands at the moment of the call and converts it to the transfer
            // DTO.
            return methodCall.Result.ConvertOneOfFieldMethodResultToDto();
        }
        catch (Exception e)
        {
            _logger.Error(e, "Failed to get result of method with Uid {Uid}",
                proxiedMethodCallUid);
            throw;
        }
    }

    public int GetState(Guid proxiedMethodCallUid)
    {
        try
        {
            var methodCall = GetMethodCallOrThrow(proxiedMethodCallUid);

            // The state enum is sent as its numeric value, so both ends must agree on the enum's
            // numbering.
            return (int)methodCall.State;
        }
        catch (Exception e)
        {
            _logger.Error(e, "Failed to get state of method with Uid {Uid}",
                proxiedMethodCallUid);
            throw;
        }
    }

    /// <summary>
    /// Throws InvalidOperationException for an unknown Guid, including one that was already
    /// released or removed on expiry from the repository.
    /// </summary>
    private IMethodCall GetMethodCallOrThrow(Guid uid)
    {
        if (!_proxiedObjectRepository.TryGet<IMethodCall>(uid, out var methodCall))
        {
            throw new InvalidOperationException(
                $"Cannot find method call with Uid {uid}");
        }

        return methodCall;
    }
}
