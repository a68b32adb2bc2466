/*
 * Declares a small slice of the Excel COM interop types that the program uses: the `Workbooks`
 * collection with `Add`, the `_Workbook` interface with `ActiveSheet` and `Close`, and the
 * `XlWBATemplate` enum. `TypeIdentifier` marks them as embedded types, which the runtime matches
 * to Excel's own types by GUID.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.CompilerServices;
    using System.Security;
    using System.Security.Permissions;
    
    /// <summary>
    /// The GUID ties this interface to the Excel COM type, so it must stay unchanged.
    /// </summary>
    [ComImport()]
    [Guid("000208DB-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [DefaultMember("_Default")]
    public interface Workbooks : System.Collections.IEnumerable
    {
        /// <summary>
        /// LCIDConversion(1) makes the marshaler insert the locale ID right after `Template`; the
        /// optional argument travels as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(181)]
        [LCIDConversion(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Microsoft.Office.Interop.Excel.Workbook Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Template);
    }
    
    [ComImport()]
    [Guid("000208DA-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    public interface _Workbook
    {
        [DispId(307)]
        object ActiveSheet { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)][DispId(307)]get; }
        
        /// <summary>
        /// LCIDConversion(3) passes the locale ID after all three optional VARIANT arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [LCIDConversion(3)]
        [DispId(277)]
        void Close(
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object SaveChanges, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Filename, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);
    }
    
    /// <summary>
    /// Member values must equal the type library's constants, since they are passed to Excel as
    /// plain integers.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlWBATemplate")]
    public enum XlWBATemplate
    {
        xlWBATChart = -4109,
        xlWBATExcel4IntlMacroSheet = 4,
        xlWBATExcel4MacroSheet = 3,
        xlWBATWorksheet = -4167,
    }
}
