#if NET48
using System;
using Serilog;
using Serilog.Core;
using Serilog.Events;

namespace Cyleno.StructuredLogging
{
	// net48 has no default interface members, so Serilog's ILogger there declares these without bodies:
	// each one forwards to the current logger, as the defaults do on net10.0.
	internal sealed partial class LogWrapper
	{
		public void Write(LogEventLevel level, string messageTemplate) => Inst.Write(level, messageTemplate);
		public void Write<T>(LogEventLevel level, string messageTemplate, T propertyValue) => Inst.Write(level, messageTemplate, propertyValue);
		public void Write<T0, T1>(LogEventLevel level, string messageTemplate, T0 propertyValue0, T1 propertyValue1) => Inst.Write(level, messageTemplate, propertyValue0, propertyValue1);
		public void Write<T0, T1, T2>(LogEventLevel level, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2) => Inst.Write(level, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
		public void Write(LogEventLevel level, string messageTemplate, params object?[]? propertyValues) => Inst.Write(level, messageTemplate, propertyValues);
		public void Write(LogEventLevel level, Exception? exception, string messageTemplate) => Inst.Write(level, exception, messageTemplate);
		public void Write<T>(LogEventLevel level, Exception? exception, string messageTemplate, T propertyValue) => Inst.Write(level, exception, messageTemplate, propertyValue);
		public void Write<T0, T1>(LogEventLevel level, Exception? exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1) => Inst.Write(level, exception, messageTemplate, propertyValue0, propertyValue1);
		public void Write<T0, T1, T2>(LogEventLevel level, Exception? exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2) => Inst.Write(level, exception, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
		public void Verbose(string messageTemplate) => Inst.Verbose(messageTemplate);
		public void Verbose<T>(string messageTemplate, T propertyValue) => Inst.Verbose(messageTemplate, propertyValue);
		public void Verbose<T0, T1>(string messageTemplate, T0 propertyValue0, T1 propertyValue1) => Inst.Verbose(messageTemplate, propertyValue0, propertyValue1);
		public void Verbose<T0, T1, T2>(string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2) => Inst.Verbose(messageTemplate, propertyValue0, propertyValue1, propertyValue2);
		public void Verbose(string messageTemplate, params object?[]? propertyValues) => Inst.Verbose(messageTemplate, propertyValues);
		public void Verbose(Exception? exception, string messageTemplate) => Inst.Verbose(exception, messageTemplate);
		public void Verbose<T>(Exception? exception, string messageTemplate, T propertyValue) => Inst.Verbose(exception, messageTemplate, propertyValue);
		public void Verbose<T0, T1>(Exception? exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1) => Inst.Verbose(exception, messageTemplate, propertyValue0, propertyValue1);
		public void Verbose<T0, T1, T2>(Exception? exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2) => Inst.Verbose(exception, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
		public void Verbose(Exception? exception, string messageTemplate, params object?[]? propertyValues) => Inst.Verbose(exception, messageTemplate, propertyValues);
		public void Debug(string messageTemplate) => Inst.Debug(messageTemplate);
		public void Debug<T>(string messageTemplate, T propertyValue) => Inst.Debug(messageTemplate, propertyValue);
		public void Debug<T0, T1>(string messageTemplate, T0 propertyValue0, T1 propertyValue1) => Inst.Debug(messageTemplate, propertyValue0, propertyValue1);
		public void Debug<T0, T1, T2>(string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2) => Inst.Debug(messageTemplate, propertyValue0, propertyValue1, propertyValue2);
		public void Debug(string messageTemplate, params object?[]? propertyValues) => Inst.Debug(messageTemplate, propertyValues);
		public void Debug(Exception? exception, string messageTemplate) => Inst.Debug(exception, messageTemplate);
		public void Debug<T>(Exception? exception, string messageTemplate, T propertyValue) => Inst.Debug(exception, messageTemplate, propertyValue);
		public void Debug<T0, T1>(Exception? exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1) => Inst.Debug(exception, messageTemplate, propertyValue0, propertyValue1);
		public void Debug<T0, T1, T2>(Exception? exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2) => Inst.Debug(exception, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
		public void Debug(Exception? exception, string messageTemplate, params object?[]? propertyValues) => Inst.Debug(exception, messageTemplate, propertyValues);
		public void Information(string messageTemplate) => Inst.Information(messageTemplate);
		public void Information<T>(string messageTemplate, T propertyValue) => Inst.Information(messageTemplate, propertyValue);
		public void Information<T0, T1>(string messageTemplate, T0 propertyValue0, T1 propertyValue1) => Inst.Information(messageTemplate, propertyValue0, propertyValue1);
		public void Information<T0, T1, T2>(string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2) => Inst.Information(messageTemplate, propertyValue0, propertyValue1, propertyValue2);
		public void Information(string messageTemplate, params object?[]? propertyValues) => Inst.Information(messageTemplate, propertyValues);
		public void Information(Exception? exception, string messageTemplate) => Inst.Information(exception, messageTemplate);
		public void Information<T>(Exception? exception, string messageTemplate, T propertyValue) => Inst.Information(exception, messageTemplate, propertyValue);
		public void Information<T0, T1>(Exception? exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1) => Inst.Information(exception, messageTemplate, propertyValue0, propertyValue1);
		public void Information<T0, T1, T2>(Exception? exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2) => Inst.Information(exception, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
		public void Information(Exception? exception, string messageTemplate, params object?[]? propertyValues) => Inst.Information(exception, messageTemplate, propertyValues);
		public void Warning(string messageTemplate) => Inst.Warning(messageTemplate);
		public void Warning<T>(string messageTemplate, T propertyValue) => Inst.Warning(messageTemplate, propertyValue);
		public void Warning<T0, T1>(string messageTemplate, T0 propertyValue0, T1 propertyValue1) => Inst.Warning(messageTemplate, propertyValue0, propertyValue1);
		public void Warning<T0, T1, T2>(string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2) => Inst.Warning(messageTemplate, propertyValue0, propertyValue1, propertyValue2);
		public void Warning(string messageTemplate, params object?[]? propertyValues) => Inst.Warning(messageTemplate, propertyValues);
		public void Warning(Exception? exception, string messageTemplate) => Inst.Warning(exception, messageTemplate);
		public void Warning<T>(Exception? exception, string messageTemplate, T propertyValue) => Inst.Warning(exception, messageTemplate, propertyValue);
		public void Warning<T0, T1>(Exception? exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1) => Inst.Warning(exception, messageTemplate, propertyValue0, propertyValue1);
		public void Warning<T0, T1, T2>(Exception? exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2) => Inst.Warning(exception, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
		public void Warning(Exception? exception, string messageTemplate, params object?[]? propertyValues) => Inst.Warning(exception, messageTemplate, propertyValues);
		public void Error(string messageTemplate) => Inst.Error(messageTemplate);
		public void Error<T>(string messageTemplate, T propertyValue) => Inst.Error(messageTemplate, propertyValue);
		public void Error<T0, T1>(string messageTemplate, T0 propertyValue0, T1 propertyValue1) => Inst.Error(messageTemplate, propertyValue0, propertyValue1);
		public void Error<T0, T1, T2>(string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2) => Inst.Error(messageTemplate, propertyValue0, propertyValue1, propertyValue2);
		public void Error(string messageTemplate, params object?[]? propertyValues) => Inst.Error(messageTemplate, propertyValues);
		public void Error(Exception? exception, string messageTemplate) => Inst.Error(exception, messageTemplate);
		public void Error<T>(Exception? exception, string messageTemplate, T propertyValue) => Inst.Error(exception, messageTemplate, propertyValue);
		public void Error<T0, T1>(Exception? exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1) => Inst.Error(exception, messageTemplate, propertyValue0, propertyValue1);
		public void Error<T0, T1, T2>(Exception? exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2) => Inst.Error(exception, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
		public void Error(Exception? exception, string messageTemplate, params object?[]? propertyValues) => Inst.Error(exception, messageTemplate, propertyValues);
		public void Fatal(string messageTemplate) => Inst.Fatal(messageTemplate);
		public void Fatal<T>(string messageTemplate, T propertyValue) => Inst.Fatal(messageTemplate, propertyValue);
		public void Fatal<T0, T1>(string messageTemplate, T0 propertyValue0, T1 propertyValue1) => Inst.Fatal(messageTemplate, propertyValue0, propertyValue1);
		public void Fatal<T0, T1, T2>(string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2) => Inst.Fatal(messageTemplate, propertyValue0, propertyValue1, propertyValue2);
		public void Fatal(string messageTemplate, params object?[]? propertyValues) => Inst.Fatal(messageTemplate, propertyValues);
		public void Fatal(Exception? exception, string messageTemplate) => Inst.Fatal(exception, messageTemplate);
		public void Fatal<T>(Exception? exception, string messageTemplate, T propertyValue) => Inst.Fatal(exception, messageTemplate, propertyValue);
		public void Fatal<T0, T1>(Exception? exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1) => Inst.Fatal(exception, messageTemplate, propertyValue0, propertyValue1);
		public void Fatal<T0, T1, T2>(Exception? exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2) => Inst.Fatal(exception, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
		public void Fatal(Exception? exception, string messageTemplate, params object?[]? propertyValues) => Inst.Fatal(exception, messageTemplate, propertyValues);
		public ILogger ForContext<TSource>() => ForContext(typeof(TSource));
		public ILogger ForContext(Type source) => ForContext(Constants.SourceContextPropertyName, source.FullName);
	}
}
#endif
