// Stand-in for Mono.Android's Java.IO namespace (java.io): File over the host's file system.
using System.IO;

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string pathname) => Path = pathname ?? throw new System.ArgumentNullException(nameof(pathname));

        public File(string parent, string child) => Path = parent == null ? child : System.IO.Path.Combine(parent, child);

        public File(File parent, string child) : this(parent?.Path, child) { }

        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        public string Name => System.IO.Path.GetFileName(Path.TrimEnd('/'));
        public string Parent => System.IO.Path.GetDirectoryName(AbsolutePath);
        public bool IsDirectory => Directory.Exists(Path);
        public bool IsFile => System.IO.File.Exists(Path);

        public override string ToString() => Path;
        public override bool Equals(object obj) => obj is File other && other.AbsolutePath == AbsolutePath;
        public override int GetHashCode() => AbsolutePath.GetHashCode();
    }

    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }
}
