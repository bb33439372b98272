// A plain stand-in for RTX Server's COM component, which runs only on Windows (as does COM activation, ole32).
// It rebuilds none of the server's logic: no user or department directory; it answers each command with what it was given.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using RTXServerApi;

namespace RTXServerStandIn
{
	public static class RTXServer
	{
		// What COM activation does for new T() on Windows.
		public static T Create<T>()
		{
			object obj;
			// Any T other than the two checked gets a Collection here, not only
			// RTXCollectionClass, whereas COM activation creates whatever class is registered for
			// T.
			if( typeof(T) == typeof(RTXSvrAPIClass) )
				obj = new ServerAPI();
			else if( typeof(T) == typeof(RTXObjectClass) )
				obj = new ServerObject();
			else
				obj = new Collection();
			return (T)Marshal.GetTypedObjectForIUnknown( Marshal.GetIUnknownForObject( obj ), typeof(T) );
		}

		// What the CLR does when a handler is added to a COM class's event: creates the provider that T names.
		public static T Events<T>(object source)
		{
			ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)typeof(T).GetCustomAttributes( typeof(ComEventInterfaceAttribute), false )[0];
			return (T)Activator.CreateInstance( attribute.EventProvider, source );
		}
	}

	public sealed class Collection : IRTXCollection
	{
		private List<object> m_aKeys = new List<object>();
		private List<object> m_aValues = new List<object>();

		public void Add(object vKey, object vValue)
		{
			set_Item( vKey, vValue );
		}

		public void Remove(object vKey)
		{
			int nIndex = m_aKeys.IndexOf( vKey );
			if( nIndex >= 0 )
			{
				m_aKeys.RemoveAt( nIndex );
				m_aValues.RemoveAt( nIndex );
			}
		}

		public void GetKeyValue(int lIndex, out object vKey, out object vValue)
		{
			vKey = m_aKeys[lIndex];
			vValue = m_aValues[lIndex];
		}

		public object get_Item(object vKey)
		{
			int nIndex = m_aKeys.IndexOf( vKey );
			return nIndex < 0 ? null : m_aValues[nIndex];
		}

		public void set_Item(object vKey, object pvValue)
		{
			int nIndex = m_aKeys.IndexOf( vKey );
			if( nIndex < 0 )
			{
				m_aKeys.Add( vKey );
				m_aValues.Add( pvValue );
			}
			else
				m_aValues[nIndex] = pvValue;
		}

		public IEnumerator GetEnumerator()
		{
			return m_aKeys.GetEnumerator();
		}

		object IRTXParams.this[object vKey]
		{
			get { return get_Item( vKey ); }
			set { set_Item( vKey, value ); }
		}

		public object Keys
		{
			get { return new Entries( m_aKeys ); }
		}

		public object Values
		{
			get { return new Entries( m_aValues ); }
		}
	}

	// The list that Keys and Values give.
	public sealed class Entries : IRTXParamsValues
	{
		private List<object> m_aItems;

		internal Entries(List<object> aItems)
		{
			m_aItems = new List<object>( aItems );
		}

		public object this[int lIndex]
		{
			get { return m_aItems[lIndex]; }
		}

		public int Count
		{
			get { return m_aItems.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return m_aItems.GetEnumerator();
		}
	}

	public sealed class ServerObject : IRTXObject, IConnectionPointContainer
	{
		private ConnectionPoint m_Event = new ConnectionPoint();
		private ConnectionPoint m_EventAV = new ConnectionPoint();

		// Answers with "Command" = the command, then the property's entries, and reports that answer to every sink.
		public object Call(int lID, object vProperty)
		{
			RTXCollectionClass answer = RTXServer.Create<RTXCollectionClass>();
			answer.Add( "Command", lID );
			IRTXCollection aProperty = vProperty as IRTXCollection;
			if( aProperty == null )
				answer.Add( "Property", vProperty );
			else
			{
				int nCount = ((IRTXParamsKeys)aProperty.Keys).Count;
				for( int nIndex = 0; nIndex < nCount; nIndex++ )
				{
					object vKey, vValue;
					aProperty.GetKeyValue( nIndex, out vKey, out vValue );
					answer.Add( vKey, vValue );
				}
			}
			foreach( object aSink in m_Event.m_aSinks.Values )
				((RTXObjectEvent)aSink).Event( answer );
			foreach( object aSink in m_EventAV.m_aSinks.Values )
				((RTXObjectEventAV)aSink).EventAV( answer );
			return answer;
		}

		public object Call2(enumCommand_ cmdID, object pProperty)
		{
			return Call( (int)cmdID, pProperty );
		}

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if( riid == typeof(RTXObjectEvent).GUID )
				ppCP = m_Event;
			else if( riid == typeof(RTXObjectEventAV).GUID )
				ppCP = m_EventAV;
			else
				throw new COMException( "CONNECT_E_NOCONNECTION", unchecked((int)0x80040200) );
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			throw new NotImplementedException();
		}
	}

	public sealed class ConnectionPoint : IConnectionPoint
	{
		internal Dictionary<int, object> m_aSinks = new Dictionary<int, object>();
		private int m_dwLastCookie;

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			pdwCookie = ++m_dwLastCookie;
			m_aSinks.Add( pdwCookie, pUnkSink );
		}

		public void Unadvise(int dwCookie)
		{
			m_aSinks.Remove( dwCookie );
		}

		public void GetConnectionInterface(out Guid pIID)
		{
			throw new NotImplementedException();
		}

		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
		{
			throw new NotImplementedException();
		}

		public void EnumConnections(out IEnumConnections ppEnum)
		{
			throw new NotImplementedException();
		}
	}

	public sealed class ServerAPI : IRTXSvrAPI
	{
		private Dictionary<object, object> m_aObjects = new Dictionary<object, object>();

		// The server's object of that id, one per id, made on first ask.
		public object GetObject(object vObjectID)
		{
			object aObject;
			if( !m_aObjects.TryGetValue( vObjectID, out aObject ) )
			{
				aObject = RTXServer.Create<RTXObjectClass>();
				m_aObjects.Add( vObjectID, aObject );
			}
			return aObject;
		}

		public object Call(int lIndex, object vProperty)
		{
			return new ServerObject().Call( lIndex, vProperty );
		}
	}
}
