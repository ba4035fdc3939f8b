/*
 * Declares the COM view of a selection set held by the host application. Through it, .NET code
 * fills a set by pick modes, points, polygons or an on-screen prompt, adds or removes entities,
 * and highlights, erases, clears or deletes the set. Every method is InternalCall, so the runtime
 * forwards each call to the underlying COM object. The empty AcadSelectionSet interface shares the
 * GUID of IAcadSelectionSet and is the type that other declarations return.
 */
namespace BricscadApp
{
    using BricscadDb;
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// FDual means calls go through vtable slots in declaration order, so the methods here must
    /// keep the order the COM type exposes; inserting or reordering a member shifts every later
    /// slot.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("01374CB7-5D3B-4556-800C-9BFC71BBEC42")]
    public interface IAcadSelectionSet : IEnumerable
    {
        /// <summary>
        /// DispId 0 together with DefaultMember makes Item the default member; Index is marshaled
        /// as a VARIANT, so its key type is decided on the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)]
        AcadEntity Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// DispId -4 is the standard new-enumerator slot. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator so foreach works, and flags 0x41 mark the method as
        /// restricted and hidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x41), DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void Highlight([In] bool bFlag);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Erase();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void Update();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void AddItems([In, MarshalAs(UnmanagedType.Struct)] object pSelSet);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void RemoveItems([In, MarshalAs(UnmanagedType.Struct)] object Objects);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void Clear();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void Select([In] AcSelect Mode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Point1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Point2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FilterType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FilterData);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void SelectAtPoint([In, MarshalAs(UnmanagedType.Struct)] object Point, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FilterType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FilterData);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void SelectByPolygon([In] AcSelect Mode, [In, MarshalAs(UnmanagedType.Struct)] object PointsList, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FilterType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FilterData);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void SelectOnScreen([In, Optional, MarshalAs(UnmanagedType.Struct)] object FilterType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FilterData);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        void Delete();
    }
    
    [ComImport, Guid("01374CB7-5D3B-4556-800C-9BFC71BBEC42")]
    public interface AcadSelectionSet : IAcadSelectionSet
    {
    }
}
