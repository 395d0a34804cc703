/*
 * Base for setup functions. SetCallback must be called first; it stores the callback and creates
 * the file logger and the property accessor. Execute(out data) then runs the derived step, logs
 * its start and end, and maps any exception to the error exit code. Derived steps read and write
 * properties through the protected helpers, including large secured values spread across numbered
 * chunk properties.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.Extensions.Logging;
using MelneRio.Analytics.SetupExtension.Auxiliary;
using Cyleno.Setup.Extensions.Types;

namespace MelneRio.Analytics.SetupExtension.SetupFunctions
{
    public abstract class SetupFunctionBase : ISetupFunction, ISetupClient
    {
        private ISetupCallback _callback = null!;
        private ILogger _log;
        private PropertyReaderWriter _propertyReaderWriter;

        /// <summary>
        /// Throws until SetCallback has created the logger.
        /// </summary>
        internal ILogger Log => _log ?? throw new ArgumentNullException($"{nameof(_log)} is null.");

        protected abstract ExitCode Execute();

        public void SetCallback(ref ISetupCallback callback)
        {
            _callback = callback;
            _log = new SetupLogger(new Auxiliary.Logger.FileLogMessageAcceptor(GetType().Name), GetType().Name);
            _propertyReaderWriter = new PropertyReaderWriter(_callback, Log);
        }

        public uint Execute(out string data)
        {
            // The output data is always empty.
            data = string.Empty;

            ExitCode exitCode;

            try
            {
                Log.LogInformation("Execute begins.");
                exitCode = Execute();
                Log.LogInformation("Execute finished. Exit code: {exitCode}", exitCode);
            }
            catch (Exception e)
            {
                Log.LogError(e, "Execute failed.");
                exitCode = ExitCode.Error;
            }

            return (uint)exitCode;
        }

        public virtual void CleanUp()
        {
        }

        protected string ReadCallbackProperty(string parameterName)
        {
            return _propertyReaderWriter.GetProperty(parameterName);
        }

        protected string ReadSecuredCallbackProperty(string parameterName)
        {
            return _propertyReaderWriter.GetSecuredProperty(parameterName);
        }

        /// <summary>
        /// Joins the chunks in array order into one string.
        /// </summary>
        protected string ReadSecuredChunkedCallbackProperty(string[] parameterNames)
        {
            return string.Concat(parameterNames.Select(ReadSecuredCallbackProperty));
        }

        protected void WriteSecuredCallbackProperty<T>(T value, string parameterName)
        {
            _propertyReaderWriter.SetProperty(value, parameterName, true);
        }

        /// <summary>
        /// Grows each chunk one character at a time until its UTF-16 byte count would exceed
        /// chunkSizeBytes, then writes it to the next property name. An empty value writes nothing.
        /// </summary>
        protected void WriteSecuredChunkedCallbackProperty(string value, string[] parameterNames, int chunkSizeBytes)
        {
            int pos = 0;
            int i = 0;

            while (pos < value.Length)
            {
                int count = 1;

                while (count <= value.AsSpan(pos).Length &&
                       Encoding.Unicode.GetByteCount(value.AsSpan(pos, count)) <= chunkSizeBytes)
                {
                    ++count;
                }

                // The inner loop stops one past the longest fit. With 65,536 bytes and two-byte
                // characters it stops at 32,769, leaving 32,768. For a short tail it stops at the
                // remaining length plus one.
                count--;

                var chunk = value.AsSpan(pos, count);

                WriteSecuredCallbackProperty(chunk.ToString(), parameterNames[i]);

                pos += count;
                i++;
            }
        }
    }
}
