// Plays the game's part, not the game: loads the mod and drives the patched methods.
// Usage: ITEM RADIUS... (ITEM is the item in hand, - for empty hands; each RADIUS makes one wire)
using System;
using System.Globalization;
using System.Linq;

for ( int i = 1; i < args.Length; i++ )
{
    FastWireNode wire = new FastWireNode();
    wire.SetWireRadius( float.Parse( args[i] , CultureInfo.InvariantCulture ) );
    wire.BuildMesh();
    WireManager.Instance.wireList.Add( wire );
}
new MeldaVex.MeldaVex_Init().InitMod( new Mod() );
Print( "loaded" );

XUiC_Toolbelt toolbelt = new XUiC_Toolbelt();
if ( args[0] != "-" )
{
    toolbelt.xui.PlayerInventory.Toolbelt.holdingItem = new Item( args[0] );
}
toolbelt.Update( 0f );
Print( "toolbelt update" );

ItemActionConnectPower action = new ItemActionConnectPower();
action.StartHolding( new ItemActionData() );
Print( "start holding" );
action.StopHolding( new ItemActionData() );
Print( "stop holding" );

static void Print( string _step )
{
    Console.WriteLine( _step + ": " + string.Join( " " , WireManager.Instance.wireList.Select( _wire => ( ( FastWireNode )_wire ).MeshRadius.ToString( CultureInfo.InvariantCulture ) ) ) );
}
