/*
 * Declares the COM collection of named selection sets. Item looks a set up by a VARIANT index, Add
 * creates a set from a BSTR name, and enumeration yields AcadSelectionSet objects through the same
 * new-enumerator marshaling used by a single set.
 */
namespace BricscadApp
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("37E34D42-8CD8-4E25-83BF-80C791AFEADE"), DefaultMember("Item")]
    public interface IAcadSelectionSets : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)]
        AcadSelectionSet Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc((short) 0x41)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// Name is marshaled as a BSTR. The result is the empty AcadSelectionSet interface, which
        /// shares the GUID of IAcadSelectionSet, so every selection-set method is available on it.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        AcadSelectionSet Add([In, MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
