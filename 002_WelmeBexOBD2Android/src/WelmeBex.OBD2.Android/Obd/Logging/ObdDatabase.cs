/*
 * Groups three types: ObdDatabase, built on DatabaseBase with static label objects and a resource
 * location; LogEntry, a printable line that can split a combined value into value and units; and
 * SignedDocument, an XML document named through XmlNames2 whose fields are checked with an RSA
 * signature over a SHA-256 digest. A document is read with Load or ReadElementText, checked with
 * VerifySignature2 and written with Save, while ComputeFileHash hashes any file's raw bytes.
 */
using System ;
using System.Collections.Generic ;
using System.Linq ;

using Android.Bluetooth ;
using Android.Content ;
using Android.Runtime ;

using App.Strings ;
using Obd.Base ;
using Obd.XmlNames ;

using SQLite ;

namespace Obd.Logging
{
    internal partial class ObdDatabase : DatabaseBase
    {
        /// <summary>
        /// Created once, when ObdDatabase is first used; each label's text is produced only when
        /// its ToString runs.
        /// </summary>
        private static readonly ObdDatabase.LabelTextA labelA = new ObdDatabase.LabelTextA();
        private static readonly ObdDatabase.LabelTextB labelB = new ObdDatabase.LabelTextB();
        private static readonly string resourcesLocation = StringTable.DecodeEntry31();
        private static readonly ObdDatabase.LabelTextC labelC = new ObdDatabase.LabelTextC();

        internal ObdDatabase(string filePath) : base(filePath)
        {
        }

        private class LabelTextA
        {
            /// <summary>
            /// Decodes 14 bytes as UTF-8 from offset 2, so the first two and last four bytes of the
            /// array are not part of the result; the sibling label classes slice their own arrays
            /// the same way.
            /// </summary>
            public override string ToString() =>
                System.Text.Encoding.UTF8.GetString(new byte[] {
48, 48, 80, 76, 65, 
67, 69, 72, 79, 76, 
68, 69, 82, 75, 69, 
89, 48, 48, 48, 48 }, 2, 14);
            public LabelTextA()
            {
            }
        }

        private class LabelTextB
        {
            public override string ToString() =>
                System.Text.Encoding.UTF8.GetString(new byte[] {
48, 48, 80, 76, 65, 
67, 69, 72, 79, 76, 
68, 69, 82, 66, 48, 
48, 48 }, 2, 12);
            public LabelTextB()
            {
            }
        }

        private class LabelTextC
        {
            public override string ToString() =>
                System.Text.Encoding.UTF8.GetString(new byte[] {
48, 80, 76, 65, 67, 
69, 72, 79, 76, 68, 
69, 82, 67, 48 }, 1, 12);
            public LabelTextC()
            {
            }
        }
    }

    internal class LogEntry
    {
        public int Number { get; }

        public string Code { get; }

        public string Description { get; }

        public string Value { get; }

        public string Units { get; }

        internal LogEntry(int number, string code, string description, string value, string units)
        {
            this.Number = number;
            this.Code = code;
            this.Description = description;
            this.Value = value;
            this.Units = units;
        }

        /// <summary>
        /// Splits at the first space: "12 V" has the separator at 2, giving Value "12" and Units
        /// "V" (length 4 - 2 - 1 = 1). Later spaces stay in Units, so "1 2 3" gives "1" and "2 3";
        /// text without a space, or null, becomes Value with null Units.
        /// </summary>
        internal LogEntry(int number, string code, string description, string valueWithUnits)
        {
            this.Number = number;
            this.Code = code;
            this.Description = description;
            if (valueWithUnits != null && valueWithUnits.Contains(' '))
            {
                int separator = valueWithUnits.IndexOf(' ');
                this.Value = valueWithUnits.Substring(0, separator);
                // A trailing space, as in "12 ", leaves Units empty, which ToString treats like
                // null.
                this.Units = valueWithUnits.Substring(separator + 1, valueWithUnits.Length - separator - 1);
                return;
            }
            this.Value = valueWithUnits;
            this.Units = null;
        }

        /// <summary>
        /// Non-empty Units select the five-argument DecodeEntry30 format; otherwise the four values
        /// go through RowFormat, the format ReportRow also uses.
        /// </summary>
        public override string ToString() =>
            !string.IsNullOrEmpty(this.Units)
                ? string.Format(StringTable.DecodeEntry30(),
                    this.Number, this.Code, this.Description, this.Value, this.Units)
                : string.Format(StringTable.RowFormat(),
                    this.Number, this.Code, this.Description, this.Value);
    }
}

namespace Obd.Documents
{
    [XmlRootName(XmlNames2.XmlNameKey.Key0), ResourceName("q"), WelmeBex.Preserve(AllMembers = true)
        , ResourceKey("n")]      
    public partial class SignedDocument
    {
        private string model;
        private string title;
        private string displayName;
        private string tag;
        private string region;
        private int[] protocolIds;
        private string footer;
        private string signature;
        /// <summary>
        /// The base64 key blob and the element and hash-algorithm names are read from StringTable
        /// once, on first use of the class.
        /// </summary>
        private static readonly string publicKeyBlob = StringTable.DecodeEntry28();
        private static readonly string rootElementName = StringTable.DecodeEntry20();
        private static readonly string valueElementName = StringTable.DecodeEntry21();
        private static readonly string hashAlgorithmName = StringTable.DecodeEntry29();

        [XmlElementName(XmlNames2.XmlNameKey.Key1), ResourceName("a")]
        public string Model { get => this.model; set => this.model = value; }

        [ResourceName("b"), XmlElementName(XmlNames2.XmlNameKey.Key2)]
        public string Title { get => this.title; set => this.title = value; }

        [XmlElementName(XmlNames2.XmlNameKey.Key8), ResourceName("g")]
        public string DisplayName
        {
            // An empty or null display name falls back to Title; XmlSerializer writes through this
            // getter, so Save stores the title in the display-name element when none was set.
            get => string.IsNullOrEmpty(this.displayName) ? this.Title : this.displayName;
            set => this.displayName = value;
        }

        [ResourceName("h"), XmlElementName(XmlNames2.XmlNameKey.Key9)]
        public string Tag { get => this.tag; set => this.tag = value; }

        [ResourceName("c"), XmlElementName(XmlNames2.XmlNameKey.Key3)]
        public string Region { get => this.region; set => this.region = value; }

        [XmlArrayName(XmlNames2.XmlNameKey.Key6), ResourceName("d"), XmlArrayItemName(XmlNames2.XmlNameKey.Key7)]
        public int[] ProtocolIds { get => this.protocolIds; set => this.protocolIds = value; }

        [XmlElementName(XmlNames2.XmlNameKey.Key5), ResourceName("e")]
        public string Footer { get => this.footer; set => this.footer = value; }

        [ResourceName("f"), XmlElementName(XmlNames2.XmlNameKey.Key4)]
        public string Signature { get => this.signature; set => this.signature = value; }

        /// <summary>
        /// Concatenates the UTF-8 bytes of Title, Model and Region, each protocol id as four
        /// little-endian bytes, then Footer, and returns the 32-byte SHA-256 of the result. Only
        /// these five values feed the digest, so DisplayName, Tag and Signature can change without
        /// altering it; each of the five must be non-null, since GetBytes throws on a null string
        /// and the loop throws on a null array.
        /// </summary>
        internal byte[] ComputeDigest()
        {
            List<byte> data = new List<byte>();
            data.AddRange(System.Text.Encoding.UTF8.GetBytes(this.Title));
            data.AddRange(System.Text.Encoding.UTF8.GetBytes(this.Model));
            data.AddRange(System.Text.Encoding.UTF8.GetBytes(this.Region));
            foreach (int value in this.ProtocolIds)
            {
                byte[] bytes;
                bytes = System.BitConverter.GetBytes(value);
                // BitConverter follows machine order, so big-endian hosts reverse the bytes; id 1
                // then contributes 01 00 00 00 everywhere and the digest matches across platforms.
                if (!System.BitConverter.IsLittleEndian)
                    bytes = bytes.Reverse().ToArray();
                data.AddRange(bytes);
            }
            data.AddRange(System.Text.Encoding.UTF8.GetBytes(this.Footer));
            using (System.Security.Cryptography.SHA256 sha
                    = System.Security.Cryptography.SHA256.Create())
                return sha.ComputeHash(data.ToArray());
        }

        /// <summary>
        /// Rebuilds the digest from the current fields, loads the embedded public key from its
        /// base64 CSP blob and checks Signature, also base64, as a PKCS#1 v1.5 signature under the
        /// configured hash name. A mismatch returns false; malformed base64 throws FormatException
        /// and a null Signature throws ArgumentNullException.
        /// </summary>
        internal bool VerifySignature2()
        {
            byte[] digest = this.ComputeDigest();
            byte[] keyBlob = System.Convert.FromBase64String(publicKeyBlob);
            using (var rsa
                    = new System.Security.Cryptography.RSACryptoServiceProvider(2048))
            {
                rsa.ImportCspBlob(keyBlob);
                var deformatter = new System.Security.Cryptography.RSAPKCS1SignatureDeformatter(rsa);
                deformatter.SetHashAlgorithm(hashAlgorithmName);
                byte[] signatureBytes = System.Convert.FromBase64String(Signature);
                return deformatter.VerifySignature(digest, signatureBytes);
            }
        }

        /// <summary>
        /// Opens an existing file read-only and deserializes it without checking the signature; a
        /// missing file throws FileNotFoundException and malformed XML surfaces as
        /// InvalidOperationException from XmlSerializer.
        /// </summary>
        internal static SignedDocument Load(string path)
        {
            using (System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Open
                    , System.IO.FileAccess.Read))
            {
                System.Xml.Serialization.XmlSerializer serializer
                    = new System.Xml.Serialization.XmlSerializer(typeof(SignedDocument));
                return (SignedDocument)serializer.Deserialize(stream);
            }
        }
        /// <summary>
        /// Reads one element without full deserialization: the two names come from the same
        /// StringTable entries as XmlNames2 Key0 and Key1, the root and the Model element. A null
        /// XmlResolver stops external DTDs and entities from being fetched; a missing element makes
        /// an indexer return null and the chained access throw NullReferenceException.
        /// </summary>
        public static string ReadElementText(string path)
        {
            var document = new System.Xml.XmlDocument();
            document.XmlResolver = null;
            document.Load(path);
            return document[rootElementName][valueElementName].InnerText;
        }

        /// <summary>
        /// FileMode.Create truncates any existing file, and the empty namespace pair keeps the
        /// serializer from adding its default xsi and xsd declarations to the root.
        /// </summary>
        internal void Save(string path)
        {
            using (System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Create
                    , System.IO.FileAccess.Write))
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization
                        .XmlSerializer(typeof(SignedDocument));
                System.Xml.Serialization.XmlSerializerNamespaces namespaces
                        = new System.Xml.Serialization.XmlSerializerNamespaces();
                namespaces.Add(string.Empty, string.Empty);
                System.IO.StreamWriter writer = new System.IO.StreamWriter(stream, System.Text.Encoding.UTF8);
                serializer.Serialize(writer, this, namespaces);
                // The writer is never disposed, so this Flush is what moves its buffered text,
                // including the byte-order mark Encoding.UTF8 writes, into the stream before the
                // using block closes the file.
                writer.Flush();
            }
        }

        /// <summary>
        /// Hashes the file's raw bytes with SHA-1 and returns Base64; the 20-byte hash always
        /// encodes to 28 characters ending in one '='.
        /// </summary>
        internal static string ComputeFileHash(string path)
        {
            using (System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Open
                     , System.IO.FileAccess.Read))
            using (System.Security.Cryptography.SHA1 sha = System.Security.Cryptography.SHA1.Create())
                return System.Convert.ToBase64String(sha.ComputeHash(stream));
        }
    }
}
