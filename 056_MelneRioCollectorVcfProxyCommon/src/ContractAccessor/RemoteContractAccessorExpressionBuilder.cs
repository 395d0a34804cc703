/*
 * Compiles a MethodInfo into a delegate that calls the method on a contract instance with
 * arguments taken from an object array. Delegates are cached in one dictionary per TContract,
 * keyed by method signature, and reused on later calls.
 */
using System;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;
using MelneRio.Collector.Vcf.Proxy.Common.Extensions;

namespace MelneRio.Collector.Vcf.Proxy.Common.ContractAccessor
{
   public static class RemoteContractAccessorExpressionBuilder<TContract>
      where TContract : class
   {
      private static readonly ConcurrentDictionary<string, object> Functions = new ConcurrentDictionary<string, object>();

      public static Func<TContract, object?[], TResult?> Build<TResult>(MethodInfo method)
      {
         string key = method.GetSignature();

         if (Functions.TryGetValue(key, out var func))
         {
            return (Func<TContract, object?[], TResult?>) func;
         }

         var expression = BuildActionExpression<TResult>(method);
         var compiled   = expression.Compile();

         // When two threads compile the same method at once, only the first TryAdd wins and the
         // loser returns the stored delegate, so every caller shares one instance.
         if (Functions.TryAdd(key, compiled))
         {
            return compiled;
         }

         return (Func<TContract, object?[], TResult?>) Functions[key];
      }

      private static Expression<Func<TContract, object?[], TResult?>> BuildActionExpression<TResult>(MethodInfo method)
      {
         var instance  = Expression.Parameter(typeof(TContract));
         var methodArg = Expression.Parameter(typeof(object[]));

         var methodParams = method.GetParameters();

         var arguments = new Expression[methodParams.Length];

         for (var i = 0; i < methodParams.Length; i++)
         {
            var constant = Expression.Constant(i);
            // Element i of the array is cast to the type of parameter i, unboxing value types; an
            // array shorter than the parameter list throws when the delegate runs.
            var cast     = Expression.Convert(Expression.ArrayIndex(methodArg, constant), methodParams[i].ParameterType);

            arguments[i] = cast;
         }

         var methodCall = Expression.Call(instance, method, arguments);

         Expression body = methodCall;

         if (method.ReturnType == typeof(void))
         {
            var result = Expression.Constant(true);

            body = Expression.Block(methodCall, result);
         }

         var lambda = Expression.Lambda<Func<TContract, object?[], TResult?>>(body, instance, methodArg);

         return lambda;
      }
   }
}
