using System;
using System.IO;
using System.Text;

namespace App.Localization {
    internal sealed partial class StringTable {
        /// <summary>
        /// The pool is UTF-16LE text built once from StringPool.txt: one line per string, its byte offset in the
        /// pool, a tab, and its text (\\, \n, \r and \t escaped).
        /// </summary>
        static StringTable() {
            encoding = Encoding.Unicode;
            string[] lines;
            using (Stream stream = typeof(StringTable).Assembly.GetManifestResourceStream("App.Localization.StringPool.txt"))
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                lines = reader.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries);
            int[] offsets = new int[lines.Length];
            string[] texts = new string[lines.Length];
            int size = 0;
            for (int i = 0; i < lines.Length; i++) {
                int tab = lines[i].IndexOf('\t');
                offsets[i] = int.Parse(lines[i].Substring(0, tab));
                texts[i] = Unescape(lines[i].Substring(tab + 1));
                size = Math.Max(size, offsets[i] + Encoding.Unicode.GetByteCount(texts[i]));
            }
            byte[] pool = new byte[size];
            for (int i = 0; i < lines.Length; i++)
                Encoding.Unicode.GetBytes(texts[i], 0, texts[i].Length, pool, offsets[i]);
            encodedBytes = pool;
        }

        private static string Unescape(string text) {
            StringBuilder builder = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++) {
                char c = text[i];
                if (c == '\\' && i + 1 < text.Length) {
                    c = text[++i];
                    c = c == 'n' ? '\n' : c == 'r' ? '\r' : c == 't' ? '\t' : c;
                }
                builder.Append(c);
            }
            return builder.ToString();
        }
    }
}
