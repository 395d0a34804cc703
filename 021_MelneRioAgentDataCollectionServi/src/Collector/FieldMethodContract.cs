/*
 * Exposes operations on field-or-method objects held in ProxiedObjectRepository, each addressed by
 * a Guid the caller already holds. Every public method first resolves the Guid through
 * GetFieldMethodOrThrow, then forwards the work to the IFieldMethod. Results go back as ObjectDto
 * or OneOfFieldMethodResultDto, and incoming ObjectDto values are unwrapped with GetValue. Any
 * failure, including an unknown Guid, is logged with the Guid and rethrown unchanged.
 * CreateMethodCallProxiedObject links this class to MethodCallContract by storing a new call
 * object under a Guid the caller chooses.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Core;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Agent.Interface.Dto;
using MelneRio.Collector;
using MelneRio.Collector.Vcf.Proxy.Common.Converters;
using MelneRio.Collector.Vcf.Proxy.Common.Dto;
using MelneRio.Collector.Vcf.Proxy.Common.ObjectDtoExtensions;
using MelneRio.Net;
using Cyleno.SPP.Communication.ContractInfo;
using Cyleno.SPP.Communication.TypeProvider;

namespace MelneRio.Agent.DataCollectionService.Collector;

[ContractHost(ActivationMode = TypeActivationMode.Activator)]
public sealed class FieldMethodContract : IFieldMethodContract
{
    private readonly ProxiedObjectRepository _proxiedObjectRepository;
    private readonly ILogger<FieldMethodContract> _logger;

    public FieldMethodContract(ProxiedObjectRepository proxiedObjectRepository, ILogger<FieldMethodContract> logger)
    {
        _proxiedObjectRepository = proxiedObjectRepository;
        _logger = logger;
    }

    /// <summary>
    /// Returns the field method's own Invoke result in its DTO form; the lookup sits inside the
    /// try, so an unknown Guid is logged too.
    /// </summary>
    public OneOfFieldMethodResultDto Invoke(Guid proxiedFieldMethodUid)
    {
        try
        {
            var fieldMethod = GetFieldMethodOrThrow(proxiedFieldMethodUid);

            return fieldMethod.Invoke().ConvertOneOfFieldMethodResultToDto();
        }
        catch (Exception e)
        {
            _logger.Error(e, "Failed to invoke field of proxied object with Uid {Uid}", proxiedFieldMethodUid);
            throw;
        }
    }

    /// <summary>
    /// Reads the member called name through the field method and wraps whatever value comes back
    /// with ObjectDtoFactory.
    /// </summary>
    public ObjectDto Get(Guid proxiedFieldMethodUid, string name)
    {
        try
        {
            var fieldMethod = GetFieldMethodOrThrow(proxiedFieldMethodUid);

            return ObjectDtoFactory.Create(fieldMethod.Get(name));
        }
        catch (Exception e)
        {
            _logger.Error(e, "Failed to get {Name} of proxied object with Uid {Uid}", name,
                proxiedFieldMethodUid);
            throw;
        }
    }

    /// <summary>
    /// Works like Invoke but passes the caller's token to InvokeEx, so how cancellation behaves is
    /// up to the field method; an OperationCanceledException it throws is logged and rethrown like
    /// any other error.
    /// </summary>
    public OneOfFieldMethodResultDto InvokeEx(Guid proxiedFieldMethodUid, CancellationToken cancellationToken)
    {
        try
        {
            var fieldMethod = GetFieldMethodOrThrow(proxiedFieldMethodUid);

            return fieldMethod.InvokeEx(cancellationToken).ConvertOneOfFieldMethodResultToDto();
        }
        catch (Exception e)
        {
            _logger.Error(e, "Failed to invokeEx of proxied object with Uid {Uid}", proxiedFieldMethodUid);
            throw;
        }
    }

    public void Reset(Guid proxiedFieldMethodUid, string name)
    {
        try
        {
            var fieldMethod = GetFieldMethodOrThrow(proxiedFieldMethodUid);
            fieldMethod.Reset(name);
        }
        catch (Exception e)
        {
            _logger.Error(e, "Failed to reset {Name} of proxied object with Uid {Uid}", name, proxiedFieldMethodUid);
            throw;
        }
    }

    public void Set(Guid proxiedFieldMethodUid, string name, ObjectDto value)
    {
        try
        {
            var fieldMethod = GetFieldMethodOrThrow(proxiedFieldMethodUid);

            fieldMethod.Set(name, value.GetValue());
        }
        catch (Exception e)
        {
            _logger.Error(e, "Failed to Set {Name} of proxied object with Uid {Uid}", name, proxiedFieldMethodUid);
            throw;
        }
    }

    /// <summary>
    /// Pages through the field method's enumerator, which is walked from the start on every call.
    /// With Offset 20 and Limit 10 it skips 20 items and returns up to the next 10, or fewer near
    /// the end. By LINQ rules a negative Offset acts as 0, and a Limit of 0 or less gives an empty
    /// list.
    /// </summary>
    public List<ObjectDto> List(Guid proxiedFieldMethodUid, PageRequest request)
    {
        try
        {
            var fieldMethod = GetFieldMethodOrThrow(proxiedFieldMethodUid);

            return fieldMethod.GetEnumerator().ToEnumerable<object>().Skip(request.Offset).Take(request.Limit)
                .Select(x => ObjectDtoFactory.Create(x)).ToList();
        }
        catch (Exception e)
        {
            _logger.Error(e, "Failed to enumerate proxied object with Uid {Uid}", proxiedFieldMethodUid);
            throw;
        }
    }

    /// <summary>
    /// Builds a method call from the field method with the unwrapped option. It registers the call
    /// under proxiedMethodCallUid, which the caller supplies and later passes to
    /// MethodCallContract.
    /// </summary>
    public void CreateMethodCallProxiedObject(Guid proxiedFieldMethodUid, Guid proxiedMethodCallUid, ObjectDto option)
    {
        try
        {
            var fieldMethod = GetFieldMethodOrThrow(proxiedFieldMethodUid);

            var methodCall = fieldMethod.CreateCall(option.GetValue());

            // The repository's Add throws on a Guid that is already stored, so reusing
            // proxiedMethodCallUid ends in the logged, rethrown error branch.
            _proxiedObjectRepository.Add(proxiedMethodCallUid, methodCall);
        }
        catch (Exception e)
        {
            _logger.Error(e, "Failed to create method call with stubUid {stubUid} of proxied object with Uid {Uid}",
                proxiedMethodCallUid, proxiedFieldMethodUid);
            throw;
        }
    }

    public string GetName(Guid proxiedFieldMethodUid)
    {
        try
        {
            var fieldMethod = GetFieldMethodOrThrow(proxiedFieldMethodUid);

            return fieldMethod.Name;
        }
        catch (Exception e)
        {
            _logger.Error(e, "Failed to get Name of proxied object with Uid {Uid}", proxiedFieldMethodUid);
            throw;
        }
    }

    public bool GetIsStatic(Guid proxiedFieldMethodUid)
    {
        try
        {
            var fieldMethod = GetFieldMethodOrThrow(proxiedFieldMethodUid);

            return fieldMethod.IsStatic;
        }
        catch (Exception e)
        {
            _logger.Error(e, "Failed to get IsStatic of proxied object with Uid {Uid}", proxiedFieldMethodUid);
            throw;
        }
    }

    public bool GetIsCollectable(Guid proxiedFieldMethodUid)
    {
        try
        {
            var fieldMethod = GetFieldMethodOrThrow(proxiedFieldMethodUid);

            return fieldMethod.IsCollectable;
        }
        catch (Exception e)
        {
            _logger.Error(e, "Failed to get IsCollectable of proxied object with Uid {Uid}", proxiedFieldMethodUid);
            throw;
        }
    }

    /// <summary>
    /// Turns a failed lookup into an InvalidOperationException that names the Guid. A Guid stored
    /// with an object of another type never reaches this throw, because the repository's cast
    /// raises InvalidCastException first.
    /// </summary>
    private IFieldMethod GetFieldMethodOrThrow(Guid uid)
    {
        if (!_proxiedObjectRepository.TryGet<IFieldMethod>(uid, out var fieldMethod))
        {
            throw new InvalidOperationException(
                $"Cannot find field method with Uid {uid}");
        }

        return fieldMethod;
    }
}
