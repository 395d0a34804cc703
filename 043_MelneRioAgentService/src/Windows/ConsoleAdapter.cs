/*
 * Adjusts the process console through Win32 calls. DisableQuickEditMode clears the quick-edit and
 * mouse-input flags on standard input, so a mouse click in the window does not start a text
 * selection. ConsoleShutdownEvent turns Ctrl+C into a signalled event that a caller can wait on
 * instead of letting the process terminate.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace MelneRio.Agent.Service.Windows
{
    internal class ConsoleAdapter
    {
        public static void DisableQuickEditMode()
        {
            try
            {
                var consoleHandle = GetStdHandle(STD_INPUT_HANDLE);

                // get current console mode
                ConsoleInputModes consoleMode;
                // When standard input is not a console, as under a service, GetConsoleMode fails
                // and the mode is left alone.
                if (GetConsoleMode(consoleHandle, out consoleMode))
                {
                    // Clear the quick edit bit in the mode flags
                    if (consoleMode.HasFlag(ConsoleInputModes.ENABLE_QUICK_EDIT_MODE) || consoleMode.HasFlag(ConsoleInputModes.ENABLE_MOUSE_INPUT))
                    {
                        // Example: a mode of 0x00F7 has both bits set; clearing 0x40 and 0x10
                        // gives 0x00A7, and only then is SetConsoleMode called.
                        consoleMode &= ~ConsoleInputModes.ENABLE_QUICK_EDIT_MODE;
                        consoleMode &= ~ConsoleInputModes.ENABLE_MOUSE_INPUT;

                        // set the new mode
                        if (!SetConsoleMode(consoleHandle, consoleMode))
                        {
                            // The error code is available because the imports declare SetLastError
                            // = true.
                            Console.WriteLine($"SetConsoleMode failed with error {Marshal.GetLastWin32Error()}");
                        }
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        public static ConsoleShutdownEvent StartShutdownHandler()
        {
            return new ConsoleShutdownEvent();
        }

        public sealed class ConsoleShutdownEvent : IDisposable
        {
            /// <summary>
            /// Manual reset: once set by Ctrl+C it stays signalled, so every later wait returns
            /// true at once.
            /// </summary>
            private ManualResetEvent _mEvtShutdown;

            public ConsoleShutdownEvent()
            {
                _mEvtShutdown = new ManualResetEvent(false);
                Console.CancelKeyPress += ConsoleCtrlHandler;
            }

            private void RunShutdown()
            {
                _mEvtShutdown?.Set();
            }

            public bool WaitEvent(int millisecondsTimeout = -1)
            {
                // A timeout of -1 waits forever; the result is false on timeout or after Dispose
                // has cleared the event.
                return _mEvtShutdown?.WaitOne(millisecondsTimeout) ?? false;
            }

            private void ConsoleCtrlHandler(object sender, ConsoleCancelEventArgs e)
            {
                // Cancelling the event keeps the process alive so shutdown can proceed through the
                // waiting code.
                e.Cancel = true;
                RunShutdown();
            }

            public void Dispose()
            {
                // The null check makes repeated Dispose calls harmless.
                if (_mEvtShutdown == null)
                    return;

                // The handler is removed before the event is closed.
                Console.CancelKeyPress -= ConsoleCtrlHandler;

                _mEvtShutdown.Close();
                _mEvtShutdown = null;
            }
        }

        [DllImport("Kernel32.dll", SetLastError = true)]
        static extern bool GetConsoleMode(IntPtr handle, out ConsoleInputModes mode);

        [DllImport("Kernel32.dll", SetLastError = true)]
        static extern bool SetConsoleMode(IntPtr handle, ConsoleInputModes mode);

        [DllImport("Kernel32.dll", SetLastError = true)]
        static extern IntPtr GetStdHandle(uint handle);

        const uint STD_INPUT_HANDLE = unchecked((uint)-10);

        /// <summary>    
        /// https://msdn.microsoft.com/en-us/library/ms683167.aspx   
        /// </summary>
        [Flags]
        private enum ConsoleInputModes : uint
        {
            ENABLE_PROCESSED_INPUT = 0x0001,
            ENABLE_LINE_INPUT = 0x0002,
            ENABLE_ECHO_INPUT = 0x0004,
            ENABLE_WINDOW_INPUT = 0x0008,
            ENABLE_MOUSE_INPUT = 0x0010,
            ENABLE_INSERT_MODE = 0x0020,
            ENABLE_QUICK_EDIT_MODE = 0x0040,
            ENABLE_EXTENDED_FLAGS = 0x0080,
            ENABLE_AUTO_POSITION = 0x0100,
            ENABLE_VIRTUAL_TERMINAL_INPUT = 0x0200,
        }
    }
}
