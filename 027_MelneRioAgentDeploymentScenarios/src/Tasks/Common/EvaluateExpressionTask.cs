/*
 * Evaluates an expression string from the store and writes the result back. The result type is
 * chosen at runtime from a type name that is also read from the store. Start resolves the type,
 * binds the private generic EvaluateExpression to it through reflection, and invokes it with a
 * StoreValueReader as the expression scope. The work is synchronous, so the returned task is
 * already complete.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation.Core;
using Cyleno.Deployment.Implementation.Store;
using Cyleno.Practices.ExpressionEvaluator;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Common
{
    internal class EvaluateExpressionTask : ITask
    {
        private readonly string _expressionKey;
        private readonly string _typeKey;
        private readonly string _resultKey;
        
        public EvaluateExpressionTask(Guid guid, string expressionKey, string typeKey, string resultKey)
        {
            Guid = guid;

            // Empty key names are rejected with ArgumentNullException, just as null ones are.
            if (string.IsNullOrEmpty(expressionKey))
            {
                throw new ArgumentNullException(nameof(expressionKey));
            }
            if (string.IsNullOrEmpty(typeKey))
            {
                throw new ArgumentNullException(nameof(typeKey));
            }
            if (string.IsNullOrEmpty(resultKey))
            {
                throw new ArgumentNullException(nameof(resultKey));
            }

            _expressionKey = expressionKey;
            _typeKey = typeKey;
            _resultKey = resultKey;
        }
        
        public Task Start(ITaskSharedStore store)
        {
            var expression = (string) store.Get(_expressionKey);
            var typeName = (string) store.Get(_typeKey);

            // Type.GetType needs an assembly-qualified name for types outside the executing
            // assembly and the core library. "System.Int32" resolves, but a type from another
            // assembly given only by its full name returns null and ends here.
            var resultType = Type.GetType(typeName) ?? throw new Exception("Failed to perform the action. Unknown type: " + typeName + ".");
            // Reflection is needed because T is known only at runtime. The lookup is by name, so
            // renaming or overloading EvaluateExpression breaks it.
            var method = GetType()
                .GetMethod(nameof(EvaluateExpression), BindingFlags.Instance | BindingFlags.NonPublic)
                ?.MakeGenericMethod(resultType);

            if (method == null)
            {
                throw new Exception($"Failed to perform the action. Cannot find: {nameof(EvaluateExpression)}.");
            }

            var reader = new StoreValueReader(store);
            // Because of Invoke, exceptions thrown during evaluation arrive wrapped in
            // TargetInvocationException.
            var result = method.Invoke(this, new object[] {expression, reader});
            store.Set(_resultKey, result);

            return Task.CompletedTask;
        }

        public Guid Guid { get; }

        private T EvaluateExpression<T>(string expression, StoreValueReader reader)
        {
            var expr = new CompiledExpression<T>
            {
                StringToParse = expression,
                AutoResolveEnums = true,
            };

            // Compiled with StoreValueReader as its scope type and run once with the given reader.
            // The compiled delegate is not cached, so each Start compiles the expression again.
            return expr.ScopeCompile<StoreValueReader>()(reader);
        }
    }
}
