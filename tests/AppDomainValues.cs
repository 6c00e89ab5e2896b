using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

// The tests share the add-in's process-wide state (AppDomain values, global host state).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MiroFen.Tests
{
    /// <summary>
    /// Sets shared AppDomain values for one test, with the product folder pointed at a new folder
    /// in the application data, and removes both afterwards.
    /// </summary>
    public sealed class AppDomainValues : IDisposable
    {
        private readonly List<string> _keys = new List<string>();

        public AppDomainValues(params string[] keysAndValues)
        {
            Product = "MiroFenTests" + Guid.NewGuid().ToString("N");
            Set("ApplicationData_ProductH27", Product);
            for (int i = 0; i < keysAndValues.Length; i += 2)
                Set(keysAndValues[i], keysAndValues[i + 1]);
        }

        public string Product { get; }

        public string ProductFolder =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Product);

        /// <summary>
        /// The code builds paths with backslashes; this is the same path with this system's separator.
        /// </summary>
        public static string Native(string path) => path.Replace('\\', Path.DirectorySeparatorChar);

        public void Set(string key, string value)
        {
            _keys.Add(key);
            AppDomain.CurrentDomain.SetData(key, value);
        }

        public void Dispose()
        {
            foreach (var key in _keys)
                AppDomain.CurrentDomain.SetData(key, null);
            if (Directory.Exists(ProductFolder))
                Directory.Delete(ProductFolder, true);
        }
    }
}
