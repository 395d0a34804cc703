using System;
using Grpc.Core;
using Grpc.Net.Client;
using System.Net.Http;
using Microsoft.Extensions.Logging;
using Cyleno.Setup.Extensions.Helpers;
using Cyleno.Setup.Extensions.Host.Log;
using Cyleno.Setup.Extensions.Types;
using Cyleno.Setup.Extensions.Types.Enums;

namespace Cyleno.Setup.Extensions.Host
{

    /// <summary>
    /// Class for VM setup callback impementation. This callback is called by extensions.
    /// </summary>
    public class VmCallbackClientImpl : ISetupCallback
    {
        /// <summary>
        /// Logger
        /// </summary>
        private static ILogger<VmCallbackClientImpl>? _logger = ApplicationLogging.LoggerFactory?.CreateLogger<VmCallbackClientImpl>();
        /// <summary>
        /// GrpcChannel to callback
        /// </summary>
        private readonly GrpcChannel _cnl;
        /// <summary>
        /// gRPC client to callback
        /// </summary>
        private readonly VmSetupCallback.VmSetupCallbackSvc.VmSetupCallbackSvcClient _clt;
        /// <summary>
        /// String coder
        /// </summary>
        private readonly StringCoder _coder;
        /// <summary>
        /// Used by WriteLog so a log line still shows up in a debugger when the gRPC call fails.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "OutputDebugStringW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void OutputDebugString(string lpOutputString);

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="entropy">Entropy for string coding</param>
        /// <param name="callbackPort">Callback port number</param>
        public VmCallbackClientImpl(byte[] entropy, UInt16 callbackPort)
        {
            // Strings go over the channel encoded with this entropy, so the server side has to use
            // the same entropy to read them.
            _coder = new StringCoder(entropy);

            // No proxy is used, so calls to the loopback address go straight to the local callback
            // server.
            GrpcChannelOptions _options = new()
            {
                // Disable gRPC proxy for local communication.
                HttpHandler = new HttpClientHandler
                {
                    UseProxy = false
                }
            };
            _cnl = GrpcChannel.ForAddress($"http://127.0.0.1:{callbackPort}", _options);
            _clt = new VmSetupCallback.VmSetupCallbackSvc.VmSetupCallbackSvcClient(_cnl);
        }


        /// <summary>
        /// Display message to user. Returns user reply.
        /// </summary>
        /// <param name="msgtype">Message type and buttons if any.</param>
        /// <param name="message">Message</param>
        /// <param name="caption">If empty, name of application will be used.</param>
        /// <returns>Selected result.</returns>
        public uint ShowMessage(INSTALLMESSAGE msgtype, string message, string? caption = null)
        {
            // Caption may be null. Whatever EncodeString does with null is what goes on the wire.
            var clientMsg = new VmSetupCallback.ShowMessageMsg
            {
                Caption = _coder.EncodeString(caption),
                Text = _coder.EncodeString(message),
                Installmsg = (int)msgtype
            };
            // The call blocks until the user or the remote side answers. gRPC failures are not
            // caught here and reach the extension.
            uint result = _clt.ShowMessage(clientMsg).Value;
            // If no result was returned (0), the default result is used
            if (result == 0)
            {
                // The low four bits of msgtype hold the button set, for example 0x4 for Yes/No.
                var stype = (ISetupCallback.VmMessageBoxButton)((uint)msgtype & 15);
                // Mask 3840 is 0xF00, the default-button bits. For example 0x104 keeps 0x100.
                var dbtn = (ISetupCallback.VmMessageBoxDefaultButton)((uint)msgtype & 3840);
                // The default button decides the result. If the button set is not known, the
                // result is VmIdnone.
                result = (uint)GetDefaultResult(stype, dbtn);
            }
            return result;
        }

        /// <summary>
        /// Write string to setup log file
        /// </summary>
        /// <param name="text">Text</param>
        public void WriteLog(string text)
        {
            // Logging must never throw back into the extension, so every failure is only echoed to
            // the debugger.
            try
            {
                // A null text throws here, and the catch only reports it to the debugger.
                OutputDebugString($"Length={text.Length}.");
                OutputDebugString(text);
                var clientMsg = new VmSetupCallback.WriteLogMsg
                {
                    Text = _coder.EncodeString(text)
                };
                _clt.WriteLog(clientMsg);
            }
            catch (Exception ex)
            {
                OutputDebugString(ex.ToString());
                if (ex.InnerException != null)
                {
                    OutputDebugString(ex.InnerException.ToString());
                }
            }
        }

        /// <summary>
        /// Gets paths and state of component.
        /// </summary>
        /// <param name="productCode">GUID</param>
        /// <param name="componentId">GUID</param>
        /// <param name="iState">State of component.</param>
        /// <returns></returns>
        public string GetComponentPath(string productCode, string componentId, out INSTALLSTATE iState)
        {
            // Both GUIDs are sent encoded, and the returned path is decoded with the same coder.
            var result = _clt.GetComponentPath(new VmSetupCallback.GetComponentPathMsg
            {
                ComponentId = _coder.EncodeString(componentId),
                ProductCode = _coder.EncodeString(productCode)
            });
            // The remote integer is cast straight to INSTALLSTATE without a range check.
            iState = (INSTALLSTATE)result.IState;
            return _coder.DecodeString(result.Path);
        }

        /// <summary>
        /// Gets components state and action to be done.
        /// </summary>
        /// <param name="componentName">Component name</param>
        /// <param name="iState">Component state</param>
        /// <param name="iAction">Action</param>
        /// <returns>RETVAL</returns>
        public uint GetComponentState(string componentName, out INSTALLSTATE iState, out INSTALLSTATE iAction)
        {
            // RetVal is passed through unchanged, so callers must read it as the remote status
            // code.
            var result = _clt.GetComponentState(new VmSetupCallback.GetComponentStateMsg
            {
                ComponentName = _coder.EncodeString(componentName)
            });
            iState = (INSTALLSTATE)result.IInstalled;
            iAction = (INSTALLSTATE)result.IAction;
            return result.RetVal;
        }

        /// <summary>
        /// Gets value of property.
        /// </summary>
        /// <param name="name">Name</param>
        /// <returns></returns>
        public string GetProperty(string name) => _coder.DecodeString(_clt.GetProperty(new VmSetupCallback.GetPropertyMsg { Name = _coder.EncodeString(name) }).Value);

        /// <summary>
        /// Sets value of property.
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="value">Value</param>
        public void SetProperty(string name, string value)
             => _clt.SetProperty(new VmSetupCallback.SetPropertyMsg
             {
                 Name = _coder.EncodeString(name),
                 Value = _coder.EncodeString(value)
             });

        /// <summary>
        /// Sets new security property.
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="value">Value (Password)</param>
        public void SetSecureProperty(string name, string value)
             => _clt.SetSecureProperty(new VmSetupCallback.SetPropertyMsg
             {
                 Name = _coder.EncodeString(name),
                 Value = _coder.EncodeString(value)
             });

        /// <summary>
        /// GetDefaultResult helper function.
        /// </summary>
        /// <param name="buttons">Buttons</param>
        /// <param name="defaultButton">Default button</param>
        /// <returns>MessageBox result</returns>
        private ISetupCallback.VmMessageBoxResult GetDefaultResult(ISetupCallback.VmMessageBoxButton buttons, ISetupCallback.VmMessageBoxDefaultButton defaultButton)
        {
            // Any default button other than the first picks the last listed button for two-button
            // sets. For example OK/Cancel with the second button as default returns Cancel.
            switch (buttons)
            {
                case ISetupCallback.VmMessageBoxButton.VmOk:
                    return ISetupCallback.VmMessageBoxResult.VmIdok;
                case ISetupCallback.VmMessageBoxButton.VmOkCancel:
                    return (defaultButton == ISetupCallback.VmMessageBoxDefaultButton.VmDefaultFirstButton)
                        ? ISetupCallback.VmMessageBoxResult.VmIdok : ISetupCallback.VmMessageBoxResult.VmIdcancel;
                case ISetupCallback.VmMessageBoxButton.VmAbortRetryIgnore:
                    return defaultButton == ISetupCallback.VmMessageBoxDefaultButton.VmDefaultFirstButton ?
                        ISetupCallback.VmMessageBoxResult.VmIdabort : defaultButton == ISetupCallback.VmMessageBoxDefaultButton.VmDefaultSecondButton ?
                        ISetupCallback.VmMessageBoxResult.VmIdretry : ISetupCallback.VmMessageBoxResult.VmIdignore;
                case ISetupCallback.VmMessageBoxButton.VmYesNoCancel:
                    return defaultButton == ISetupCallback.VmMessageBoxDefaultButton.VmDefaultFirstButton ?
                        ISetupCallback.VmMessageBoxResult.VmIdyes : defaultButton == ISetupCallback.VmMessageBoxDefaultButton.VmDefaultSecondButton ?
                        ISetupCallback.VmMessageBoxResult.VmIdno : ISetupCallback.VmMessageBoxResult.VmIdcancel;
                case ISetupCallback.VmMessageBoxButton.VmYesNo:
                    return (defaultButton == ISetupCallback.VmMessageBoxDefaultButton.VmDefaultFirstButton) ?
                        ISetupCallback.VmMessageBoxResult.VmIdyes : ISetupCallback.VmMessageBoxResult.VmIdno;
                case ISetupCallback.VmMessageBoxButton.VmRetryCancel:
                    return (defaultButton == ISetupCallback.VmMessageBoxDefaultButton.VmDefaultFirstButton) ?
                        ISetupCallback.VmMessageBoxResult.VmIdretry : ISetupCallback.VmMessageBoxResult.VmIdcancel;
            }
            // Button sets not listed above fall through to VmIdnone.
            return ISetupCallback.VmMessageBoxResult.VmIdnone;
        }

    }
}
