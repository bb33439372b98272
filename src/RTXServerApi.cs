/*
 * Declares the COM interop surface of a server API: dual interfaces and creatable classes whose
 * calls the runtime forwards to a COM object, passing VARIANT and IDispatch values as object.
 * RTXObject raises two callbacks, Event and EventAV. A managed subscription to either is routed by
 * the ComEventInterface attributes to the matching EventProvider. The provider looks up the
 * connection point on the COM object when needed, creates one sink helper per handler and Advises
 * it. The COM source then calls the sink, which forwards the collection argument to the stored
 * delegate.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
namespace RTXServerApi
{

	// Define an Event class implementing RTXObjectEventAV.
	[ClassInterface(ClassInterfaceType.None),TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class RTXObjectEventAV_SinkHelper : RTXObjectEventAV
	{
		// Define an Event delegate for the EventAV event.
		public RTXObjectEventAV_EventAVEventHandler m_EventAVDelegate;

		// Store the cookie for the connection point that provides the events.
		public int m_dwCookie;

	
		// Default constructor.
		internal RTXObjectEventAV_SinkHelper()
		{
			// The cookie stays zero until Advise writes the real one, and the delegate stays null
			// until add_EventAV assigns it after Advise. A callback that arrives in that window is
			// dropped by the null check in EventAV.
			m_dwCookie = 0;
			m_EventAVDelegate = null;
		}
		
		#region RTXObjectEventAV Members
		
		// Call the EventAV on the delegate for the source.
		
		public void EventAV (object pCollection){ if (m_EventAVDelegate != null) {m_EventAVDelegate(pCollection);} }
		#endregion RTXObjectEventAV Members

	}
	// Define an EventProvider implementing the RTXObjectEventAV_EventAVEventHandler Delegate on a connectable object.
	internal sealed class RTXObjectEventAV_EventProvider: RTXObjectEventAV_Event, IDisposable
	{
		#region Private Members 

		// Member variables.
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one helper per subscription, in the order added. It is null before the first add
		/// and again after the last remove, which is why remove_EventAV checks it for null.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means no live connection; add_EventAV tests this field to decide whether Init must
		/// run first.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;


		// Initialization function that finds the IConnectionPoint corresponding to the source interface.
		private void Init()
		{
			// The ID is held in a local because FindConnectionPoint takes it by ref.
			Guid connectionPointGuid = new Guid( new byte[]{0xa8, 0x26, 0x30, 0x87, 0xb3, 0x3a, 0xd5, 0x11, 0xa6, 0xd4, 0x68, 0x5f, 0xab, 0xf1, 0x18, 0xff} );

			// A failing HRESULT from the container surfaces as an exception out of add_EventAV,
			// before any helper is created or stored.
			m_ConnectionPointContainer.FindConnectionPoint( ref connectionPointGuid, out m_ConnectionPoint );
			// Init runs only while m_ConnectionPoint is null, which is before the first add or
			// after remove has also cleared this list. So replacing the list here drops no
			// recorded helper.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		#endregion Private Members

		#region Public Members

		// Add/Remove functions for the RTXObjectEventAV.
		public void add_EventAV (RTXObjectEventAV_EventAVEventHandler handler)
		{
			// Monitor.Enter sets lockTaken only once the lock is actually held, so the finally
			// block releases it only if it was acquired. Locking on this serializes add and remove
			// on one provider.
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);	
				// The connection point is fetched lazily, on the first subscription or the first
				// one after the list was emptied.
				if( m_ConnectionPoint == null )
					Init();

				// Each call creates its own sink and cookie. Adding the same handler twice makes
				// two connections, so the handler runs twice per event.
				RTXObjectEventAV_SinkHelper aSinkHelper = new RTXObjectEventAV_SinkHelper();
				// Advise writes the cookie straight into the helper's field. If Advise throws, the
				// helper is never stored, and the list is left as it was.
				m_ConnectionPoint.Advise( aSinkHelper, out aSinkHelper.m_dwCookie );
				aSinkHelper.m_EventAVDelegate = handler;
				// The helper is kept so that remove_EventAV can find it by delegate and detach it
				// by cookie.
				m_aEventSinkHelpers.Add( aSinkHelper );
			}
			finally
			{
				if( lockTaken )
					System.Threading.Monitor.Exit(this);	
			}
		}

		/// <summary>
		/// Detaches at most one helper per call, the first whose delegate equals the handler; an
		/// unknown handler changes nothing. Example: with helpers A and B, removing A sees nCount 2
		/// and keeps the connection point. Removing B next sees nCount 1, so it also releases the
		/// connection point and clears both fields.
		/// </summary>
		public void remove_EventAV (RTXObjectEventAV_EventAVEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);	
				if( m_aEventSinkHelpers != null )
				{
					// nCount is read before RemoveAt, but the loop breaks right after removing, so
					// the stale count never indexes the shortened list. nCount <= 1 therefore
					// means the list has just become empty.
					int nCount = m_aEventSinkHelpers.Count;
					for( int nIndex = 0; nIndex < nCount; nIndex++ )
					{
						RTXObjectEventAV_SinkHelper aSinkHelper = (RTXObjectEventAV_SinkHelper)m_aEventSinkHelpers[nIndex];
						// Delegate equality compares target and method, so a new delegate made
						// from the same method and target also matches.
						if( aSinkHelper.m_EventAVDelegate != null && aSinkHelper.m_EventAVDelegate.Equals( handler ) )
						{
							m_aEventSinkHelpers.RemoveAt( nIndex );
							// Unadvise with this helper's cookie detaches only this sink; the
							// other subscriptions keep receiving calls.
							m_ConnectionPoint.Unadvise( aSinkHelper.m_dwCookie );
							if( nCount <= 1 )
							{
								// Releasing the connection point and nulling both fields returns
								// the provider to its starting state, so the next add_EventAV runs
								// Init again.
								System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if( lockTaken )
					System.Threading.Monitor.Exit(this);	
			}
		}

		/// <summary>
		/// Routes += and -= made through the RTXObjectEventAV_Event interface to the add and remove
		/// methods above, so they take the same lock.
		/// </summary>
		event RTXObjectEventAV_EventAVEventHandler RTXObjectEventAV_Event.EventAV
		{
			add { add_EventAV( value ); }
			remove { remove_EventAV( value ); }
		}

		#endregion Public Members 

		#region Constructor, Destructor, and Finalizers

		// Constructor.
		public RTXObjectEventAV_EventProvider (object pObject)
		{
			// The cast throws if the object is not a connection point container. No connection
			// work happens here; it waits for the first subscription.
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pObject;
		}
		#endregion Constructor, Destructor, and Finalizers 

		/// <summary>
		/// Only suppresses finalization. Connections are detached solely through remove_EventAV.
		/// </summary>
		public void Dispose()
		{
			GC.SuppressFinalize( this );
		}
	}

	// Define an Event class implementing RTXObjectEvent.
	[ClassInterface(ClassInterfaceType.None),TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class RTXObjectEvent_SinkHelper : RTXObjectEvent
	{
		// Define an Event delegate for the Event event.
		public RTXObjectEvent_EventEventHandler m_EventDelegate;

		// Store the cookie for the connection point that provides the events.
		public int m_dwCookie;

	
		// Default constructor.
		internal RTXObjectEvent_SinkHelper()
		{
			// Starts in the same state as the EventAV helper: zero cookie and no delegate until
			// add_Event fills both, in that order.
			m_dwCookie = 0;
			m_EventDelegate = null;
		}
		
		#region RTXObjectEvent Members
		
		// Call the Event on the delegate for the source.
		
		public void Event (object pCollection){ if (m_EventDelegate != null) {m_EventDelegate(pCollection);} }
		#endregion RTXObjectEvent Members

	}
	// Define an EventProvider implementing the RTXObjectEvent_EventEventHandler Delegate on a connectable object.
	internal sealed class RTXObjectEvent_EventProvider: RTXObjectEvent_Event, IDisposable
	{
		#region Private Members 

		// Member variables.
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;


		// Initialization function that finds the IConnectionPoint corresponding to the source interface.
		private void Init()
		{
			// Held in a local for the by-ref FindConnectionPoint call, as in the EventAV provider;
			// only the ID differs.
			Guid connectionPointGuid = new Guid( new byte[]{0xa8, 0x26, 0x30, 0x87, 0xb3, 0x3a, 0xd5, 0x11, 0xa6, 0xd4, 0x68, 0x5f, 0xab, 0xf1, 0x19, 0xfe} );

			m_ConnectionPointContainer.FindConnectionPoint( ref connectionPointGuid, out m_ConnectionPoint );
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		#endregion Private Members

		#region Public Members

		// Add/Remove functions for the RTXObjectEvent.
		public void add_Event (RTXObjectEvent_EventEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				// Same locking as add_EventAV: one provider's add and remove never interleave.
				System.Threading.Monitor.Enter(this, ref lockTaken);	
				if( m_ConnectionPoint == null )
					Init();

				RTXObjectEvent_SinkHelper aSinkHelper = new RTXObjectEvent_SinkHelper();
				// One sink and cookie per subscription; duplicate handlers get separate
				// connections and run once each per event.
				m_ConnectionPoint.Advise( aSinkHelper, out aSinkHelper.m_dwCookie );
				aSinkHelper.m_EventDelegate = handler;
				m_aEventSinkHelpers.Add( aSinkHelper );
			}
			finally
			{
				if( lockTaken )
					System.Threading.Monitor.Exit(this);	
			}
		}

		/// <summary>
		/// Removes only the first helper whose delegate matches. When the count before removal is
		/// at most one, it also releases the connection point and clears the list.
		/// </summary>
		public void remove_Event (RTXObjectEvent_EventEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);	
				if( m_aEventSinkHelpers != null )
				{
					int nCount = m_aEventSinkHelpers.Count;
					for( int nIndex = 0; nIndex < nCount; nIndex++ )
					{
						RTXObjectEvent_SinkHelper aSinkHelper = (RTXObjectEvent_SinkHelper)m_aEventSinkHelpers[nIndex];
						if( aSinkHelper.m_EventDelegate != null && aSinkHelper.m_EventDelegate.Equals( handler ) )
						{
							m_aEventSinkHelpers.RemoveAt( nIndex );
							m_ConnectionPoint.Unadvise( aSinkHelper.m_dwCookie );
							if( nCount <= 1 )
							{
								// Clearing both fields lets a later add_Event look up the
								// connection point again through Init.
								System.Runtime.InteropServices.Marshal.ReleaseComObject( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if( lockTaken )
					System.Threading.Monitor.Exit(this);	
			}
		}

		event RTXObjectEvent_EventEventHandler RTXObjectEvent_Event.Event
		{
			add { add_Event( value ); }
			remove { remove_Event( value ); }
		}

		#endregion Public Members 

		#region Constructor, Destructor, and Finalizers

		// Constructor.
		public RTXObjectEvent_EventProvider (object pObject)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pObject;
		}
		#endregion Constructor, Destructor, and Finalizers 

		public void Dispose()
		{
			GC.SuppressFinalize( this );
		}
	}

	/// <summary>
	/// Declares that events on this interface come from the RTXObjectEventAV source and are
	/// implemented by RTXObjectEventAV_EventProvider. The runtime builds the provider with the COM
	/// object, which its constructor casts to a connection point container.
	/// </summary>
	[System.Runtime.InteropServices.ComEventInterface(typeof(RTXObjectEventAV), typeof(RTXObjectEventAV_EventProvider))]
	[System.Runtime.InteropServices.ComVisible(false)]
	public interface RTXObjectEventAV_Event
	{
		event RTXObjectEventAV_EventAVEventHandler EventAV;
	}

	/// <summary>
	/// Same binding for Event: the source interface is RTXObjectEvent and the provider is
	/// RTXObjectEvent_EventProvider.
	/// </summary>
	[System.Runtime.InteropServices.ComEventInterface(typeof(RTXObjectEvent), typeof(RTXObjectEvent_EventProvider))]
	[System.Runtime.InteropServices.ComVisible(false)]
	public interface RTXObjectEvent_Event
	{
		event RTXObjectEvent_EventEventHandler Event;
	}

	// Delegate definition for member 'EventAV' in interface 'RTXObjectEventAV'.
	[ComVisible(false)]
	public delegate void RTXObjectEventAV_EventAVEventHandler ([MarshalAs(UnmanagedType.IDispatch)]object pCollection);

	// Delegate definition for member 'Event' in interface 'RTXObjectEvent'.
	[ComVisible(false)]
	public delegate void RTXObjectEvent_EventEventHandler ([MarshalAs(UnmanagedType.IDispatch)]object pCollection);



	/// <summary>
	/// A keyed collection reached through IDispatch or the vtable. It inherits the Value indexer,
	/// Keys and Values from IRTXParams and adds its own add, remove, positional and default-item
	/// access.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.Guid("873026A7-3AB3-11D5-A6D4-000000000000")]
	[System.Runtime.InteropServices.ComImport()]
	public interface IRTXCollection : IRTXParams, System.Collections.IEnumerable
	{

		
		[DispId(101)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Add([In, MarshalAs(UnmanagedType.Struct)] object vKey, [In, MarshalAs(UnmanagedType.Struct)] object vValue);
		[DispId(102)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Remove([In, MarshalAs(UnmanagedType.Struct)] object vKey);
		/// <summary>
		/// Returns the key and value at a position through the two out parameters.
		/// </summary>
		[DispId(103)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void GetKeyValue([In] int lIndex, [Out, MarshalAs(UnmanagedType.Struct)] out object vKey, [Out, MarshalAs(UnmanagedType.Struct)] out object vValue);
		/// <summary>
		/// DispId 0 makes get_Item and set_Item the default member, so late-bound collection(key)
		/// access maps to them.
		/// </summary>
		[SpecialName]
		[DispId(0)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_Item([In, MarshalAs(UnmanagedType.Struct)] object vKey);
		[SpecialName]
		[DispId(0)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void set_Item([In, MarshalAs(UnmanagedType.Struct)] object vKey, [In, MarshalAs(UnmanagedType.Struct)] object pvValue);
		/// <summary>
		/// DispId -4 is the standard new-enum ID. The custom marshaler turns the returned
		/// IEnumVARIANT into an IEnumerator, so foreach works on the collection.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}

	[System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.Guid("73A1052C-4F24-498D-9490-9BA58E1A82E4")]
	[System.Runtime.InteropServices.ComImport()]
	public interface IRTXObject
	{
		/// <summary>
		/// Call takes a numeric ID and a VARIANT; Call2 takes an enumCommand_ value and an
		/// IDispatch object. Both return a VARIANT that the caller must cast.
		/// </summary>
		[DispId(2)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object Call(int lID, [In, MarshalAs(UnmanagedType.Struct)] object vProperty);
		[DispId(3)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object Call2(enumCommand_ cmdID, [In, MarshalAs(UnmanagedType.IDispatch)] object pProperty);
	}

	[System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.Guid("94C6417E-FCAA-4B13-ABBE-F708C6705234")]
	[System.Runtime.InteropServices.ComImport()]
	public interface IRTXParams
	{
		/// <summary>
		/// IndexerName gives the indexer the CLR name Value; late-bound callers reach it through
		/// DispId 1.
		/// </summary>
		[IndexerName("Value")]
		[DispId(1)]
		object this[[In, MarshalAs(UnmanagedType.Struct)] object vKey]
		{
			[DispId(1)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(1)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}
		/// <summary>
		/// Keys and Values come back as plain objects marshaled from IDispatch, so callers cast
		/// them to the interface they need.
		/// </summary>
		[DispId(2)]
		object Keys
		{
			[DispId(2)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
		[DispId(3)]
		object Values
		{
			[DispId(3)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
	}

	[System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.Guid("12E634FC-ED82-401A-8DD5-3625FB56DBC7")]
	[System.Runtime.InteropServices.ComImport()]
	public interface IRTXParamsKeys : System.Collections.IEnumerable
	{
		/// <summary>
		/// Same enumerator marshaling as IRTXCollection, so foreach over the keys object yields its
		/// entries.
		/// </summary>
		[DispId(-4)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		/// <summary>
		/// A positional indexer at DispId 0, paired with Count at DispId 3, allows index-based
		/// loops as an alternative to foreach.
		/// </summary>
		[DispId(0)]
		object this[[In] int lIndex]
		{
			[DispId(0)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}
		[DispId(3)]
		int Count
		{
			[DispId(3)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
	}

	[System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.Guid("D69B0B04-46B2-4845-A3A3-55CBE30204CA")]
	[System.Runtime.InteropServices.ComImport()]
	public interface IRTXParamsValues : IRTXParamsKeys
	{
		/// <summary>
		/// Members are redeclared with new because a ComImport interface must list every member it
		/// exposes in its own declaration. Without this, inherited members would not line up with
		/// the COM vtable.
		/// </summary>
		[DispId(-4)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		[DispId(0)]
		new object this[[In] int lIndex]
		{
			[DispId(0)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}
		[DispId(3)]
		new int Count
		{
			[DispId(3)]
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
	}

	[System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.Guid("3379D525-31F2-4705-AB46-2E9478DC6A2B")]
	[System.Runtime.InteropServices.ComImport()]
	public interface IRTXSvrAPI
	{
		/// <summary>
		/// GetObject takes an ID as a VARIANT and returns a VARIANT; Call takes an index and a
		/// VARIANT property. Results must be cast by the caller.
		/// </summary>
		[DispId(1)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetObject([In, MarshalAs(UnmanagedType.Struct)] object vObjectID);
		[DispId(2)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object Call([In] int lIndex, [In, MarshalAs(UnmanagedType.Struct)] object vProperty);
	}

	/// <summary>
	/// Shares IRTXCollection's ID. The CoClass attribute lets new RTXCollection() create an
	/// RTXCollectionClass instance.
	/// </summary>
	[System.Runtime.InteropServices.Guid("873026A7-3AB3-11D5-A6D4-000000000000")]
	[System.Runtime.InteropServices.CoClass(typeof(RTXCollectionClass))]
	[System.Runtime.InteropServices.ComImport()]
	public interface RTXCollection : IRTXCollection
	{
	}

	// RTXCollection Coclass interface implementation
	[System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.Guid("873026A8-3AB3-11D5-A6D4-685FABF118FD")]
	[System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComImport()]
	public class RTXCollectionClass : IRTXCollection, RTXCollection, IRTXParams, System.Collections.IEnumerable
	{

		
		/// <summary>
		/// extern with InternalCall and Runtime means the runtime supplies the body, forwarding
		/// each call to the wrapped COM object by its interface slot.
		/// </summary>
		[DispId(101)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Add([In, MarshalAs(UnmanagedType.Struct)] object vKey, [In, MarshalAs(UnmanagedType.Struct)] object vValue);
		[DispId(102)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vKey);
		[DispId(103)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetKeyValue([In] int lIndex, [Out, MarshalAs(UnmanagedType.Struct)] out object vKey, [Out, MarshalAs(UnmanagedType.Struct)] out object vValue);
		[SpecialName]
		[DispId(0)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_Item([In, MarshalAs(UnmanagedType.Struct)] object vKey);
		[SpecialName]
		[DispId(0)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_Item([In, MarshalAs(UnmanagedType.Struct)] object vKey, [In, MarshalAs(UnmanagedType.Struct)] object pvValue);
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		#region Explicit Interface Implementation 
		// Explicit IRTXParams implementation.
		extern object IRTXParams.this[[In, MarshalAs(UnmanagedType.Struct)] object vKey]
		{
			// These IRTXParams members are implemented explicitly, so callers reach them only
			// through an IRTXParams reference.
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}
		extern object IRTXParams.Keys
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
		extern object IRTXParams.Values
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}
		#endregion 
	}

	/// <summary>
	/// Because RTXObject includes RTXObjectEvent_Event, Event can be subscribed through this
	/// interface. EventAV needs an RTXObjectClass or an RTXObjectEventAV_Event reference.
	/// </summary>
	[System.Runtime.InteropServices.Guid("73A1052C-4F24-498D-9490-9BA58E1A82E4")]
	[System.Runtime.InteropServices.CoClass(typeof(RTXObjectClass))]
	[System.Runtime.InteropServices.ComImport()]
	public interface RTXObject : IRTXObject, RTXObjectEvent_Event
	{
	}

	/// <summary>
	/// ComSourceInterfaces names both callback interfaces, null-separated, that this class raises.
	/// </summary>
	[System.Runtime.InteropServices.Guid("E3FB7006-3B35-44B4-BA6C-685FABF118FC")]
	[System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComSourceInterfaces("RTXServerApi.RTXObjectEvent\0RTXServerApi.RTXObjectEventAV\0\0")]
	[System.Runtime.InteropServices.ComImport()]
	public class RTXObjectClass : IRTXObject, RTXObject, RTXObjectEvent_Event, RTXObjectEventAV_Event
	{
		[DispId(2)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object Call(int lID, [In, MarshalAs(UnmanagedType.Struct)] object vProperty);
		[DispId(3)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object Call2(enumCommand_ cmdID, [In, MarshalAs(UnmanagedType.IDispatch)] object pProperty);

		/// <summary>
		/// The extern events have no managed body; the runtime sends each subscription to the
		/// provider named in the ComEventInterface attribute.
		/// </summary>
		public virtual extern event RTXObjectEvent_EventEventHandler Event;
		public virtual extern event RTXObjectEventAV_EventAVEventHandler EventAV;
	}


	/// <summary>
	/// Dispatch-only: the source calls Event through IDispatch with DispId 1, passing the
	/// collection as an IDispatch object.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.Guid("873026A8-3AB3-11D5-A6D4-685FABF119FE")]
	[System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImport()]
	public interface RTXObjectEvent
	{
		[DispId(1)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Event([MarshalAs(UnmanagedType.IDispatch)] object pCollection);
	}

	/// <summary>
	/// IUnknown-based, so the source calls EventAV through the vtable rather than by DispId.
	/// </summary>
	[System.Runtime.InteropServices.Guid("873026A8-3AB3-11D5-A6D4-685FABF118FF")]
	[System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[System.Runtime.InteropServices.ComImport()]
	public interface RTXObjectEventAV
	{
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			void EventAV([MarshalAs(UnmanagedType.IDispatch)] object pCollection);
	}




	/// <summary>
	/// CoClass lets new RTXSvrAPI() create an RTXSvrAPIClass instance that is reached through
	/// IRTXSvrAPI.
	/// </summary>
	[System.Runtime.InteropServices.Guid("3379D525-31F2-4705-AB46-2E9478DC6A2B")]
	[System.Runtime.InteropServices.CoClass(typeof(RTXSvrAPIClass))]
	[System.Runtime.InteropServices.ComImport()]
	public interface RTXSvrAPI : IRTXSvrAPI
	{
	}

	// RTXSvrAPI Coclass interface implementation
	[System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.Guid("E3FB7006-3B35-44B4-BA6C-685FABF118FB")]
	[System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComImport()]
	public class RTXSvrAPIClass : IRTXSvrAPI, RTXSvrAPI
	{
		/// <summary>
		/// Forwarded by the runtime to the COM object's GetObject and Call; argument meanings are
		/// fixed by that object.
		/// </summary>
		[DispId(1)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetObject([In, MarshalAs(UnmanagedType.Struct)] object vObjectID);
		[DispId(2)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object Call([In] int lIndex, [In, MarshalAs(UnmanagedType.Struct)] object vProperty);
	}

}
