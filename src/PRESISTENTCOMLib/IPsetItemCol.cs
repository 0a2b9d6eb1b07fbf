/*
 * COM import of the order item collection, with 1-based Item indexing and a Count() method.
 */
namespace PRESISTENTCOMLib
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("BE60F9C3-26C3-4E41-95CD-8811CDC7A9DD"), ComImport]
    public interface IPsetItemCol
    {
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISharePersistObj Item([In] int index);
        [DispId(2)]
        int Count();
    }
}
