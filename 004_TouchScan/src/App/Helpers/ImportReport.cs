/*
 * Collects the readable lines RestoreScope adds while restoring a backup; ToString puts a line
 * break after each line and gives an empty string when nothing was restored.
 */
using System.Collections.Generic;
using System.Text;

namespace App.Helpers
{
    internal class ImportReport
    {
        private List<string> messages;

        internal ImportReport()
        {
            Messages = new List<string>();
        }

        internal List<string> Messages
        {
            get
            {
                return this.messages;
            }
            set
            {
                this.messages = value;
            }
        }

        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            foreach (var item in Messages)
            {
                stringBuilder.AppendLine(item);
            }

            return stringBuilder.ToString();
        }
    }
}
