using System;

namespace ItemModels
{
    /// <summary>
    /// Records the errors of the parts that are handed an error reporter
    /// </summary>
    internal interface IErrorReporter
    {
        /// <summary>
        /// Records an exception, its inner exceptions and its stack trace
        /// </summary>
        /// <param name="ex">Exception</param>
        void LogException(Exception ex);
    }
}
