using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dorvevia.G3.Services.AppGuardian;

namespace Dorvevia.G3.Application.AppServices
{
    /// <summary>
    /// Returns the first existing directory from a list of candidates. Relative candidates resolve
    /// against BasePath, or against the process's current directory when BasePath is null.
    /// </summary>
    public class DirectoryFinder
    {
        static DirectoryFinder()
        {
            // The formatter ignores its argument and always renders the class name.
            AppGuardian.AddTypeFormatter(typeof(DirectoryFinder), s => $"{nameof(DirectoryFinder)}");
        }

        /// <summary>
        /// Creates a new DirectoryFinder instance
        /// </summary>
        public DirectoryFinder()
        {
            PossiblePaths = new List<string>();
        }

        /// <summary>
        /// Gets or sets the base path to lookup when <see cref="PossiblePaths"/> has a relative path
        /// </summary>
        public string BasePath { get; set; }

        /// <summary>
        /// Gets a list of paths to lookup
        /// </summary>
        public List<string> PossiblePaths { get; private set; }

        /// <summary>
        /// Finds the first path from <see cref="PossiblePaths"/> that exists
        /// </summary>
        /// <returns>The first existing directory, or null if none exists</returns>
        public string Find()
        {
            if (PossiblePaths.Count == 0)
            {
                throw new InvalidOperationException("No possible paths set");
            }

            // A BasePath that is set but missing throws. It does not fall back to the current
            // directory.
            if (BasePath != null && !Directory.Exists(BasePath))
            {
                throw new InvalidOperationException($"Invalid {nameof(BasePath)}: {BasePath}");
            }

            var basePath = BasePath ?? Environment.CurrentDirectory;

            // Candidates are checked in list order. Example: BasePath C:\App with "data" gives
            // C:\App\data, and a rooted path is used unchanged.
            foreach (var path in PossiblePaths.Select(path => Path.IsPathRooted(path) ? path : Path.Combine(basePath, path)))
            {
                if (Directory.Exists(path))
                {
                    return path;
                }
            }

            return null;
        }
    }
}
