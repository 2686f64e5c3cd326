/*
 * Toggles the visibility of power wires: a wire is hidden at radius 0 and shown at
 * ElectricWireRadius, and its mesh is rebuilt after each radius change. Harmony postfixes on the
 * connect-power action show every hidden wire when the item starts being held and hide the shown
 * ones when it stops. A toolbelt update postfix runs once per toolbelt and hides shown wires
 * unless the held item is named meleeToolWireTool. Each patch reads the private wireRadius field
 * by reflection, so it relies on the wire nodes being FastWireNode instances.
 */
using HarmonyLib;
using System;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;

public class MeldaVex
{
    /// <summary>
    /// Also serves as the "shown" marker; exact float comparisons against it succeed because the
    /// patches assign this same constant.
    /// </summary>
    private const float ElectricWireRadius = 0.01f;

    public class MeldaVex_Init : IModApi
    {
        public void InitMod( Mod _modInstance )
        {
            Log.Out( " Loading Patch: " + GetType().ToString() );
            // Turns off stack traces on ordinary log and warning messages for the whole
            // application, not just for this mod.
            Application.SetStackTraceLogType( LogType.Log , StackTraceLogType.None );
            Application.SetStackTraceLogType( LogType.Warning , StackTraceLogType.None );
            Harmony harmony = new Harmony( GetType().ToString() );
            // Applies every HarmonyPatch-attributed class in this assembly, which here means the
            // three nested patch classes.
            harmony.PatchAll( Assembly.GetExecutingAssembly() );
        }
    }

    [HarmonyPatch( typeof( ItemActionConnectPower ) )]
    [HarmonyPatch( "StartHolding" )]
    [HarmonyPatch( new Type[] { typeof( ItemActionData ) } )]
    public class PatchItemActionConnectPowerStartHolding
    {
        static void Postfix( ItemActionConnectPower __instance )
        {
            for ( int i = 0; i < WireManager.Instance.wireList.Count; i++ )
            {
                IWireNode wn = WireManager.Instance.wireList[i];
                // The cast yields null if the field value is not a float, and such nodes are left
                // alone.
                float? wireRadius = AccessTools.Field( typeof( FastWireNode ) , "wireRadius" ).GetValue( wn ) as float?;
                if ( wireRadius.HasValue )
                {
                    if ( wireRadius.Value == 0f )
                    {
                        wn.SetWireRadius( ElectricWireRadius );
                        wn.BuildMesh();
                    }
                }
            }
        }
    }

    [HarmonyPatch( typeof( ItemActionConnectPower ) )]
    [HarmonyPatch( "StopHolding" )]
    [HarmonyPatch( new Type[] { typeof( ItemActionData ) } )]
    public class PatchItemActionConnectPowerStopHolding
    {
        static void Postfix( ItemActionConnectPower __instance )
        {
            for ( int i = 0; i < WireManager.Instance.wireList.Count; i++ )
            {
                IWireNode wn = WireManager.Instance.wireList[i];
                float? wireRadius = AccessTools.Field( typeof( FastWireNode ) , "wireRadius" ).GetValue( wn ) as float?;
                if ( wireRadius.HasValue )
                {
                    // Only wires at this exact radius are hidden; wires with any other radius are
                    // kept as they are.
                    if ( wireRadius.Value == ElectricWireRadius )
                    {
                        wn.SetWireRadius( 0f );
                        wn.BuildMesh();
                    }
                }
            }
        }
    }

    [HarmonyPatch( typeof( XUiC_Toolbelt ) )]
    [HarmonyPatch( "Update" )]
    [HarmonyPatch( new Type[] { typeof( float ) } )]
    public class PatchXUiC_ToolbeltUpdate
    {
        static void Postfix( XUiC_Toolbelt __instance )
        {
            // The flag is stored on this toolbelt instance, so the pass runs once per instance
            // rather than on every frame.
            if ( ! __instance.CustomAttributes.GetBool( "IsWiresLoaded" ) )
            {
                float change = 0.0f;
                if ( __instance.xui.PlayerInventory.Toolbelt.holdingItem != null && 
                    __instance.xui.PlayerInventory.Toolbelt.holdingItem.GetItemName() == "meleeToolWireTool" )
                {
                    // With the wire tool held, shown wires keep their radius; otherwise change
                    // stays 0 and they are hidden.
                    change = ElectricWireRadius;
                }
                for ( int i = 0; i < WireManager.Instance.wireList.Count; i++ )
                {
                    IWireNode wn = WireManager.Instance.wireList[i];
                    float? wireRadius = AccessTools.Field( typeof( FastWireNode ) , "wireRadius" ).GetValue( wn ) as float?;
                    if ( wireRadius.HasValue )
                    {
                        if ( wireRadius.Value == ElectricWireRadius )
                        {
                            wn.SetWireRadius( change );
                            wn.BuildMesh();
                        }
                    }
                }
                __instance.CustomAttributes.SetBool( "IsWiresLoaded" , true );
            }
        }
    }
}
