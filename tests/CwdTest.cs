using System;
using System.IO;
using Xunit;

namespace CarModLib.Tests
{
    /// <summary>
    /// Runs each test in a fresh working directory, since the library's ./Languages and ./Profils
    /// paths resolve against it. Such tests share one collection so that none run in parallel.
    /// </summary>
    [Collection("cwd")]
    public abstract class CwdTest : IDisposable
    {
        private readonly string m_oldDir = Directory.GetCurrentDirectory();
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected CwdTest()
        {
            Directory.CreateDirectory(Dir);
            Directory.SetCurrentDirectory(Dir);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(m_oldDir);
            Directory.Delete(Dir, true);
        }
    }
}
