// Stand-in for Mono.Android's Java.Util.Zip namespace (java.util.zip): ZipFile, ZipEntry and
// ZipOutputStream over System.IO.Compression, reading and writing real zip files.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace Java.Util.Zip
{
    public class ZipEntry : Java.Lang.Object
    {
        public ZipEntry(string name) => Name = name ?? throw new System.ArgumentNullException(nameof(name));

        internal ZipEntry(ZipArchiveEntry entry) : this(entry.FullName) => Archived = entry;

        public string Name { get; }
        public bool IsDirectory => Name.EndsWith("/", System.StringComparison.Ordinal);
        internal ZipArchiveEntry Archived { get; }

        public override string ToString() => Name;
    }

    public class ZipFile : Java.Lang.Object
    {
        private readonly ZipArchive archive;

        public ZipFile(string name)
        {
            try
            {
                archive = System.IO.Compression.ZipFile.OpenRead(name);
            }
            catch (InvalidDataException e)
            {
                throw new ZipException(e.Message);
            }
        }

        public Java.Util.IEnumeration Entries() => new Enumeration(archive.Entries);

        public Stream GetInputStream(ZipEntry entry) => (entry.Archived ?? archive.GetEntry(entry.Name))?.Open();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                archive.Dispose();
        }

        private sealed class Enumeration : Java.Lang.Object, Java.Util.IEnumeration
        {
            private readonly IEnumerator<ZipArchiveEntry> entries;

            internal Enumeration(IEnumerable<ZipArchiveEntry> entries)
            {
                this.entries = entries.GetEnumerator();
                HasMoreElements = this.entries.MoveNext();
            }

            public bool HasMoreElements { get; private set; }

            public Java.Lang.Object NextElement()
            {
                if (!HasMoreElements)
                    throw new System.InvalidOperationException("NoSuchElementException");
                var entry = new ZipEntry(entries.Current);
                HasMoreElements = entries.MoveNext();
                return entry;
            }
        }
    }

    public class ZipOutputStream : Java.Lang.Object
    {
        private readonly Stream output;
        private readonly ZipArchive archive;
        private Stream entry;

        public ZipOutputStream(Stream output)
        {
            this.output = output;
            archive = new ZipArchive(output, ZipArchiveMode.Create, true);
        }

        public void PutNextEntry(ZipEntry e)
        {
            CloseEntry();
            entry = archive.CreateEntry(e.Name).Open();
        }

        public void Write(byte[] buffer, int offset, int count) => (entry ?? throw new ZipException("no current ZIP entry")).Write(buffer, offset, count);

        public void CloseEntry()
        {
            entry?.Dispose();
            entry = null;
        }

        public void Close()
        {
            CloseEntry();
            archive.Dispose();
            output.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
        }
    }

    public class ZipException : Java.IO.IOException
    {
        public ZipException(string message) : base(message) { }
    }
}
