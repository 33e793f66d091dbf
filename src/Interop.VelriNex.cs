/*
 * Wraps a COM control that has two methods, Send and ClearLinkedWindows, and eight notifications,
 * and turns those notifications into .NET events. Adding a handler to one of these events does
 * three things: it creates a sink helper, registers the helper with the control's connection point
 * through Advise, and stores the returned cookie with the handler. The control then calls the
 * helper's methods by dispatch ID, and each method forwards to its stored delegate. Removing a
 * handler finds the helper that holds an equal delegate, unregisters it with its cookie, and
 * releases the connection point when the last helper goes. All eight events share the provider's
 * connection point and helper list, and one lock on the provider guards them.
 */
namespace VelriNex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Threading;

    /// <summary>
    /// Receives the control's notifications as an implementation of the dispatch event interface.
    /// The event provider creates one helper for each added handler and fills only the delegate
    /// field of that handler's event, so the helper's other methods do nothing.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ICyleNiaGenericConnector2XEvents_SinkHelper : ICyleNiaGenericConnector2XEvents
    {
        /// <summary>
        /// Each field holds the handler for the method of the same event. When a field is null, the
        /// matching method returns without doing anything.
        /// </summary>
        public ICyleNiaGenericConnector2XEvents_OnActivateEventHandler m_OnActivateDelegate;
        public ICyleNiaGenericConnector2XEvents_OnClickEventHandler m_OnClickDelegate;
        public ICyleNiaGenericConnector2XEvents_OnCreateEventHandler m_OnCreateDelegate;
        public ICyleNiaGenericConnector2XEvents_OnDblClickEventHandler m_OnDblClickDelegate;
        public ICyleNiaGenericConnector2XEvents_OnDestroyEventHandler m_OnDestroyDelegate;
        public ICyleNiaGenericConnector2XEvents_OnDeactivateEventHandler m_OnDeactivateDelegate;
        public ICyleNiaGenericConnector2XEvents_OnKeyPressEventHandler m_OnKeyPressDelegate;
        public ICyleNiaGenericConnector2XEvents_OnPaintEventHandler m_OnPaintDelegate;
        /// <summary>
        /// Cookie that IConnectionPoint.Advise returned for this helper. Remove passes it to
        /// Unadvise, so it has to stay unchanged while the helper is registered.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The control calls this through the connection point. The null check also covers a call
        /// that arrives after Advise but before the provider has stored the delegate.
        /// </summary>
        public void OnActivate()
        {
            if (this.m_OnActivateDelegate != null)
            {
                this.m_OnActivateDelegate();
            }
        }

        public void OnClick()
        {
            if (this.m_OnClickDelegate != null)
            {
                this.m_OnClickDelegate();
            }
        }

        public void OnCreate()
        {
            if (this.m_OnCreateDelegate != null)
            {
                this.m_OnCreateDelegate();
            }
        }

        public void OnDblClick()
        {
            if (this.m_OnDblClickDelegate != null)
            {
                this.m_OnDblClickDelegate();
            }
        }

        public void OnDestroy()
        {
            if (this.m_OnDestroyDelegate != null)
            {
                this.m_OnDestroyDelegate();
            }
        }

        public void OnDeactivate()
        {
            if (this.m_OnDeactivateDelegate != null)
            {
                this.m_OnDeactivateDelegate();
            }
        }

        /// <summary>
        /// Key is passed by reference in both directions, so a handler may change the value and the
        /// control sees the new value after the call. With no handler, the value comes back
        /// unchanged.
        /// </summary>
        public void OnKeyPress(ref short key)
        {
            if (this.m_OnKeyPressDelegate != null)
            {
                this.m_OnKeyPressDelegate(ref key);
            }
        }

        public void OnPaint()
        {
            if (this.m_OnPaintDelegate != null)
            {
                this.m_OnPaintDelegate();
            }
        }

        /// <summary>
        /// Internal, so only this assembly creates helpers. A new helper has cookie 0 and no
        /// handlers until the provider's add accessor fills them in after Advise.
        /// </summary>
        internal ICyleNiaGenericConnector2XEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnActivateDelegate = null;
            this.m_OnClickDelegate = null;
            this.m_OnCreateDelegate = null;
            this.m_OnDblClickDelegate = null;
            this.m_OnDestroyDelegate = null;
            this.m_OnDeactivateDelegate = null;
            this.m_OnKeyPressDelegate = null;
            this.m_OnPaintDelegate = null;
        }
    }

    internal sealed partial class ICyleNiaGenericConnector2XEvents_EventProvider :
        ICyleNiaGenericConnector2XEvents_Event, IDisposable
    {
        /// <summary>
        /// The control object, cast in the constructor. Init asks it for the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Every sink helper that is currently advised, one per added handler across all eight
        /// events. It is null before the first add and becomes null again after the last handler is
        /// removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point shared by all eight events. Null means it has not been looked up yet or
        /// has been released, and every add accessor calls Init when it is null.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point and starts an empty helper list. It runs inside the
        /// provider lock, from an add accessor, only when m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            // Interface ID passed to FindConnectionPoint, built from a fixed 16-byte array.
            Guid iID = new Guid(new byte[] {
            0xfa, 4, 0xab, 0x1f, 0x23, 0x12, 0x5e, 0x48, 0xab, 0x94, 0xe6, 0xab, 0x69, 0xd7, 0x29, 0xea
        });
            IConnectionPoint point;
            // If FindConnectionPoint throws, the fields below are not set and m_ConnectionPoint
            // stays null, so the next add runs Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iID, out point);
            this.m_ConnectionPoint = point;
            // A fresh list replaces any earlier one. After the last remove, both this list and the
            // connection point are null, so a later add starts over here.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each add advises a new sink helper. Adding the same delegate twice therefore makes two
        /// registrations, and the handler runs twice per notification.
        /// </summary>
        public event ICyleNiaGenericConnector2XEvents_OnActivateEventHandler OnActivate
        {
            add
            {
                // One lock on the provider serializes every add and remove for all eight events,
                // because they share m_ConnectionPoint and m_aEventSinkHelpers. The finally block
                // releases the lock even when Init, Advise or Unadvise throws.
                Monitor.Enter(this);
                try
                {
                    // Both the very first add and any add after the last handler was removed find
                    // this null.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    // Advise runs before the cookie and delegate are stored, and the helper joins
                    // the list only after Advise returns. If Advise throws, the helper is dropped
                    // and nothing is recorded.
                    ICyleNiaGenericConnector2XEvents_SinkHelper helper = new ICyleNiaGenericConnector2XEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    // The cookie is kept on the helper so that remove can hand it back to
                    // Unadvise.
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnActivateDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            // Removes at most one registration: the first helper in add order whose OnActivate
            // delegate equals value. Removing a handler that was never added, or removing before
            // any add, changes nothing.
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // count is read before RemoveAt. Because break ends the loop right after
                        // the removal, the shortened list is never indexed past its end.
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            ICyleNiaGenericConnector2XEvents_SinkHelper helper = (ICyleNiaGenericConnector2XEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Delegate equality compares target and method, so a new delegate
                            // built from the same method and object matches the stored one.
                            // Helpers made for other events have null here and are skipped.
                            if ((helper.m_OnActivateDelegate != null) && helper.m_OnActivateDelegate.Equals(value))
                            {
                                // The helper leaves the list before Unadvise runs. If Unadvise
                                // throws, the helper is already gone from the list while its
                                // cookie may still be registered.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count is the size before removal, so this is true when the
                                // removed helper was the last one. Example: with helpers for
                                // OnActivate and OnPaint, count is 2 and the connection point is
                                // kept; removing the OnPaint handler afterwards sees count 1 and
                                // releases it.
                                if (count <= 1)
                                {
                                    // Releases the runtime callable wrapper of the connection
                                    // point and clears both fields, so the next add of any event
                                    // runs Init again.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Stopping after one match means a handler that was added twice
                                // needs two removes.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same add and remove pattern as OnActivate, keyed on the m_OnClickDelegate field of each
        /// helper.
        /// </summary>
        public event ICyleNiaGenericConnector2XEvents_OnClickEventHandler OnClick
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    ICyleNiaGenericConnector2XEvents_SinkHelper helper = new ICyleNiaGenericConnector2XEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnClickDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    // The null check covers a provider that never had a handler added or whose
                    // last handler was already removed.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            ICyleNiaGenericConnector2XEvents_SinkHelper helper = (ICyleNiaGenericConnector2XEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_OnClickDelegate != null) && helper.m_OnClickDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// OnCreate follows the same pattern and matches helpers through m_OnCreateDelegate.
        /// </summary>
        public event ICyleNiaGenericConnector2XEvents_OnCreateEventHandler OnCreate
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    ICyleNiaGenericConnector2XEvents_SinkHelper helper = new ICyleNiaGenericConnector2XEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnCreateDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            ICyleNiaGenericConnector2XEvents_SinkHelper helper = (ICyleNiaGenericConnector2XEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_OnCreateDelegate != null) && helper.m_OnCreateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// OnDblClick follows the same pattern and matches helpers through m_OnDblClickDelegate.
        /// </summary>
        public event ICyleNiaGenericConnector2XEvents_OnDblClickEventHandler OnDblClick
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    ICyleNiaGenericConnector2XEvents_SinkHelper helper = new ICyleNiaGenericConnector2XEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnDblClickDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            ICyleNiaGenericConnector2XEvents_SinkHelper helper = (ICyleNiaGenericConnector2XEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_OnDblClickDelegate != null) && helper.m_OnDblClickDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// OnDestroy follows the same pattern and matches helpers through m_OnDestroyDelegate.
        /// </summary>
        public event ICyleNiaGenericConnector2XEvents_OnDestroyEventHandler OnDestroy
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    ICyleNiaGenericConnector2XEvents_SinkHelper helper = new ICyleNiaGenericConnector2XEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnDestroyDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            ICyleNiaGenericConnector2XEvents_SinkHelper helper = (ICyleNiaGenericConnector2XEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_OnDestroyDelegate != null) && helper.m_OnDestroyDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// OnDeactivate follows the same pattern and matches helpers through
        /// m_OnDeactivateDelegate.
        /// </summary>
        public event ICyleNiaGenericConnector2XEvents_OnDeactivateEventHandler OnDeactivate
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    ICyleNiaGenericConnector2XEvents_SinkHelper helper = new ICyleNiaGenericConnector2XEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnDeactivateDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            ICyleNiaGenericConnector2XEvents_SinkHelper helper = (ICyleNiaGenericConnector2XEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_OnDeactivateDelegate != null) && helper.m_OnDeactivateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// OnKeyPress follows the same pattern. Its delegate takes the key by reference, and the
        /// helper passes that reference straight through to it.
        /// </summary>
        public event ICyleNiaGenericConnector2XEvents_OnKeyPressEventHandler OnKeyPress
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    ICyleNiaGenericConnector2XEvents_SinkHelper helper = new ICyleNiaGenericConnector2XEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // Only this field is set on the new helper, so the helper's other seven
                    // methods stay no-ops for this registration.
                    helper.m_OnKeyPressDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            ICyleNiaGenericConnector2XEvents_SinkHelper helper = (ICyleNiaGenericConnector2XEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_OnKeyPressDelegate != null) && helper.m_OnKeyPressDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// OnPaint follows the same pattern and matches helpers through m_OnPaintDelegate.
        /// </summary>
        public event ICyleNiaGenericConnector2XEvents_OnPaintEventHandler OnPaint
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    ICyleNiaGenericConnector2XEvents_SinkHelper helper = new ICyleNiaGenericConnector2XEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnPaintDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            ICyleNiaGenericConnector2XEvents_SinkHelper helper = (ICyleNiaGenericConnector2XEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Only helpers created by OnPaint's add accessor have this field set.
                            // Helpers registered for other events are never matched here, even
                            // when they belong to the same subscriber.
                            if ((helper.m_OnPaintDelegate != null) && helper.m_OnPaintDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Casts the control object to IConnectionPointContainer. An object without that interface
        /// makes the cast throw InvalidCastException here. The connection point itself is looked up
        /// later, by the first add.
        /// </summary>
        public ICyleNiaGenericConnector2XEvents_EventProvider(object objToConvert)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)objToConvert;
        }

        /// <summary>
        /// Runs Cleanup and then tells the garbage collector not to call a finalizer for this
        /// provider.
        /// </summary>
        public void Dispose()
        {
            this.Cleanup();
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Dual interface of the control's methods. Calls go through the runtime to the COM object, and
    /// the DispId values identify each method when it is called through IDispatch.
    /// </summary>
    [ComImport, Guid("DE43F12A-013E-4924-92C2-FC4969B3C061"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ICyleNiaGenericConnector2X
    {
        /// <summary>
        /// The class declares the same DispIds, 2 for Send and 5 for ClearLinkedWindows.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Send();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void ClearLinkedWindows();
    }

    /// <summary>
    /// Outgoing, dispatch-only interface that the control calls. Because it is IDispatch-based, the
    /// control invokes these members by DispId, so the ID on each method decides which one runs,
    /// not the method's position.
    /// </summary>
    [ComImport, Guid("1FAB04FA-1223-485E-AB94-E6AB69D729EA"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICyleNiaGenericConnector2XEvents
    {
        /// <summary>
        /// The DispIds are not contiguous: 1, 2, 3, 5, 6, 7, 11 and 0x10, which is 16.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void OnActivate();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2), PreserveSig]
        void OnClick();
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void OnCreate();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(5)]
        void OnDblClick();
        [PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void OnDestroy();
        [DispId(7), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnDeactivate();
        /// <summary>
        /// Key is marked In and Out, so its value goes to the handler and the handler's change
        /// comes back to the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(11)]
        void OnKeyPress([In, Out] ref short Key);
        [DispId(0x10), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnPaint();
    }

    /// <summary>
    /// The .NET events of the control's notifications. ComEventInterface names the event provider
    /// that the runtime creates with the control to join these events to its connection point.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(ICyleNiaGenericConnector2XEvents), typeof(ICyleNiaGenericConnector2XEvents_EventProvider))]
    public interface ICyleNiaGenericConnector2XEvents_Event
    {
        /// <summary>
        /// Each event here has add and remove accessors with the same name and delegate type in
        /// ICyleNiaGenericConnector2XEvents_EventProvider.
        /// </summary>
        event ICyleNiaGenericConnector2XEvents_OnActivateEventHandler OnActivate;
        event ICyleNiaGenericConnector2XEvents_OnClickEventHandler OnClick;
        event ICyleNiaGenericConnector2XEvents_OnCreateEventHandler OnCreate;
        event ICyleNiaGenericConnector2XEvents_OnDblClickEventHandler OnDblClick;
        event ICyleNiaGenericConnector2XEvents_OnDestroyEventHandler OnDestroy;
        event ICyleNiaGenericConnector2XEvents_OnDeactivateEventHandler OnDeactivate;
        event ICyleNiaGenericConnector2XEvents_OnKeyPressEventHandler OnKeyPress;
        event ICyleNiaGenericConnector2XEvents_OnPaintEventHandler OnPaint;
    }

    /// <summary>
    /// Each handler delegate has the same parameters as the matching event interface method.
    /// ComVisible(false) keeps the delegates out of COM's view.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICyleNiaGenericConnector2XEvents_OnActivateEventHandler();

    [ComVisible(false)]
    public delegate void ICyleNiaGenericConnector2XEvents_OnClickEventHandler();

    [ComVisible(false)]
    public delegate void ICyleNiaGenericConnector2XEvents_OnCreateEventHandler();

    [ComVisible(false)]
    public delegate void ICyleNiaGenericConnector2XEvents_OnDblClickEventHandler();

    [ComVisible(false)]
    public delegate void ICyleNiaGenericConnector2XEvents_OnDeactivateEventHandler();

    [ComVisible(false)]
    public delegate void ICyleNiaGenericConnector2XEvents_OnDestroyEventHandler();

    /// <summary>
    /// The only handler with a parameter. The ref short carries the key to the handler and back.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICyleNiaGenericConnector2XEvents_OnKeyPressEventHandler([In, Out] ref short Key);

    [ComVisible(false)]
    public delegate void ICyleNiaGenericConnector2XEvents_OnPaintEventHandler();

    /// <summary>
    /// The coclass interface that callers create the control with; it has the methods and the
    /// events, and the runtime creates CyleNiaGenericConnector2XClass for it.
    /// </summary>
    [ComImport, Guid("DE43F12A-013E-4924-92C2-FC4969B3C061"), CoClass(typeof(CyleNiaGenericConnector2XClass))]
    public interface CyleNiaGenericConnector2X : ICyleNiaGenericConnector2X, ICyleNiaGenericConnector2XEvents_Event
    {
    }

    /// <summary>
    /// Runtime-created wrapper of the control. FCanCreate marks it as creatable and FControl marks
    /// it as a control. ComSourceInterfaces names ICyleNiaGenericConnector2XEvents as its source
    /// interface, in a null-separated list that ends with a double null.
    /// </summary>
    [ComImport, Guid("618016C5-32B2-4ACB-9776-5522A1E71DA9"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ComSourceInterfaces("VelriNex.ICyleNiaGenericConnector2XEvents\0\0"), ClassInterface(ClassInterfaceType.None)]
    public class CyleNiaGenericConnector2XClass : ICyleNiaGenericConnector2X, CyleNiaGenericConnector2X, ICyleNiaGenericConnector2XEvents_Event
    {
        /// <summary>
        /// extern with MethodCodeType.Runtime means the runtime provides the body, which forwards
        /// the call to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern void Send();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void ClearLinkedWindows();
        /// <summary>
        /// The runtime supplies these event accessors. Adding to or removing from them reaches the
        /// provider's add and remove accessors, which register sink helpers on the control's
        /// connection point.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event ICyleNiaGenericConnector2XEvents_OnActivateEventHandler OnActivate;
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event ICyleNiaGenericConnector2XEvents_OnClickEventHandler OnClick;
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event ICyleNiaGenericConnector2XEvents_OnCreateEventHandler OnCreate;
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event ICyleNiaGenericConnector2XEvents_OnDblClickEventHandler OnDblClick;
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event ICyleNiaGenericConnector2XEvents_OnDestroyEventHandler OnDestroy;
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event ICyleNiaGenericConnector2XEvents_OnDeactivateEventHandler OnDeactivate;
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event ICyleNiaGenericConnector2XEvents_OnKeyPressEventHandler OnKeyPress;
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event ICyleNiaGenericConnector2XEvents_OnPaintEventHandler OnPaint;
    }
    /// <summary>
    /// Border styles with explicit values 0 to 3, passed to COM as integers.
    /// </summary>
    [Guid("33572DA4-C38B-4B16-8F4F-FA2F367F4BB0")]
    public enum TxActiveFormBorderStyle
    {
        afbNone = 0,
        afbSingle = 1,
        afbSunken = 2,
        afbRaised = 3
    }

    /// <summary>
    /// Implicit values: htKeyword is 0 and htContext is 1.
    /// </summary>
    [Guid("CCE49741-BCA0-4362-865F-C293CA1F932E")]
    public enum TxHelpType
    {
        htKeyword,
        htContext // 1
    }

    /// <summary>
    /// Implicit values 0, 1 and 2 in declaration order. Reordering these members changes the
    /// numbers that COM code receives.
    /// </summary>
    [Guid("91B2A929-ECEE-4765-BED4-18E47870790A")]
    public enum TxMouseButton
    {
        mbLeft,
        mbRight,
        mbMiddle // 2
    }

    /// <summary>
    /// Same implicit numbering, from poNone as 0 to poPrintToFit as 2.
    /// </summary>
    [Guid("957A84E1-F672-49C4-8124-3BC5E1DF9A4C")]
    public enum TxPrintScale
    {
        poNone,
        poProportional,
        poPrintToFit // 2
    }
}
