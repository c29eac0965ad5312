using System;

namespace ItemModels
{
    /// <summary>
    /// Raises an event handler by handler: an exception of one handler goes to the error path given, and the
    /// other handlers (and the one raising) carry on
    /// </summary>
    internal static class SafeEvents
    {
        internal static void Raise(Delegate handlers, Action<Delegate> call, Action<Exception> error)
        {
            if (handlers == null)
            {
                return;
            }
            foreach (Delegate handler in handlers.GetInvocationList())
            {
                try
                {
                    call(handler);
                }
                catch (Exception ex)
                {
                    error(ex);
                }
            }
        }
    }
}
