namespace VelriNex
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    internal sealed partial class ICyleNiaGenericConnector2XEvents_EventProvider
    {
        /// <summary>
        /// Cleans up when the provider is collected without having been disposed.
        /// </summary>
        ~ICyleNiaGenericConnector2XEvents_EventProvider()
        {
            this.Cleanup();
        }

        /// <summary>
        /// Unadvises every sink still listed and releases the connection point. It runs while the
        /// control's wrapper is released, so an exception from Unadvise or the release is dropped
        /// rather than thrown out of Dispose or the finalizer.
        /// </summary>
        private void Cleanup()
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        ICyleNiaGenericConnector2XEvents_SinkHelper helper = (ICyleNiaGenericConnector2XEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
