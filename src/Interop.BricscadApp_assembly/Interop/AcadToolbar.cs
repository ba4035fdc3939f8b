/*
 * Declares the COM view of one toolbar. Its items are reached by index or by enumeration, new
 * buttons and separators are inserted at a VARIANT index, and the toolbar itself can be docked,
 * floated or deleted. All members are InternalCall and reach the COM object through vtable slots
 * taken in declaration order, so their sequence must not change.
 */
namespace BricscadApp
{
    using BricscadDb;
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport, DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("618F1FE3-4CF9-41D4-A070-387C8560D4EC")]
    public interface IAcadToolbar : IEnumerable
    {
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        AcadToolbarItem Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [TypeLibFunc((short) 0x41), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// Index is passed as a VARIANT. Name, HelpString and Macro go as BSTRs, FlyoutButton is an
        /// optional VARIANT, and the call returns the created entry as an AcadToolbarItem.
        /// </summary>
        [DispId(0x60020015), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        AcadToolbarItem AddToolbarButton([In, MarshalAs(UnmanagedType.Struct)] object Index, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string HelpString, [In, MarshalAs(UnmanagedType.BStr)] string Macro, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FlyoutButton);
        [DispId(0x60020016), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        AcadToolbarItem AddSeparator([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020017)]
        void Dock([In] AcToolbarDockStatus Side);
        /// <summary>
        /// The three ints are passed by value without conversion, while Dock takes a value of the
        /// AcToolbarDockStatus enum instead of coordinates.
        /// </summary>
        [DispId(0x60020018), MethodImpl(MethodImplOptions.InternalCall)]
        void Float([In] int top, [In] int left, [In] int NumberFloatRows);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020019)]
        void Delete();
    }
    
    [ComImport, Guid("618F1FE3-4CF9-41D4-A070-387C8560D4EC")]
    public interface AcadToolbar : IAcadToolbar
    {
    }
}
