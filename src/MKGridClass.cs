/*
 * Wraps a COM grid control whose methods, properties and events are all implemented by the COM
 * object itself. Every member is an extern marked InternalCall, so the runtime forwards each call
 * to the component through the interfaces the class lists. Loading members take a data file string
 * plus a table name or SQL string. Navigation and editing members take no arguments and act on
 * whatever state the component holds. Indexed accessor pairs read and write cells, columns and
 * rows, and events raised by the component surface as ordinary .NET events.
 */
namespace KGrid
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport makes new instances come from the registered COM class with this Guid.
    /// ClassInterfaceType.None means no class interface is generated, so callers reach members
    /// through _MKGrid, MKGrid and __MKGrid_Event. ComSourceInterfaces takes a null-separated list
    /// of event source interface names. FControl marks the type library entry as a control.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FControl), ComSourceInterfaces("KGrid.__MKGrid\0\0"), Guid("1251544B-41A2-42E3-B18F-537EE0C703CF")]
    [ComImport]
    public class MKGridClass : _MKGrid, MKGrid, __MKGrid_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _VtblGap7_482();
        /// <summary>
        /// The data file argument is a by-reference BSTR marshalled in both directions, so the
        /// component may replace the caller's string, and callers must pass a variable rather than
        /// a literal; the result comes back as a separate BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030050)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetNewTable([In, MarshalAs(UnmanagedType.BStr), Out] ref string TheDataFile);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030052)]
        public virtual extern void LoadGridAfterErr();
        /// <summary>
        /// Both strings are passed by reference in both directions, so the caller's file and SQL
        /// variables can hold different text after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030053)]
        public virtual extern void LoadGridByQuery([In, MarshalAs(UnmanagedType.BStr), Out] ref string mdbDataFile, [In, MarshalAs(UnmanagedType.BStr), Out] ref string strSql);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030058)]
        public virtual extern void LoadGridFromTable([In, MarshalAs(UnmanagedType.BStr), Out] ref string mdbDataFile, [In, MarshalAs(UnmanagedType.BStr), Out] ref string mdbTable);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030059)]
        public virtual extern void LoadGridFromSQL([In, MarshalAs(UnmanagedType.BStr), Out] ref string mdbDataFile, [In, MarshalAs(UnmanagedType.BStr), Out] ref string strSql);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003005d)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string OpenNewFile();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030060)]
        public virtual extern void SaveGrid();
        /// <summary>
        /// Even the column number is passed by reference here, so the component can overwrite the
        /// caller's int; all four arguments must be variables.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030061)]
        public virtual extern void BindDataCombo([In, Out] ref int ComboCol, [In, MarshalAs(UnmanagedType.BStr), Out] ref string SourceTable, [In, MarshalAs(UnmanagedType.BStr), Out] ref string SourceField, [In, MarshalAs(UnmanagedType.BStr), Out] ref string DistenationField);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030062)]
        public virtual extern void ResizeGridColumns();
        /// <summary>
        /// The record navigation members take nothing and return nothing, so any current position
        /// they move lives inside the COM object, not in this wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030063)]
        public virtual extern void LastRecord();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030064)]
        public virtual extern void NextRecord();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030065)]
        public virtual extern void PreviousRecord();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030066)]
        public virtual extern void FirstRecord();
        /// <summary>
        /// Column and list text both go by reference, matching BindDataCombo's signature style.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003006a)]
        public virtual extern void ComboItemsList([In, Out] ref int ComboCol, [In, MarshalAs(UnmanagedType.BStr), Out] ref string ComboList);
        /// <summary>
        /// Unlike the other combo members, the column goes in by value here, so the component
        /// cannot write it back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003006b)]
        public virtual extern void ClearComboBox([In] int NewCol);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-552)]
        public virtual extern void AboutBox();
        /// <summary>
        /// As with every member here, a failing HRESULT from the component surfaces as a
        /// COMException rather than a return value, since none of these declarations uses
        /// PreserveSig.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030076)]
        public virtual extern void DeleteRecord();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003007a)]
        public virtual extern void InsertRow();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003007b)]
        public virtual extern void CancelSaveRecord();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003007c)]
        public virtual extern void DeleteRow();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003007d)]
        public virtual extern void DeleteOneRow();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030080)]
        public virtual extern void ClearGrid();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030086)]
        public virtual extern void AddNewRecord();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030087)]
        public virtual extern void AddNewRow();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030088)]
        public virtual extern void SaveRecord();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x600300b7)]
        public virtual extern void Refresh();
        /// <summary>
        /// TextArray is an indexed COM property: getter and setter share DispId 0x68030037, so both
        /// address the same property, SpecialName marks them as accessors, and FNonBrowsable hides
        /// them from object browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030037), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_TextArray([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x68030037)]
        public virtual extern void set_TextArray([In] int Index, [In, MarshalAs(UnmanagedType.BStr)] string p1);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x68030036)]
        public virtual extern GridAlignment get_ColAlignment([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x68030036)]
        public virtual extern void set_ColAlignment([In] int Index, [In] GridAlignment p1);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x68030035)]
        public virtual extern GridAlignment get_ColAlignmentFixed([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030035), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void set_ColAlignmentFixed([In] int Index, [In] GridAlignment p1);
        /// <summary>
        /// TextMatrix takes the row first and the column second; the setter adds the new text as a
        /// third argument after both indexes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030034), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_TextMatrix([In] int New_Row, [In] int New_Col);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x68030034)]
        public virtual extern void set_TextMatrix([In] int New_Row, [In] int New_Col, [In, MarshalAs(UnmanagedType.BStr)] string p2);
        /// <summary>
        /// RowHeight's setter is declared before its getter and, unlike most indexed pairs here, is
        /// not marked FNonBrowsable, so it stays visible in browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030033)]
        public virtual extern void set_RowHeight([In] int Index, [In] int p1);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030033)]
        public virtual extern int get_RowHeight([In] int Index);
        /// <summary>
        /// Only a getter is declared, so RowIsVisible is read-only through this wrapper;
        /// ColIsVisible and ComboListCount follow the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030032)]
        public virtual extern bool get_RowIsVisible([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803002e), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern int get_ColWidth([In] int New_Col);

        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), SpecialName, DispId(0x6803002e), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ColWidth([In] int New_Col, [In] int p1);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x6803002d)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ColHeaderText([In] int New_Col);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803002d), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void set_ColHeaderText([In] int New_Col, [In, MarshalAs(UnmanagedType.BStr)] string p1);
        /// <summary>
        /// Returns a short rather than an int, so the count it can report is limited to the range
        /// -32768 to 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030021)]
        public virtual extern short get_ComboListCount([In] int NewCol);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803001b)]
        public virtual extern bool get_ColIsVisible([In] int Index);
        /// <summary>
        /// ColumnHidden and ColumnLocked are per-column boolean properties, each a getter and
        /// setter pair sharing one DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x68030012)]
        public virtual extern bool get_ColumnHidden([In] int ColNumber);

        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), SpecialName, DispId(0x68030012), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ColumnHidden([In] int ColNumber, [In] bool p1);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030011), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern bool get_ColumnLocked([In] int ColNumber);

        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030011)]
        public virtual extern void set_ColumnLocked([In] int ColNumber, [In] bool p1);
        /// <summary>
        /// Event add and remove accessors are InternalCall too; the runtime hooks handlers to the
        /// component's connection point for the source interface named in ComSourceInterfaces, so
        /// handlers run when the COM object raises the event.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event __MKGrid_ClickEventHandler Click;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event __MKGrid_CompareEventHandler Compare;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event __MKGrid_DblClickEventHandler DblClick;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event __MKGrid_EnterCellEventHandler EnterCell;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event __MKGrid_KeyDownEventHandler KeyDown;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event __MKGrid_KeyPressEventHandler KeyPress;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event __MKGrid_KeyUpEventHandler KeyUp;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event __MKGrid_LeaveCellEventHandler LeaveCell;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event __MKGrid_MouseDownEventHandler MouseDown;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event __MKGrid_MouseMoveEventHandler MouseMove;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event __MKGrid_MouseUpEventHandler MouseUp;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event __MKGrid_RowColChangeEventHandler RowColChange;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event __MKGrid_ScrollEventHandler Scroll;
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event __MKGrid_SelChangeEventHandler SelChange;
    }
}
