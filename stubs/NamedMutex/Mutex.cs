// Stand-in for Windows' named kernel mutex as the report viewer (115) uses it to run once: Mono on Linux keeps
// a named mutex within one process, so a second start would never see the first. Compiled into 115 in place of
// mscorlib's Mutex. The named object is a lock file in the temporary folder: the process that takes its lock
// created the mutex and holds it until Close (or its end); a process that finds it locked did not create it.
using System.IO;
using System.Runtime.InteropServices;

namespace System.Threading
{
    internal sealed class Mutex : IDisposable
    {
        private const int O_RDWR = 2, O_CREAT = 0x40, LOCK_EX = 2, LOCK_NB = 4, Mode = 0x1B6;
        private int _fd;

        public Mutex(bool initiallyOwned, string name, out bool createdNew)
        {
            _fd = open(Path.Combine(Path.GetTempPath(), name + ".mutex"), O_RDWR | O_CREAT, Mode);
            createdNew = _fd >= 0 && flock(_fd, LOCK_EX | LOCK_NB) == 0;
        }

        public void Close()
        {
            if (_fd >= 0)
            {
                close(_fd);
                _fd = -1;
            }
        }

        public void Dispose() => Close();

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string pathname, int flags, int mode);

        [DllImport("libc", SetLastError = true)]
        private static extern int flock(int fd, int operation);

        [DllImport("libc")]
        private static extern int close(int fd);
    }
}
