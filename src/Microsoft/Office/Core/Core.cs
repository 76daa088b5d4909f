/*
 * Declares the Office ribbon interfaces, a chain of command bar interfaces and the Office
 * tri-state enum as type-equivalent copies of the host's definitions. The host calls GetCustomUI
 * to obtain the ribbon markup, and the IRibbonUI object it hands back lets the add-in invalidate
 * and activate parts of that ribbon. The command bar chain leads from the collection to a single
 * control's Enabled flag.
 */
namespace Microsoft.Office.Core {
    using System;
    using System.Runtime.InteropServices;

    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoTriState")]
    public enum MsoTriState {
        
        /// <summary>
        /// True is -1, not 1, so a tri-state value must be compared with msoTrue rather than cast
        /// to bool.
        /// </summary>
        msoTrue = -1,
        
        msoFalse = 0,
        
        msoCTrue = 1,
        
        msoTriStateToggle = -3,
        
        msoTriStateMixed = -2,
    }

    [Guid("000C0395-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface IRibbonControl {
        
        /// <summary>
        /// The id attribute that the ribbon markup gave to the control raising the callback.
        /// </summary>
        [DispId(1)]
        string Id {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

    }

    [Guid("000C0396-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface IRibbonExtensibility {
        
        /// <summary>
        /// The host passes the id of the ribbon it is loading and treats the returned string as
        /// ribbon XML markup.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCustomUI([In, MarshalAs(UnmanagedType.BStr)] string RibbonID);
    }

    [Guid("000C03A7-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface IRibbonUI {
        
        /// <summary>
        /// Makes the host query every callback of the ribbon's controls again the next time they
        /// are shown.
        /// </summary>
        [DispId(1)]
        void Invalidate();
        
        /// <summary>
        /// ControlID is the id of a tab defined in the add-in's ribbon markup.
        /// </summary>
        [DispId(4)]
        void ActivateTab([In, MarshalAs(UnmanagedType.BStr)] string ControlID);
    }

    /// <summary>
    /// The host's command bars; OnStartupComplete reaches one control as CommandBars[i].Controls[j].
    /// </summary>
    [Guid("000C0302-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface CommandBars {
        
        /// <summary>
        /// Index is a bar's name or its 1-based position.
        /// </summary>
        CommandBar this[[In] object Index] { get; }
    }

    [Guid("000C0304-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface CommandBar {
        
        CommandBarControls Controls { get; }
    }

    [Guid("000C0306-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface CommandBarControls {
        
        CommandBarControl this[[In] object Index] { get; }
    }

    [Guid("000C0308-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface CommandBarControl {
        
        /// <summary>
        /// Setting false greys the control out without removing it.
        /// </summary>
        bool Enabled { get; set; }
    }
}
