using System;
using System.IO;
using Xunit;

namespace CarModLib.Tests
{
    /// <summary>
    /// Runs each test in a fresh working directory, since the library's relative paths, such as
    /// ./Languages and ./Profils, resolve against it. Such tests share one collection so that
    /// none run in parallel.
    /// </summary>
    [Collection("cwd")]
    public abstract class CwdTest : IDisposable
    {
        private readonly string m_oldDir = Directory.GetCurrentDirectory();
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected CwdTest()
        {
            Directory.CreateDirectory(m_dir);
            Directory.SetCurrentDirectory(m_dir);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(m_oldDir);
            Directory.Delete(m_dir, true);
        }
    }
}
