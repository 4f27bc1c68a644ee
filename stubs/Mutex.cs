// Stand-in for the named System.Threading.Mutex that Program.Main uses to admit one process.
// Mono keeps a named mutex inside one process, so on Unix this one also takes an flock(2) lock on a
// file named after the mutex in the temp folder; a second process cannot take it while the first
// runs, and the lock goes with the process. On Windows the real named mutex alone decides.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace SupervisionTool
{
    public sealed class Mutex : IDisposable
    {
        private const int O_RDWR = 2;
        private const int O_CREAT = 64;
        private const int LOCK_EX = 2;
        private const int LOCK_NB = 4;

        private readonly System.Threading.Mutex namedMutex;
        private readonly string lockFilePath;
        private int lockFile = -1;

        public Mutex(bool initiallyOwned, string name)
        {
            namedMutex = new System.Threading.Mutex(initiallyOwned, name);
            lockFilePath = Path.Combine(Path.GetTempPath(), name + ".lock");
        }

        public bool WaitOne(int millisecondsTimeout, bool exitContext)
        {
            if (!namedMutex.WaitOne(millisecondsTimeout, exitContext))
            {
                return false;
            }
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                return true;
            }
            lockFile = open(lockFilePath, O_RDWR | O_CREAT, Convert.ToInt32("600", 8));
            if (lockFile >= 0 && flock(lockFile, LOCK_EX | LOCK_NB) == 0)
            {
                return true;
            }
            Dispose();
            return false;
        }

        public void Dispose()
        {
            if (lockFile >= 0)
            {
                close(lockFile);
                lockFile = -1;
            }
            namedMutex.Dispose();
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags, int mode);

        [DllImport("libc", SetLastError = true)]
        private static extern int flock(int fd, int operation);

        [DllImport("libc")]
        private static extern int close(int fd);
    }
}
