/*
 * Declares the COM add-in lifecycle interface and the two enums that report how an add-in was
 * connected and disconnected. The Guid and TypeIdentifier attributes make these local types
 * equivalent to the host's own definitions. The host calls the five methods by their dispatch ids,
 * so those ids and the enum numbers must keep these exact values.
 */
namespace Extensibility {
    using System;
    using System.Runtime.InteropServices;
    
    
    [Guid("B65AD801-ABAF-11D0-BB8B-00A0C90F2744")]
    [TypeIdentifier()]
    [ComImport()]
    public interface IDTExtensibility2 {
        
        /// <summary>
        /// The host passes itself and the add-in's own object as IDispatch references, and
        /// ConnectMode tells whether loading happened at startup or later.
        /// </summary>
        [DispId(1)]
        void OnConnection([In, MarshalAs(UnmanagedType.IDispatch)] object Application, [In] ext_ConnectMode ConnectMode, [In, MarshalAs(UnmanagedType.IDispatch)] object AddInInst, [In] ref System.Array custom);
        
        [DispId(2)]
        void OnDisconnection([In] ext_DisconnectMode RemoveMode, [In] ref System.Array custom);
        
        [DispId(3)]
        void OnAddInsUpdate([In] ref System.Array custom);
        
        [DispId(4)]
        void OnStartupComplete([In] ref System.Array custom);
        
        [DispId(5)]
        void OnBeginShutdown([In] ref System.Array custom);
    }

    [Guid("289E9AF1-4973-11D1-AE81-00A0C90F26F4")]
    [TypeIdentifier("ac0714f2-3d04-11d1-ae7d-00a0c90f26f4", "Extensibility.ext_ConnectMode")]
    public enum ext_ConnectMode {
        
        ext_cm_AfterStartup = 0,
        
        ext_cm_Startup = 1,
        
        ext_cm_External = 2,
        
        ext_cm_CommandLine = 3,
        
        ext_cm_Solution = 4,
        
        ext_cm_UISetup = 5,
    }

    [Guid("289E9AF2-4973-11D1-AE81-00A0C90F26F4")]
    [TypeIdentifier("ac0714f2-3d04-11d1-ae7d-00a0c90f26f4", "Extensibility.ext_DisconnectMode")]
    public enum ext_DisconnectMode {
        
        /// <summary>
        /// Zero means the host itself is shutting down, not that a user unloaded the add-in.
        /// </summary>
        ext_dm_HostShutdown = 0,
        
        ext_dm_UserClosed = 1,
        
        ext_dm_UISetupComplete = 2,
        
        ext_dm_SolutionClosed = 3,
    }
}
