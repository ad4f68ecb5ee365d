using System;
using System.IO;
using NUnit.Framework;

namespace tool.Tests
{
    /// <summary>
    /// Runs each test in a fresh temporary working directory, where the store lands.
    /// </summary>
    public abstract class TempDirectory
    {
        private String old_directory;
        protected String directory;

        [SetUp]
        public void enter_temp_directory()
        {
            old_directory = Environment.CurrentDirectory;
            directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(directory);
            Environment.CurrentDirectory = directory;
        }

        [TearDown]
        public void leave_temp_directory()
        {
            Environment.CurrentDirectory = old_directory;
            Directory.Delete(directory, true);
        }
    }
}
