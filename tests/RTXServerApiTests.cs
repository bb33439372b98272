using System.Collections.Generic;
using RTXServerApi;
using RTXServerStandIn;
using Xunit;

namespace RTXServerApi.Tests
{
	public class RTXServerApiTests
	{
		// The entries of a collection that crossed COM, as "key=value" in order.
		static List<string> Entries(object pCollection)
		{
			IRTXCollection aCollection = (IRTXCollection)pCollection;
			List<string> aEntries = new List<string>();
			// Count is read again on every pass, each time from a fresh Keys list taken from the
			// collection.
			for( int nIndex = 0; nIndex < ((IRTXParamsKeys)aCollection.Keys).Count; nIndex++ )
			{
				object vKey, vValue;
				aCollection.GetKeyValue( nIndex, out vKey, out vValue );
				aEntries.Add( vKey + "=" + vValue );
			}
			return aEntries;
		}

		static RTXCollectionClass User()
		{
			RTXCollectionClass aProperty = RTXServer.Create<RTXCollectionClass>();
			aProperty.Add( "UserName", "alice" );
			aProperty.Add( "Name", "Alice" );
			return aProperty;
		}

		[Fact]
		public void ServerApiGivesOneObjectAnIdAndAnswersCalls()
		{
			RTXSvrAPIClass aServer = RTXServer.Create<RTXSvrAPIClass>();
			Assert.Same( aServer.GetObject( 1 ), aServer.GetObject( 1 ) );
			Assert.NotSame( aServer.GetObject( 1 ), aServer.GetObject( 2 ) );
			// The 7 passes straight through as the Command entry, placed ahead of the user's two
			// entries.
			Assert.Equal( new[] { "Command=7", "UserName=alice", "Name=Alice" }, Entries( aServer.Call( 7, User() ) ) );
		}

		[Fact]
		public void CommandsAnswerWithTheCommandAndTheEntriesInOrder()
		{
			RTXObjectClass aObject = RTXServer.Create<RTXObjectClass>();
			// PRO_ADDUSER arrives as Command=1, because Call2 casts the enum member to int and
			// hands it to Call.
			Assert.Equal( new[] { "Command=1", "UserName=alice", "Name=Alice" }, Entries( aObject.Call2( enumCommand_.PRO_ADDUSER, User() ) ) );
			Assert.Equal( new[] { "Command=2", "UserName=alice", "Name=Alice" }, Entries( aObject.Call( 2, User() ) ) );
		}

		[Fact]
		public void CollectionsKeepKeysInOrder()
		{
			RTXCollectionClass aCollection = User();
			IRTXParams aParams = aCollection;
			// Setting an existing key keeps its place, and the indexer then appends the new key,
			// so the order becomes UserName, Name, Mobile.
			aCollection.set_Item( "UserName", "bob" );
			aParams["Mobile"] = "123";
			Assert.Equal( "bob", aCollection.get_Item( "UserName" ) );
			Assert.Equal( "123", aParams["Mobile"] );
			Assert.Null( aCollection.get_Item( "Missing" ) );
			// Removing Name shifts Mobile from index 2 down to 1, which is where GetKeyValue then
			// reads it.
			aCollection.Remove( "Name" );
			object vKey, vValue;
			aCollection.GetKeyValue( 1, out vKey, out vValue );
			Assert.Equal( "Mobile", vKey );
			Assert.Equal( "123", vValue );
			IRTXParamsKeys aKeys = (IRTXParamsKeys)aParams.Keys;
			IRTXParamsValues aValues = (IRTXParamsValues)aParams.Values;
			Assert.Equal( 2, aKeys.Count );
			Assert.Equal( "UserName", aKeys[0] );
			Assert.Equal( 2, aValues.Count );
			Assert.Equal( "bob", aValues[0] );
		}

		[Fact]
		public void EventsReachEveryHandlerStillAdded()
		{
			RTXObjectClass aObject = RTXServer.Create<RTXObjectClass>();
			RTXObjectEvent_Event aEvents = RTXServer.Events<RTXObjectEvent_Event>( aObject );
			List<string> aFirst = new List<string>(), aSecond = new List<string>(), aAV = new List<string>();
			RTXObjectEvent_EventEventHandler first = delegate( object pCollection ) { aFirst.AddRange( Entries( pCollection ) ); };
			aEvents.Event += first;
			aEvents.Event += delegate( object pCollection ) { aSecond.AddRange( Entries( pCollection ) ); };
			RTXServer.Events<RTXObjectEventAV_Event>( aObject ).EventAV += delegate( object pCollection ) { aAV.AddRange( Entries( pCollection ) ); };

			aObject.Call2( enumCommand_.PRO_ADDUSER, User() );
			Assert.Equal( new[] { "Command=1", "UserName=alice", "Name=Alice" }, aFirst );
			Assert.Equal( aFirst, aAV );

			// The second removal passes a new anonymous delegate that was never added, so it
			// removes nothing. Only first stops, and the second handler still gets the PRO_DELUSER
			// answer, which is Command=2.
			aEvents.Event -= first;
			aEvents.Event -= delegate( object pCollection ) { };
			aObject.Call2( enumCommand_.PRO_DELUSER, User() );
			// aFirst still holds only the three entries from the first call, so first got nothing
			// after it was removed.
			Assert.Equal( 3, aFirst.Count );
			Assert.Equal( new[] { "Command=1", "UserName=alice", "Name=Alice", "Command=2", "UserName=alice", "Name=Alice" }, aSecond );
		}
	}
}
