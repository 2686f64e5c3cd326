/*
 * Checks the mod's patches by calling the game methods directly and reading back each wire's
 * MeshRadius. The static constructor loads the mod once before any test, so every test sees the
 * patches and the stack-trace setting made at load. Wire tests clear the shared WireManager list
 * first and add their own wires through AddWire.
 */
using UnityEngine;
using Xunit;

// One class: WireManager.Instance is shared, and xunit runs one class's tests one after another.
public class MeldaVexTests
{
    static MeldaVexTests()
    {
        new MeldaVex.MeldaVex_Init().InitMod( new Mod() );
    }

    /// <summary>
    /// Builds the mesh at once; without BuildMesh, MeshRadius stays 0 whatever radius is set, so a
    /// 0.05 wire would read as hidden.
    /// </summary>
    private static FastWireNode AddWire( float _radius )
    {
        FastWireNode wire = new FastWireNode();
        wire.SetWireRadius( _radius );
        wire.BuildMesh();
        WireManager.Instance.wireList.Add( wire );
        return wire;
    }

    [Fact]
    public void LoadingTurnsStackTracesOff()
    {
        Assert.Equal( StackTraceLogType.None , Application.GetStackTraceLogType( LogType.Log ) );
        Assert.Equal( StackTraceLogType.None , Application.GetStackTraceLogType( LogType.Warning ) );
    }

    [Fact]
    public void WireToolShowsHiddenWiresWhileHeld()
    {
        WireManager.Instance.wireList.Clear();
        FastWireNode hidden = AddWire( 0f );
        FastWireNode other = AddWire( 0.05f );
        ItemActionConnectPower action = new ItemActionConnectPower();
        action.StartHolding( new ItemActionData() );
        // While the tool is held, the radius-0 wire is drawn at 0.01 and the 0.05 wire is
        // unchanged.
        Assert.Equal( 0.01f , hidden.MeshRadius );
        Assert.Equal( 0.05f , other.MeshRadius );
        action.StopHolding( new ItemActionData() );
        Assert.Equal( 0f , hidden.MeshRadius );
        Assert.Equal( 0.05f , other.MeshRadius );
    }

    [Fact]
    public void ToolbeltHidesWiresOnceUnlessWireToolIsHeld()
    {
        WireManager.Instance.wireList.Clear();
        FastWireNode shown = AddWire( 0.01f );
        FastWireNode other = AddWire( 0.05f );
        XUiC_Toolbelt toolbelt = new XUiC_Toolbelt();
        toolbelt.Update( 0f );
        Assert.Equal( 0f , shown.MeshRadius );
        Assert.Equal( 0.05f , other.MeshRadius );

        // IsWiresLoaded keeps a second update from hiding the wire again.
        shown.SetWireRadius( 0.01f );
        shown.BuildMesh();
        toolbelt.Update( 0f );
        Assert.Equal( 0.01f , shown.MeshRadius );

        // A new toolbelt holding the wire tool must leave the 0.01 wire shown.
        XUiC_Toolbelt holdingWireTool = new XUiC_Toolbelt();
        holdingWireTool.xui.PlayerInventory.Toolbelt.holdingItem = new Item( "meleeToolWireTool" );
        holdingWireTool.Update( 0f );
        Assert.Equal( 0.01f , shown.MeshRadius );
    }
}
