/*
 * Declares the COM view of a single toolbar entry. Callers can read or replace its small and large
 * icon names, attach another toolbar as its flyout by menu group name and toolbar name, or delete
 * the entry.
 */
namespace BricscadApp
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport, Guid("EBCED992-0BB7-4165-B4D6-44261F377565"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAcadToolbarItem
    {
        /// <summary>
        /// Both names come back through out parameters as BSTRs, which the marshaler turns into
        /// .NET strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000D)]
        void GetBitmaps([MarshalAs(UnmanagedType.BStr)] out string SmallIconName, [MarshalAs(UnmanagedType.BStr)] out string LargeIconName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000E)]
        void SetBitmaps([In, MarshalAs(UnmanagedType.BStr)] string SmallIconName, [In, MarshalAs(UnmanagedType.BStr)] string LargeIconName);
        [DispId(0x6002000F), MethodImpl(MethodImplOptions.InternalCall)]
        void AttachToolbarToFlyout([In, MarshalAs(UnmanagedType.BStr)] string MenuGroupName, [In, MarshalAs(UnmanagedType.BStr)] string ToolbarName);
        [DispId(0x60020010), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
    }
    
    [ComImport, Guid("EBCED992-0BB7-4165-B4D6-44261F377565")]
    public interface AcadToolbarItem : IAcadToolbarItem
    {
    }
}
