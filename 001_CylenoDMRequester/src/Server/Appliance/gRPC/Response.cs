/*
 * Turns a requester query, call or instance request into a stream of result blocks by calling gRPC
 * client classes found through reflection. The constructor picks Query, Call or Instance by
 * request kind and sets the server namespace from the channel's target product. It then exposes
 * the Process enumerator as Result. Process pulls messages from the subclass's Receive stream in
 * batches and wraps them into Portion blocks. Failures become Issue blocks, and the solution
 * chosen for each decides whether to retry, trust a certificate, stop or abort. Query also
 * translates WQL where-clauses into simple and composed filter messages.
 */
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Google.Protobuf;
using Cyleno.DM.Requester.Interaction;
using Cyleno.Backup.Identity.Client;
using Cyleno.DM.Requester.Server.Issue.Break;
using Cyleno.DM.Requester.Server.Issue.Target;
using Cyleno.DM.Requester.Solutions;
using Cyleno.DM.Requester.Viscera;
using NotFound = Cyleno.DM.Requester.Server.Issue.Message.NotFound;
using Grpc.Core;

namespace Cyleno.DM.Requester.Server.Appliance.gRPC;

internal class Response : global::Cyleno.DM.Requester.Server.Response {
  /// <summary>
  /// The subclass chosen for the request kind; it carries the namespace and the correlation id used
  /// by every RPC it makes.
  /// </summary>
  readonly RpcProtobufEnumerator _Enumerator;

  public Response(IChannelFactory channelFactory, global::Cyleno.DM.Requester.Request request, CancellationToken cancellationToken) {
    // Queries are checked first, then calls; any request that is neither is treated as an instance
    // request.
    _Enumerator = request.IsQuery() ? new Query(request)
                : request.IsCall() ? new Call(request)
                : new Instance(request);
    // Namespace must be set before Process runs, because IsSingleton, TryGetObjectType and
    // ParseQuery all read it; any product other than EnterpriseManager maps to BackupServer.
    _Enumerator.Namespace = channelFactory.GetRawChannel().TargetProduct switch {
      Channel.Product.EnterpriseManager => RpcProtobufEnumerator.DisNamespace.EnterpriseManagerServer,
      _ => RpcProtobufEnumerator.DisNamespace.BackupServer
    };
    // Getting the enumerator starts no work; the body of Process runs only when the consumer first
    // calls MoveNextAsync.
    Result = _Enumerator
      .Process(channelFactory, request, cancellationToken)
      .GetAsyncEnumerator(cancellationToken);
  }

  internal override IAsyncEnumerator< Block> Result { get; }

  /// <summary>
  /// Nothing is held here to release, since Process disposes its own response enumerator once the
  /// stream ends or an issue occurs.
  /// </summary>
  public override Task Dismiss() {
    return Task.CompletedTask;
  }


  class Portion : global::Cyleno.DM.Requester.Portion {
    readonly List<Unit> _Units;

    Portion(List<Unit> units) {
      _Units = units;
    }

    /// <summary>
    /// Each message becomes one Unit sharing the same object name, select list, call flag and raw
    /// flag, so a batch of three messages gives a block of three Units.
    /// </summary>
    public static Portion Create(string name, List<IMessage> messages, string[]? list, bool isCall, bool raw) {
      return new Portion(messages
        .Select(msg => new Unit(name, msg, list, isCall, raw))
        .ToList());
    }

    public override IEnumerator<Unit> GetEnumerator() => _Units.GetEnumerator();
  }


  abstract class ProtobufEnumerator {
    protected readonly TimeSpan? _RequestTimeout;

    /// <summary>
    /// The id is created lazily on first use, so one enumerator sends the same id on every RPC it
    /// makes, retries included.
    /// </summary>
    protected Guid CorrelationId => _correlationId.Value;

    private Lazy< Guid> _correlationId= new(Guid.NewGuid);  


    /// <summary>
    /// Reads an optional Timeout option as a TimeSpan; when it is absent _RequestTimeout stays null
    /// and the calls that use it get no deadline.
    /// </summary>
    protected ProtobufEnumerator(Request request) {
      if (request.Contains(Request.label.Request.Options._Name) &&
          request[Request.label.Request.Options._Name].Contains("Timeout")) {
        _RequestTimeout = request[Request.label.Request.Options._Name]["Timeout"].Get<TimeSpan>();
      }
    }

    /// <summary>
    /// Key under which Receive implementations store a prepared Issue in an exception's Data, so
    /// Process reports it instead of building a generic one.
    /// </summary>
    protected enum ExceptionDetail {
      RequestIssue
    }

    /// <summary>
    /// Derives the object name and batch size for Process. Select queries batch up to 3 messages
    /// per block and also return their select list; calls and instance lookups batch 1. Any other
    /// request keeps the name ".." and a batch size of 1.
    /// </summary>
    static string GetRequestInfo(Request request, out string[]? selectList, out int maxMessagesPerBlock,
      out bool isCall) {
      var objectName = "..";

      selectList = null;
      maxMessagesPerBlock = 1;

      isCall = false;


      if (request.IsQuery(out var query) && query.IsSelect(out var select)) {
        maxMessagesPerBlock = 3;
        select.GetSelectQuery(out selectList, out objectName);
      } else if (request.IsCall(out var call)) {
        isCall = true;
        objectName = call.GetCallClass();
        maxMessagesPerBlock = 1;
      } else if (request.IsInstance(out var instance)) {
        objectName = instance.GetInstanceClass();
        maxMessagesPerBlock = 1;
      }

      return objectName;
    }

    protected abstract IAsyncEnumerable< IMessage> Receive(Channel channel, Request request,
      CancellationToken cancellationToken);

    /// <summary>
    /// Each pass obtains or reuses the channel and the response stream and fills one batch up to
    /// maxMessagesPerBlock. It then either yields an issue and acts on its solution, or yields the
    /// batch. Example: a select returning 7 messages yields blocks of 3, 3 and 1, and the loop ends
    /// when MoveNextAsync returns false.
    /// </summary>
    public async IAsyncEnumerable< Block> Process(IChannelFactory channelFactory, Request request,
      [System.Runtime.CompilerServices.EnumeratorCancellation]
      CancellationToken cancellationToken) {
      var objectName =
        GetRequestInfo(request, out var selectList, out var maxMessagesPerBlock, out var isCall);

      var raw = false;
      var hasMore = true;

      Channel? channel = null;
      IAsyncEnumerator< IMessage>? response = null;


      while (true) {
        global::Cyleno.DM.Requester.Issue? issue = null;
        List< IMessage> portion = new List< IMessage>(maxMessagesPerBlock);


        try {
          try {
            // The ??= assignments keep the channel and stream across passes, so a multi-block
            // result reads one RPC; they are cleared only after an issue or the end of the stream.
            channel ??= await channelFactory.GetChannel(cancellationToken);
            response ??= Receive(channel, request, cancellationToken).GetAsyncEnumerator(cancellationToken);

            do {
              hasMore = await response.MoveNextAsync();
              if (hasMore)
                portion.Add(response.Current);
            } while (hasMore && portion.Count < maxMessagesPerBlock);
          } catch (Exception e) when (e.Data.Contains(ExceptionDetail.RequestIssue)) {
            // An issue prepared by Receive, such as NotFound for an unknown class or method, is
            // reported as it stands.
            issue = e.Data[ExceptionDetail.RequestIssue] as global::Cyleno.DM.Requester.Issue;
          } catch (Exception e) {
            // Any other exception is classified by IssueFactory against the channel in use, or the
            // raw channel if none was obtained yet; the correlation id is passed only if an RPC
            // already created one.
            issue = IssueFactory.CreateIssue(channel ?? channelFactory.GetRawChannel(), e,
              _correlationId.IsValueCreated ? _correlationId.Value : null);
            // A Denied issue marks the channel invalidated and drops it, so a retry gets a new
            // channel from the factory.
            if (issue is Denied && channel is not null) {
              channel.Invalidated = true;
              channel = null;
            }

            // Cancellation clears hasMore so the loop stops after reporting, unless a Retry or
            // accepted certificate sets it back to true.
            if (issue is Cancellation) {
              hasMore = false;
            }
          }
        } finally {
          // A finished or failed stream is disposed and nulled, so the next pass after Retry
          // starts a new Receive call from the beginning.
          if (!hasMore || issue != null) {
            if (response != null)
              await response.DisposeAsync();
            response = null;
          }
        }

        if (issue != null) {
          // The issue goes to the consumer first; its Solution is awaited only when the consumer
          // resumes the iterator.
          yield return issue;

          // Ignore stops. Accept stores the certificate as trusted and retries, but only for
          // UntrustedCertificate issues, otherwise it stops. Retry starts over. Abort yields an
          // Abortion with the same message, awaits it and stops. Any other result falls through to
          // the hasMore check.
          switch (await issue.Solution()) {
            case Ignore:
              yield break;
            case Accept:
              if (issue is not UntrustedCertificate certificate)
                yield break;
              Channel.AddTrustedCertificate(certificate.Hostname, certificate.Port, certificate.Certificate);
              hasMore = true;
              break;
            case Retry:
              hasMore = true;
              break;
            case Abort:
              var abortion = new Abortion(issue.Message);
              yield return abortion;
              await abortion.Solution();
              yield break;
          }
        } else if (portion.Count > 0) {
          // A block is yielded only when no issue occurred and at least one message arrived, so an
          // empty final batch produces nothing.
          yield return Portion.Create(objectName, portion, selectList, isCall, raw);
        }

        // After Retry or Accept hasMore is true, so the loop reconnects instead of ending.
        if (!hasMore)
          yield break;
      }
    }
  }


  abstract class RpcProtobufEnumerator : ProtobufEnumerator {
    protected RpcProtobufEnumerator(Request request)
      : base(request) {
    }

    /// <summary>
    /// Singletons are objects named exactly as the namespace, such as BackupServer, plus License
    /// under EnterpriseManagerServer; they are read with one Get{Name}Async call rather than a list
    /// or by-id call.
    /// </summary>
    protected bool IsSingleton(string objectName) {
      return objectName.EqualsOrdinal(Namespace.ToString())
             || (objectName.EqualsOrdinal("License") &&
                 Namespace == DisNamespace.EnterpriseManagerServer);
    }

    public enum DisNamespace {
      BackupServer,
      EnterpriseManagerServer
    }

    public DisNamespace Namespace { get; set; }

    /// <summary>
    /// Looks up the client class {root}.{Name}DataCollect+{Name}DataCollectClient, first with
    /// Type.GetType and then in the executing assembly ignoring case. For example, Job under
    /// BackupServer becomes pelrinor.JobDataCollect+JobDataCollectClient.
    /// </summary>
    protected bool TryGetObjectType(string objectName,
      [NotNullWhen(true)] out Type? objectType) {
      var rootNamespace = Namespace == DisNamespace.BackupServer ? "pelrinor" : "EmPelriNor";
      var classFullName =
        $"{rootNamespace}.{objectName}DataCollect+{objectName}DataCollectClient";
      objectType = Type.GetType(classFullName) ??
                   Assembly.GetExecutingAssembly().GetType(classFullName, throwOnError: false, true);

      return objectType != null;
    }

    /// <summary>
    /// Because the lookup ignores case, objectName is rewritten to the class's own casing by taking
    /// that many leading characters of the client type name; job becomes Job via
    /// JobDataCollectClient.
    /// </summary>
    protected Type GetObjectType(ref string objectName) {
      if (TryGetObjectType(objectName, out var objectType)) {
        objectName = objectType.Name[..objectName.Length];
        return objectType;
      }

      // The exception message is the name, which callers wrap into a NotFound issue.
      throw new ArgumentException(objectName);
    }

    /// <summary>
    /// Takes the first public method whose name matches ordinally and which has two parameters, the
    /// request and CallOptions; an unknown type yields false.
    /// </summary>
    protected bool TryGetMethod(string objectName, string methodName,
      [NotNullWhen(true)] out MethodInfo? methodType) {
      TryGetObjectType(objectName, out var type);
      methodType = type?.GetMethods()
        .FirstOrDefault(info => info.Name.EqualsOrdinal(methodName) && info.GetParameters().Length == 2);

      return methodType != null;
    }

    /// <summary>
    /// Resolves the client type and method, builds the request message from the method's first
    /// parameter type via argFunc, creates the client over the channel and calls it with headers
    /// and deadline. The raw call object is returned, either unary or streaming, for AsAsync or
    /// AsStream to unwrap.
    /// </summary>
    protected object InvokeMethod(Channel channel, string objectName, string methodName, Func< Type, object> argFunc,
      DateTime? timeout,
      CancellationToken cancellation) {
      // Passing by ref corrects the casing of objectName before the method lookup uses it.
      var objectType = GetObjectType(ref objectName);

      if (!TryGetMethod(objectName, methodName, out var methodType))
        throw new ArgumentException(methodName);

      var argType = methodType.GetParameters()[0].ParameterType;

      var argument = argFunc(argType);
      var proxy = Activator.CreateInstance(objectType, channel);

      var headers = channel.Headers;
      // The correlation id goes out in "D" format, for example 8-4-4-4-12 hex digits with hyphens.
      headers.Add("correlation-id", CorrelationId.ToString("D"));

      // timeout is an absolute UTC deadline; null means the call has none.
      var options = new CallOptions(headers: headers, deadline: timeout, cancellationToken: cancellation);

      return methodType.Invoke(proxy, new[] { argument, options })!;
    }

    /// <summary>
    /// Unary calls expose a ResponseAsync task; after awaiting it, Result is read by reflection
    /// because the message type is known only at run time. A result that is not an IMessage gives
    /// null.
    /// </summary>
    protected static async Task<IMessage?> AsAsync(object result) {
      var responseTask = result.GetType().GetProperty("ResponseAsync")?.GetValue(result) as Task;
      await responseTask!;
      return responseTask!.GetType().GetProperty("Result")?.GetValue(responseTask) as IMessage;
    }

    /// <summary>
    /// Server-streaming calls expose their messages through ResponseStream, which Receive reads to
    /// the end with ReadAllAsync.
    /// </summary>
    protected static IAsyncStreamReader<IMessage> AsStream(object result) {
      return (IAsyncStreamReader<IMessage>)result.GetType().GetProperty("ResponseStream")!
        .GetValue(result);
    }

    /// <summary>
    /// Creates an empty request message and sets each input entry on the property of the same name,
    /// matched ordinally; an unknown key throws ArgumentException, which callers report as
    /// NotFound.
    /// </summary>
    protected static object? AsArgument(Type type, Dictionary<string, object?>? input) {
      var argument = Activator.CreateInstance(type);

      if (input != null)
        foreach (var (Key, value) in input) {
          object? arg = value;
          var field = type.GetProperties().FirstOrDefault(info => info.Name.EqualsOrdinal(Key)) ??
                      throw new ArgumentException(Key);


          var fieldType = field.PropertyType;
          // Repeated fields have no setter, so the given array is written into the RepeatedField's
          // non-public array and count fields; three ids give a count of 3.
          if (fieldType.Name.StartsWithOrdinal("RepeatedField") &&
              fieldType.Namespace == "Google.Protobuf.Collections") {
            if (arg is not Array collectionObject)
              throw new ArgumentException("Array is expected", Key);

            var collection = field.GetValue(argument);

            fieldType.GetField("array", BindingFlags.NonPublic | BindingFlags.Instance)!
              .SetValue(collection, collectionObject);

            fieldType.GetField("count", BindingFlags.NonPublic | BindingFlags.Instance)!
              .SetValue(collection, collectionObject.Length);
          } else {
            // Other values are assigned as given, so their run-time type must match the property
            // type.
            field.SetValue(argument, arg);
          }
        }

      return argument;
    }
  }


  class Query : RpcProtobufEnumerator {
    public Query(Request request)
      : base(request) {
    }

    /// <summary>
    /// Singletons are read with one unary Get{Name}Async call and yield one message. Other classes
    /// use a streaming list call carrying the WQL as a filter message, with EventLog using
    /// GetEventLogs.
    /// </summary>
    protected override async IAsyncEnumerable< IMessage> Receive(Channel channel, Request request,
      [System.Runtime.CompilerServices.EnumeratorCancellation]
      CancellationToken cancellation) {
      if (!request.IsQuery(out var query) || !query.IsSelect(out var select))
        throw new InvalidOperationException("Invalid operation");

      var wql = select.GetSelectQuery(out _, out var objectName);

      if (IsSingleton(objectName)) {
        object result;
        try {
          // The singleton read sends an empty request message and no deadline; the Timeout option
          // is not applied on this path.
          result = InvokeMethod(channel, objectName, "Get" + objectName + "Async",
            _ => AsArgument(_, null), null, cancellation);
        } catch (ArgumentException e) {
          e.Data.Add(ExceptionDetail.RequestIssue, new NotFound.Class(e.Message));
          throw;
        }

        yield return (await AsAsync(result))!;
        yield break;
      }


      object portion;

      try {
        // When the select has a filter it is appended as a where clause, so ParseQuery sees one
        // statement; the lambda ignores the parameter type because ParseQuery picks the filter
        // type by Namespace.
        portion = InvokeMethod(channel, objectName,
          objectName.EqualsOrdinal("EventLog") ? "GetEventLogs" : "Get" + objectName + "ListByCustomFilter",
          _ =>
            ParseQuery(query.GetSelectFilter(out var filter)
              ? $"{wql} where {filter}"
              : wql),
          null, cancellation);
      } catch (ArgumentException e) {
        e.Data.Add(ExceptionDetail.RequestIssue, new NotFound.Class(e.Message));
        throw;
      }

      await foreach (var message in AsStream(portion).ReadAllAsync(cancellation))
        yield return message;
    }

    /// <summary>
    /// Maps a WQL comparison token to the enum member of the same meaning; a token not listed
    /// throws SwitchExpressionException.
    /// </summary>
    static T GetOperation<T>(string line) where T : struct, Enum {
      return Enum.Parse< T>(line switch {
        "<" => "L",
        "<=" => "Le",
        ">" => "Bg",
        ">=" => "Bge",
        "=" => "Eq",
        "<>" => "Neq",
        "!=" => "Neq",
        "IsNull" => "IsNull",
        "IsNotNull" => "IsNotNull"
      });
    }

    /// <summary>
    /// Selects the filter message types of the current namespace; both sets share the member names
    /// that the dynamic code in ParseQueryImpl relies on.
    /// </summary>
    object ParseQuery(string query) {
      switch (Namespace) {
        case DisNamespace.BackupServer:
          return ParseQueryImpl<pelrinor.GeneralFilter, pelrinor.SimpleFilter,
            pelrinor.ComposedFilter, pelrinor.SimpleFilter.Types.Operation,
            pelrinor.ComposedFilter.Types.Type>(query);
        case DisNamespace.EnterpriseManagerServer:
          return ParseQueryImpl<EmPelriNor.GeneralFilter, EmPelriNor.SimpleFilter,
            EmPelriNor.ComposedFilter, EmPelriNor.SimpleFilter.Types.Operation,
            EmPelriNor.ComposedFilter.Types.Type>(query);
        default:
          throw new InvalidOperationException(Namespace.ToString());
      }
    }

    /// <summary>
    /// Builds a GeneralFilter from the WQL tokens with a current Scope and a stack for parentheses.
    /// A Scope holds the pending simple condition, the composed filter of its level and a pending
    /// AND group. The AND group gives AND precedence over OR.
    /// </summary>
    static TGeneralFilter ParseQueryImpl<TGeneralFilter, TSimpleFilter, TComposedFilter, TOperation, TType>(
      string query
    )
      where TGeneralFilter : class, new()
      where TSimpleFilter : class, new()
      where TComposedFilter : class, new()
      where TOperation : struct, Enum
      where TType : struct, Enum {
      string _TrimQuotes(string arg) {
        if (arg.StartsWith('"') && arg.EndsWith('"'))
          return arg[1..^1];
        return arg;
      }

      var wql = WqlParser.Parse(query);

      var generalFilter = new TGeneralFilter();

      var dictionary = new Dictionary< string, TOperation> {
        ["<"] = Enum.Parse< TOperation>("L"),
        ["<="] = Enum.Parse< TOperation>("Le"),
        [">"] = Enum.Parse< TOperation>("Bg"),
        [">="] = Enum.Parse< TOperation>("Bge"),
        ["="] = Enum.Parse< TOperation>("Eq"),
        ["<>"] = Enum.Parse< TOperation>("Neq"),
        ["!="] = Enum.Parse< TOperation>("Neq"),
        ["IsNull"] = Enum.Parse< TOperation>("IsNull"),
        ["IsNotNull"] = Enum.Parse< TOperation>("IsNotNull")
      };

      var typeFilter = new Dictionary< string, TType> {
        ["unspecified"] = Enum.Parse< TType>("Unspecified"),
        ["and"] = Enum.Parse< TType>("And"),
        ["or"] = Enum.Parse< TType>("Or")
      };

      Scope<TSimpleFilter, TComposedFilter> ctx = new Scope<TSimpleFilter, TComposedFilter>();

      var stack = new Stack< Scope<TSimpleFilter, TComposedFilter>>();

      foreach (var token in wql.Filter) {
        switch (token.Type) {
          case WqlParser.TokenType.FieldName:
            // A field name starts a simple condition if none is pending, otherwise it overwrites
            // the pending one's field.
            ctx.Simple ??= new TSimpleFilter();
            ((dynamic)ctx.Simple).FieldName = token.Value;
            continue;
          // Operator and value tokens assume a field name came first; the operator text must be a
          // dictionary key, or the lookup throws KeyNotFoundException.
          case WqlParser.TokenType.Operator:
            ((dynamic)ctx.Simple!).Operation = dictionary[token.Value];
            continue;
          // Surrounding double quotes are removed, so "abc" is sent as abc; the value is always
          // assigned as a string.
          case WqlParser.TokenType.Value:
            ((dynamic)ctx.Simple!).Value = _TrimQuotes(token.Value);
            continue;
          // An opening parenthesis saves the current scope and starts an empty one for the group.
          case WqlParser.TokenType.Open:
            stack.Push(ctx);
            ctx = new Scope<TSimpleFilter, TComposedFilter>();
            continue;
          case WqlParser.TokenType.Close:
            // If the enclosing scope holds no composed filter, the popped scope is dropped and ctx
            // stays as the inner scope without any merge.
            var parent = stack.Pop();

            if (parent.Composed == null && parent.ComposedAnd == null)
              continue;

            // Otherwise the inner scope is closed like at end of input and attached to the parent,
            // through its pending AND group if any. Example: a and (b or c) gives AND{a, OR{b,
            // c}}.
            if (ctx.Composed != null) {
              if (ctx.ComposedAnd != null) {
                if (ctx.Simple != null) {
                  ((dynamic)ctx.ComposedAnd).Simples.Add(ctx.Simple);
                  ctx.Simple = null;
                }

                ((dynamic)ctx.Composed).ComposedFilters.Add(ctx.ComposedAnd);
                ctx.ComposedAnd = null;
              } else if (ctx.Simple != null) {
                ((dynamic)ctx.Composed).Simples.Add(ctx.Simple);
                ctx.Simple = null;
              }

              if (parent.Composed != null) {
                if (parent.ComposedAnd != null) {
                  ((dynamic)parent.ComposedAnd).ComposedFilters.Add(ctx.Composed);
                  ((dynamic)parent.Composed).ComposedFilters.Add(parent.ComposedAnd);
                  parent.ComposedAnd = null;
                } else {
                  ((dynamic)parent.Composed).ComposedFilters.Add(ctx.Composed);
                }
              } else {
                parent.Composed = ctx.Composed;
              }
            } else if (ctx.Simple != null) {
              parent.Simple = ctx.Simple;
            }

            ctx = parent;

            continue;
          // Composition tokens are looked up exactly as "and" or "or". The first one, or one
          // matching the current type, adds the pending condition to Composed and sets its type.
          // Example: a or b gives OR{a, b}.
          case WqlParser.TokenType.Composition:
            ctx.Composed ??= new TComposedFilter();

            if (((dynamic)ctx.Composed).Type == typeFilter["unspecified"] ||
                ((dynamic)ctx.Composed).Type == typeFilter[token.Value]) {
              if (ctx.ComposedAnd != null) {
                ((dynamic)ctx.ComposedAnd).Simples.Add(ctx.Simple);
                ((dynamic)ctx.Composed).ComposedFilters.Add(ctx.ComposedAnd);
                ctx.ComposedAnd = null;
              } else {
                ((dynamic)ctx.Composed).Simples.Add(ctx.Simple);
                ((dynamic)ctx.Composed).Type = typeFilter[token.Value];
              }
            } else if (Equals(typeFilter[token.Value], typeFilter["or"])) {
              ((dynamic)ctx.Composed).Simples.Add(ctx.Simple);
              // AND followed by OR wraps the finished AND group as a child of a new OR, so a and b
              // or c becomes OR{c, AND{a, b}}.
              var composedOr = new TComposedFilter();
              ((dynamic)composedOr).Type = typeFilter["or"];
              ((dynamic)composedOr).ComposedFilters.Add(ctx.Composed);
              ctx.Composed = composedOr;
            } else {
              // OR followed by AND opens an AND group for the pending condition, so a or b and c
              // becomes OR{a, AND{b, c}}.
              ctx.ComposedAnd ??= new TComposedFilter();
              ((dynamic)ctx.ComposedAnd).Type = typeFilter["and"];
              ((dynamic)ctx.ComposedAnd).Simples.Add(ctx.Simple);
            }

            // The pending condition now sits in a group, so the next field name starts a new one.
            ctx.Simple = null;
            continue;
        }
      }

      // At end of input the pending condition and AND group are folded in as at a closing
      // parenthesis; a lone condition becomes GeneralFilter.Simple, and no tokens leave the filter
      // empty.
      if (ctx.Composed != null) {
        if (ctx.ComposedAnd != null) {
          if (ctx.Simple != null) {
            ((dynamic)ctx.ComposedAnd).Simples.Add(ctx.Simple);
            ctx.Simple = null;
          }

          ((dynamic)ctx.Composed).ComposedFilters.Add(ctx.ComposedAnd);
          ctx.ComposedAnd = null;
        } else if (ctx.Simple != null) {
          ((dynamic)ctx.Composed).Simples.Add(ctx.Simple);
          ctx.Simple = null;
        }

        ((dynamic)generalFilter).Composed = ctx.Composed;
      } else if (ctx.Simple != null) {
        ((dynamic)generalFilter).Simple = ctx.Simple;
      }


      return generalFilter;
    }


    /// <summary>
    /// A struct, so pushing and assigning copy it; changes to the popped parent count only because
    /// it is assigned back to ctx.
    /// </summary>
    struct Scope<TSimpleFilter, TComposedFilter>
      where TSimpleFilter : class, new()
      where TComposedFilter : class, new() {
      public Scope(TSimpleFilter? simple, TComposedFilter? composed, TComposedFilter? and) {
        Simple = simple;
        Composed = composed;
        ComposedAnd = and;
      }

      public TSimpleFilter? Simple { get; set; }

      public TComposedFilter? Composed { get; set; }

      public TComposedFilter? ComposedAnd { get; set; }
    }
  }


  class Instance : RpcProtobufEnumerator {
    public Instance(Request request)
      : base(request) {
    }

    /// <summary>
    /// Reads one object from an instance path: singletons by Get{Class}Async, others by
    /// Get{Class}ByIdAsync with the path's key values as request fields. An unknown class, method
    /// or field becomes NotFound.Class, and a gRPC NotFound status becomes NotFound.Instance.
    /// </summary>
    protected override async IAsyncEnumerable< IMessage> Receive(Channel channel, Request request,
      [System.Runtime.CompilerServices.EnumeratorCancellation]
      CancellationToken cancellationToken) {
      if (!request.IsInstance(out var instance))
        throw new InvalidOperationException("Invalid operation");

      var className = ParsePath(instance.GetInstancePath(), out var input);

      var getMethod = IsSingleton(className) ? $"Get{className}Async" : $"Get{className}ByIdAsync";

      object result;

      try {
        // The Timeout option becomes an absolute deadline counted from now.
        result = InvokeMethod(channel, className, getMethod,
          _ => AsArgument(_, input), _RequestTimeout is null ? null : DateTime.UtcNow.Add(_RequestTimeout.Value),
          cancellationToken);
      } catch (ArgumentException e) {
        e.Data.Add(ExceptionDetail.RequestIssue, new NotFound.Class(e.Message));
        throw;
      }

      IMessage message;

      try {
        // The RPC status surfaces when the response task is awaited, so the NotFound mapping wraps
        // AsAsync rather than InvokeMethod.
        message = (await AsAsync(result))!;
      } catch (RpcException e) when (e.StatusCode == StatusCode.NotFound) {
        e.Data.Add(ExceptionDetail.RequestIssue, new NotFound.Instance(e.Message));
        throw;
      }

      yield return message;
    }

    /// <summary>
    /// Collects key-value pairs from the path's filter into input and returns its class name. When
    /// InstanceUid is the only key it is renamed Id, so InstanceUid with "42" gives {Id: 42}; with
    /// a second key, InstanceUid keeps its name.
    /// </summary>
    static string ParsePath(string path, out Dictionary< string, object?> input) {
      input = new Dictionary< string, object?>();

      var wql = WqlParser.Parse(path);

      var onlyOneID = wql.Filter.Count(token => token.Type == WqlParser.TokenType.FieldName) == 1;

      string _TrimQuotes(string arg) {
        if (arg.StartsWith('"') && arg.EndsWith('"'))
          return arg[1..^1];
        return arg;
      }

      string key = string.Empty;
      // A value is stored under the latest field name, and values before any field name are
      // skipped; a repeated key throws ArgumentException from Dictionary.Add.
      foreach (var token in wql.Filter) {
        if (token.Type == WqlParser.TokenType.FieldName) {
          key = token.Value;
        } else if (token.Type == WqlParser.TokenType.Value && !string.IsNullOrEmpty(key)) {
          input.Add(key == "InstanceUid" && onlyOneID ? "Id" : key, _TrimQuotes(token.Value));
        }
      }

      return wql.Class;
    }
  }

  class Call : RpcProtobufEnumerator {
    public Call(Request request)
      : base(request) {
    }

    /// <summary>
    /// Runs a method call. Count on BackupServer is redirected, and ExternalPlatform.GetJwtToken is
    /// answered locally with a token. A method with an Async variant is called as unary, any other
    /// as server streaming.
    /// </summary>
    protected override async IAsyncEnumerable< IMessage> Receive(Channel channel, Request request,
      [System.Runtime.CompilerServices.EnumeratorCancellation]
      CancellationToken cancellation) {
      if (!request.IsCall(out var call))
        throw new InvalidOperationException("Invalid operation");

      var callName = call.GetCallName();
      var callClass = call.GetCallClass();

      var Input = GetCallArguments(call);

      // Count fix
      if (callName.EqualsOrdinal("Count") && Namespace == DisNamespace.BackupServer) {
        // On the backup server Count goes to the namespace singleton with the target class as
        // ClassName. The class is resolved first so its casing matches, and an unknown class
        // becomes NotFound.Class. Count on job sends ClassName Job to BackupServer.
        try {
          GetObjectType(ref callClass);
        } catch (ArgumentException e) {
          e.Data.Add(ExceptionDetail.RequestIssue, new NotFound.Class(e.Message));
          throw;
        }

        Input.Add("ClassName", callClass);
        callClass = Namespace.ToString();
      }

      if (callClass.EqualsOrdinal("ExternalPlatform") && callName.EqualsOrdinal("GetJwtToken")) {
        // The first argument value, lowercased, becomes part of the name passed to
        // RequestAccessToken; with no arguments First throws.
        var connectionAddress = Input.Values.First()!.ToString()!.ToLowerInvariant();
        var jwtToken = await channel.RequestAccessToken($"cyleno-platform-service_{connectionAddress}", cancellation);
        if (jwtToken == null) {
          throw new NotSupportedException("ExternalPlatform.GetJwtToken requires authentication");
        }

        // The token is returned in the Result field of a locally built message instead of an RPC
        // reply.
        var backupServerGetRestAPIConnectionInfoOutputParameters =
          new pelrinor.BackupServerGetStartupKeyOutputParameters() {
            Result = jwtToken.EncodedValue
          };

        yield return backupServerGetRestAPIConnectionInfoOutputParameters;
        yield break;
      }

      // A two-parameter {Name}Async method decides the unary path; if none exists, the streaming
      // path is tried with the plain name.
      if (TryGetMethod(callClass, callName + "Async", out _)) {
        object response;

        try {
          response = InvokeMethod(channel, callClass, callName + "Async",
            type => AsArgument(type, Input),
            _RequestTimeout is null ? null : DateTime.UtcNow.Add(_RequestTimeout.Value), cancellation);
        } catch (ArgumentException e) {
          e.Data.Add(ExceptionDetail.RequestIssue, new NotFound.Method(e.Message));
          throw;
        }

        var rpcMessageResult = (await AsAsync(response))!;

        // For BackupServer.GetRestAPIConnectionInfo the reply's Token is filled with a locally
        // requested access token; without a token the call fails with NotSupportedException.
        if (callClass.EqualsOrdinal("BackupServer") &&
            callName.EqualsOrdinal("GetRestAPIConnectionInfo")) {
          var jwtToken = await channel.RequestAccessToken($"cyleno-rest", cancellation);
          if (jwtToken == null) {
            throw new NotSupportedException("BackupServer.GetRestAPIConnectionInfo requires authentication");
          }

          (rpcMessageResult as pelrinor.BackupServerGetRestAPIConnectionInfoOutputParameters)!.Token =
            jwtToken.EncodedValue;
        }

        yield return rpcMessageResult;
        yield break;
      }

      object stream;

      try {
        // An unknown streaming method or argument field is reported as NotFound.Method, like on
        // the unary path.
        stream = InvokeMethod(channel, callClass, callName,
          type => AsArgument(type, Input),
          _RequestTimeout is null ? null : DateTime.UtcNow.Add(_RequestTimeout.Value), cancellation);
      } catch (ArgumentException e) {
        e.Data.Add(ExceptionDetail.RequestIssue, new NotFound.Method(e.Message));
        throw;
      }

      await foreach (var message in AsStream(stream).ReadAllAsync(cancellation))
        yield return message;
    }

    /// <summary>
    /// Starts from the call's argument dictionary and, unless the class is a singleton or isPath is
    /// set, adds each key-value pair from the WQL path with quotes trimmed. A value before any
    /// field name is added under the empty key, and a key already present throws.
    /// </summary>
    Dictionary< string, object?> GetCallArguments(Interaction.INode call) {
      static string _TrimQuotes(string arg) {
        if (arg.StartsWith('"') && arg.EndsWith('"'))
          return arg[1..^1];
        return arg;
      }

      var Input = call.GetCallArgumentsDictionary();

      var wqlPath = call.GetCallPath(out var isPath);

      if (IsSingleton(call.GetCallClass()) || isPath) return Input;

      var wql = WqlParser.Parse(wqlPath);

      var key = string.Empty;
      foreach (var token in wql.Filter)
        if (token.Type == WqlParser.TokenType.FieldName) {
          key = token.Value;
        } else if (token.Type == WqlParser.TokenType.Value) {
          Input.Add(key, _TrimQuotes(token.Value));
        }

      return Input;
    }
  }
}
