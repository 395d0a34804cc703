using System;
using System.Collections.Concurrent;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace ReporterWeb.Tests;

/// <summary>
/// Stands in for a service of the reporter service (096, not in the build yet) that the web API's
/// pipeline resolves on every request (audit, access tokens, licence, certificate, configuration):
/// it records each call and answers through the given function, else with the type's default (a
/// completed task for Task, a task of default for Task&lt;T&gt;).
/// </summary>
public class StandIn<T> : DispatchProxy where T : class
{
    public ConcurrentQueue<(string Method, object[] Args)> Calls { get; } = new();

    private Func<MethodInfo, object[], object> _answer;

    public static (T Service, StandIn<T> Record) Create(Func<MethodInfo, object[], object> answer = null)
    {
        var service = DispatchProxy.Create<T, StandIn<T>>();
        var record = (StandIn<T>)(object)service;
        record._answer = answer;
        return (service, record);
    }

    protected override object Invoke(MethodInfo method, object[] args)
    {
        Calls.Enqueue((method.Name, args));
        var answer = _answer?.Invoke(method, args);
        if (answer != null || method.ReturnType == typeof(void))
        {
            return answer;
        }

        if (method.ReturnType == typeof(Task))
        {
            return Task.CompletedTask;
        }

        if (method.ReturnType.IsGenericType && method.ReturnType.GetGenericTypeDefinition() == typeof(Task<>))
        {
            var result = method.ReturnType.GetGenericArguments()[0];
            return typeof(Task).GetMethod(nameof(Task.FromResult))!.MakeGenericMethod(result)
                .Invoke(null, new[] { result.IsValueType ? Activator.CreateInstance(result) : null });
        }

        return method.ReturnType.IsValueType ? Activator.CreateInstance(method.ReturnType) : null;
    }

    public static Task<TResult> Result<TResult>(TResult value) => Task.FromResult(value);
}

public static class TestCertificate
{
    /// <summary>A self-signed server certificate for 127.0.0.1, as the one bound to the HTTPS port.</summary>
    public static X509Certificate2 Create()
    {
        using var rsa = RSA.Create(2048);
        var request = new CertificateRequest("CN=127.0.0.1", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var san = new SubjectAlternativeNameBuilder();
        san.AddIpAddress(IPAddress.Loopback);
        request.CertificateExtensions.Add(san.Build());
        using var cert = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
        return X509CertificateLoader.LoadPkcs12(cert.Export(X509ContentType.Pfx), null);
    }
}
