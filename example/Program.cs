using System;
using RTXServerApi;
using RTXServerStandIn;

namespace Example
{
	class Program
	{
		static void Print(string title, object pCollection)
		{
			IRTXCollection aCollection = (IRTXCollection)pCollection;
			// Count comes from the Keys list, whose index order matches GetKeyValue's, so every
			// entry prints in stored order.
			int nCount = ((IRTXParamsKeys)aCollection.Keys).Count;
			for( int nIndex = 0; nIndex < nCount; nIndex++ )
			{
				object vKey, vValue;
				aCollection.GetKeyValue( nIndex, out vKey, out vValue );
				Console.WriteLine( "{0}: {1} = {2}", title, vKey, vValue );
			}
		}

		static void Main()
		{
			// RTXServer.Create stands in for new: COM activation exists only on Windows.
			RTXSvrAPIClass aServer = RTXServer.Create<RTXSvrAPIClass>();
			RTXObjectClass aObject = RTXServer.Create<RTXObjectClass>();
			RTXCollectionClass aProperty = RTXServer.Create<RTXCollectionClass>();
			aProperty.Add( "UserName", "alice" );
			aProperty.Add( "Name", "Alice" );

			// Events are wired the way the CLR does it on Windows for aObject.Event += ...
			RTXServer.Events<RTXObjectEvent_Event>( aObject ).Event += delegate( object pCollection ) { Print( "Event", pCollection ); };
			RTXServer.Events<RTXObjectEventAV_Event>( aObject ).EventAV += delegate( object pCollection ) { Print( "EventAV", pCollection ); };

			// The object fires both handlers before Call2 returns, so the Event and EventAV lines
			// print ahead of the Call2 lines.
			Print( "Call2", aObject.Call2( enumCommand_.PRO_ADDUSER, aProperty ) );
			Print( "Server Call", aServer.Call( 2, aProperty ) );
		}
	}
}
