/*
 * Declares the COM collection of toolbars. Item, marked as the default member, fetches a toolbar
 * by a VARIANT index, enumeration goes through the new-enumerator marshaler, and Add creates a
 * toolbar from a BSTR name.
 */
namespace BricscadApp
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport, Guid("F7DF12AA-4EF4-4EEE-8D00-68BB80D7F092"), DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAcadToolbars : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)]
        AcadToolbar Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc((short) 0x41)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the empty AcadToolbar interface, whose GUID matches IAcadToolbar, so every
        /// toolbar method is available on the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)] [return: MarshalAs(UnmanagedType.Interface)]
        AcadToolbar Add([In, MarshalAs(UnmanagedType.BStr)] string ToolbarName);
    }
}
