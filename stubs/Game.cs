// A plain stand-in for the game, not the game: only the members that the mod, the example and the
// tests call.
using System;
using System.Collections.Generic;

public class Mod
{
}

public interface IModApi
{
    void InitMod( Mod _modInstance );
}

public static class Log
{
    public static void Out( string _text )
    {
        Console.WriteLine( _text );
    }
}

public class ItemActionData
{
}

public class ItemActionConnectPower
{
    // Empty and virtual, as the game's are: the mod's postfix is what runs.
    public virtual void StartHolding( ItemActionData _data )
    {
    }

    public virtual void StopHolding( ItemActionData _data )
    {
    }
}

public interface IWireNode
{
    void SetWireRadius( float _radius );
    void BuildMesh();
}

public class FastWireNode : IWireNode
{
    private float wireRadius;
    // Stands in for the renderer: the radius the mesh was last built with.
    public float MeshRadius;

    public void SetWireRadius( float _radius )
    {
        wireRadius = _radius;
    }

    public void BuildMesh()
    {
        MeshRadius = wireRadius;
    }
}

public class WireManager
{
    public static WireManager Instance = new WireManager();
    public List<IWireNode> wireList = new List<IWireNode>();
}

public class Item
{
    private string name;

    public Item( string _name )
    {
        name = _name;
    }

    public string GetItemName()
    {
        return name;
    }
}

public class Toolbelt
{
    // Null while the hand is empty.
    public Item holdingItem;
}

public class PlayerInventory
{
    public Toolbelt Toolbelt = new Toolbelt();
}

public class XUi
{
    public PlayerInventory PlayerInventory = new PlayerInventory();
}

public class CustomAttributes
{
    private Dictionary<string , bool> values = new Dictionary<string , bool>();

    public bool GetBool( string _key )
    {
        return values.GetValueOrDefault( _key );
    }

    public void SetBool( string _key , bool _value )
    {
        values[_key] = _value;
    }
}

public class XUiC_Toolbelt
{
    public XUi xui = new XUi();
    public CustomAttributes CustomAttributes = new CustomAttributes();

    public virtual void Update( float _dt )
    {
    }
}
