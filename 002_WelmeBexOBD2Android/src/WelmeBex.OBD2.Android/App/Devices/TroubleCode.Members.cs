using System.Globalization;

namespace App.Devices
{
    public partial class TroubleCode
    {
        /// <summary>The code's bytes as the module sent them (two; three with a failure type byte).</summary>
        public byte[] Bytes => (byte[])bytes.Clone();

        /// <summary>The code as a number: $0301 for P0301.</summary>
        public int Number => bytes[0] << 8 | bytes[1];

        /// <summary>The system the code belongs to (its letter).</summary>
        public TroubleCodeType Type { get => type; private set => type = value; }

        /// <summary>The code as written: "P0301".</summary>
        public string Code { get => code; private set => code = value; }

        /// <summary>The component group of a generic powertrain code ("Ignition system"); empty for others.</summary>
        public string Category { get => category; private set => category = value; }

        /// <summary>The short text of the code: its component group, else its system.</summary>
        public string ShortDescription { get => shortDescription ?? (string.IsNullOrEmpty(category) ? CodeLookup.Describe(type) : category); internal set => shortDescription = value; }

        /// <summary>What the code means: the text the trouble code database gives, else its short text.</summary>
        public string Description { get => description; private set => description = value; }

        /// <summary>Stored (confirmed, $03), pending ($07) or permanent ($0A).</summary>
        public TroubleCodeStatus Status { get => status; private set => status = value; }

        /// <summary>The module that reported the code.</summary>
        public DeviceAddress Address { get => address; private set => address = value; }

        /// <summary>The name of the module that reported the code.</summary>
        public string EcuName { get => ecuName; private set => ecuName = value; }

        /// <summary>Additional help on the code from <see cref="CodeLookup.CommentProvider"/>; null when there is none.</summary>
        public string Comment { get; private set; }

        /// <summary>Whether the code is picked in a list.</summary>
        public bool IsSelected { get => isSelected; set => isSelected = value; }

        /// <summary>
        /// A code from its number (SAE J2012 two-byte form): letter and digits, component group of a generic powertrain
        /// code, and its text from <see cref="CodeLookup.DescriptionProvider"/> or else its short text.
        /// </summary>
        public static TroubleCode Create(ushort number, TroubleCodeStatus status, DeviceAddress address, string ecuName)
        {
            return Create(new byte[] { (byte)(number >> 8), (byte)number }, status, address, ecuName);
        }

        /// <summary>A code from its two bytes, or three (the third a failure type byte, written "P0301-1F").</summary>
        public static TroubleCode Create(byte[] bytes, TroubleCodeStatus status, DeviceAddress address, string ecuName)
        {
            int number = bytes != null && bytes.Length >= 2 ? bytes[0] << 8 | bytes[1] : 0;
            string code = CodeLookup.FormatCode(number);
            if (bytes != null && bytes.Length == 3)
                code += "-" + bytes[2].ToString("X2", CultureInfo.InvariantCulture);
            ObdComponentCategory? group = CodeLookup.CategoryOf(number);
            string category = group.HasValue ? CodeLookup.Describe(group.Value) : string.Empty;
            TroubleCode troubleCode = new TroubleCode(bytes, CodeLookup.TypeOf(number), code, category, null, status, address, ecuName);
            string text = CodeLookup.DescriptionProvider?.Invoke(CodeLookup.FormatCode(number));
            troubleCode.Description = string.IsNullOrEmpty(text) ? troubleCode.ShortDescription : text;
            troubleCode.Comment = CodeLookup.CommentProvider?.Invoke(CodeLookup.FormatCode(number));
            return troubleCode;
        }

        public override bool Equals(object obj)
        {
            TroubleCode other = obj as TroubleCode;
            return other != null && other.code == code && other.status == status && Equals(other.address, address);
        }

        public override int GetHashCode()
        {
            return (code ?? string.Empty).GetHashCode() ^ (int)status << 24 ^ (address?.GetHashCode() ?? 0);
        }
    }
}
