using System;
using System.Text;
using WelmeBex.Resources.General;

namespace ApplicationModel
{
    /// <summary>
    /// Texts shown to the user for an exception
    /// </summary>
    internal static class EnumNameResolver
    {
        /// <summary>
        /// Message of the error, taken from the exception a task wrapper carries
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <returns>Message to show</returns>
        internal static string GetErrorMessage(Exception ex)
        {
            Exception error = GetCause(ex);
            return string.IsNullOrEmpty(error?.Message) ? Strings.UnexpectedErrorMessage : error.Message;
        }

        /// <summary>
        /// Message of the error followed by the messages of the exceptions behind it, one a line
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <returns>Message to show</returns>
        internal static string ExceptionCaptionMessage(Exception ex)
        {
            Exception error = GetCause(ex);
            string line = GetErrorMessage(error);
            var message = new StringBuilder(line);
            for (Exception inner = error?.InnerException; inner != null; inner = inner.InnerException)
            {
                if (!string.IsNullOrEmpty(inner.Message) && inner.Message != line)
                {
                    line = inner.Message;
                    message.Append(Environment.NewLine).Append(line);
                }
            }
            return message.ToString();
        }

        /// <summary>
        /// Exception that caused the error, past the aggregate exceptions of tasks
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <returns>Causing exception</returns>
        static Exception GetCause(Exception ex)
        {
            while (ex is AggregateException && ex.InnerException != null)
            {
                ex = ex.InnerException;
            }
            return ex;
        }
    }
}
