/*
 * Declares the managed view of a COM grid control so C# code can create it, call its data-loading,
 * editing and navigation methods, and receive its events. _MKGrid is the incoming interface, and
 * its member order fixes the vtable layout. MKGrid joins _MKGrid with the event interface
 * __MKGrid_Event and names the class that new MKGrid() creates. Events flow the other way: the
 * control raises them on the dispatch-only source interface __MKGrid, and the ComEventInterface
 * attribute lets the runtime route those calls to the .NET delegates declared here. Indexed
 * properties appear as get_/set_ method pairs that share one DispId.
 */
namespace KGrid {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// No InterfaceType attribute is given, so the runtime treats this as a dual interface and
    /// calls through the vtable. Each member's position must match the native layout, so members
    /// may not be reordered, added or removed.
    /// </summary>
    [TypeLibType(((short)(4304)))]
    [Guid("053CBAEC-A537-48A7-97DB-252F2767696D")]
    [ComImport()]
    public interface _MKGrid {
        
        /// <summary>
        /// Must stay first and unchanged. The runtime treats this name as reserving the slots
        /// before the methods below, so renaming or deleting it shifts every later call onto the
        /// wrong slot.
        /// </summary>
        void _VtblGap7_482();

        /// <summary>
        /// The string goes by reference as a BSTR in both directions, so the control may replace
        /// the caller's variable. Callers must pass a variable, and the returned BSTR is a separate
        /// value.
        /// </summary>
        [DispId(1610809424)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetNewTable([In, Out, MarshalAs(UnmanagedType.BStr)] ref string TheDataFile);

        [DispId(1610809426)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LoadGridAfterErr();

        /// <summary>
        /// Same signature as LoadGridFromSQL but a different DispId and slot, so mixing the two up
        /// changes which native method runs.
        /// </summary>
        [DispId(1610809427)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LoadGridByQuery(
            [In, Out, MarshalAs(UnmanagedType.BStr)] ref string mdbDataFile, 
            [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strSql);

        [DispId(1610809432)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LoadGridFromTable(
            [In, Out, MarshalAs(UnmanagedType.BStr)] ref string mdbDataFile, 
            [In, Out, MarshalAs(UnmanagedType.BStr)] ref string mdbTable);

        [DispId(1610809433)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LoadGridFromSQL(
            [In, Out, MarshalAs(UnmanagedType.BStr)] ref string mdbDataFile, 
            [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strSql);

        /// <summary>
        /// Takes no arguments and hands back a BSTR marshaled to a managed string.
        /// </summary>
        [DispId(1610809437)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string OpenNewFile();

        [DispId(1610809440)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveGrid();

        /// <summary>
        /// All four arguments are by reference, so even the int column index may come back changed
        /// after the call.
        /// </summary>
        [DispId(1610809441)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BindDataCombo(
            [In, Out] ref int ComboCol, 
            [In, Out, MarshalAs(UnmanagedType.BStr)] ref string SourceTable, 
            [In, Out, MarshalAs(UnmanagedType.BStr)] ref string SourceField, 
            [In, Out, MarshalAs(UnmanagedType.BStr)] ref string DistenationField);

        [DispId(1610809442)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResizeGridColumns();

        [DispId(1610809443)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LastRecord();

        [DispId(1610809444)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void NextRecord();

        [DispId(1610809445)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PreviousRecord();

        [DispId(1610809446)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FirstRecord();

        /// <summary>
        /// The list arrives as a single BSTR; both it and the column index are by reference and may
        /// be written back.
        /// </summary>
        [DispId(1610809450)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ComboItemsList(
            [In, Out] ref int ComboCol, 
            [In, Out, MarshalAs(UnmanagedType.BStr)] ref string ComboList);

        /// <summary>
        /// Unlike most methods here, this one takes the column by value, so nothing is written back
        /// to the caller.
        /// </summary>
        [DispId(1610809451)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearComboBox([In] int NewCol);

        /// <summary>
        /// Uses a negative dispatch id, the standard OLE id for an about box, rather than one from
        /// the range its neighbours use.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AboutBox();

        [DispId(1610809462)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteRecord();

        [DispId(1610809466)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InsertRow();

        [DispId(1610809467)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CancelSaveRecord();

        [DispId(1610809468)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteRow();

        [DispId(1610809469)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteOneRow();

        [DispId(1610809472)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearGrid();

        [DispId(1610809478)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddNewRecord();

        [DispId(1610809479)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddNewRow();

        [DispId(1610809480)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveRecord();

        [DispId(1610809527)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();

        /// <summary>
        /// get_TextArray and set_TextArray share one DispId, so COM sees them as a single indexed
        /// property keyed by Index. FNonBrowsable only hides it from property browsers.
        /// </summary>
        [DispId(1745027127)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TextArray([In()] int Index);

        [DispId(1745027127)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_TextArray([In()] int Index, [In()] [MarshalAs(UnmanagedType.BStr)] string p1);

        [DispId(1745027126)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        GridAlignment get_ColAlignment([In()] int Index);

        [DispId(1745027126)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_ColAlignment([In()] int Index, [In()] GridAlignment p1);

        [DispId(1745027125)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        GridAlignment get_ColAlignmentFixed([In()] int Index);

        [DispId(1745027125)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_ColAlignmentFixed([In()] int Index, [In()] GridAlignment p1);

        /// <summary>
        /// Two-index property: both accessors take New_Row and New_Col, and set_TextMatrix adds the
        /// new text as p2.
        /// </summary>
        [DispId(1745027124)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TextMatrix([In()] int New_Row, [In()] int New_Col);

        [DispId(1745027124)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_TextMatrix(
                [In()] int New_Row, 
                [In()] int New_Col, 
                [In()] [MarshalAs(UnmanagedType.BStr)] string p2);

        /// <summary>
        /// Here the setter is declared before the getter, the reverse of the other pairs. Because
        /// slot order follows declaration order, swapping them would invoke the wrong native
        /// method.
        /// </summary>
        [DispId(1745027123)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_RowHeight([In()] int Index, [In()] int p1);

        [DispId(1745027123)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int get_RowHeight([In()] int Index);

        /// <summary>
        /// No setter is declared for RowIsVisible, so it is read-only from managed code.
        /// </summary>
        [DispId(1745027122)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool get_RowIsVisible([In()] int Index);

        /// <summary>
        /// The ColWidth and ColHeaderText accessors are interleaved: both getters come first, then
        /// both setters. That order is part of the vtable layout and must be kept.
        /// </summary>
        [DispId(1745027118)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int get_ColWidth([In()] int New_Col);

        [DispId(1745027117)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ColHeaderText([In()] int New_Col);

        [DispId(1745027118)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_ColWidth([In()] int New_Col, [In()] int p1);

        [DispId(1745027117)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_ColHeaderText(
                [In()] int New_Col, 
                [In()] [MarshalAs(UnmanagedType.BStr)] string p1);

        /// <summary>
        /// Returns a 16-bit short, so the count is limited to 32767.
        /// </summary>
        [DispId(1745027105)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short get_ComboListCount([In()] int NewCol);

        /// <summary>
        /// Read-only like RowIsVisible; no setter exists for ColIsVisible.
        /// </summary>
        [DispId(1745027099)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool get_ColIsVisible([In()] int Index);

        /// <summary>
        /// Plain bool parameters and returns on this COM interface marshal by default as
        /// VARIANT_BOOL. The same holds for ColumnLocked below.
        /// </summary>
        [DispId(1745027090)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool get_ColumnHidden([In()] int ColNumber);

        [DispId(1745027090)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_ColumnHidden([In()] int ColNumber, [In()] bool p1);

        [DispId(1745027089)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool get_ColumnLocked([In()] int ColNumber);

        [DispId(1745027089)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_ColumnLocked([In()] int ColNumber, [In()] bool p1);
    }
    
    /// <summary>
    /// Shares its Guid with _MKGrid and adds no members. CoClass makes new MKGrid() in C# create
    /// the named class, and the inherited __MKGrid_Event lets callers attach handlers through the
    /// same reference.
    /// </summary>
    [Guid("053CBAEC-A537-48A7-97DB-252F2767696D")]
    [CoClass(typeof(MKGridClass))]
    [ComImport()]
    public interface MKGrid : _MKGrid, __MKGrid_Event {
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegates out of any type library exported to COM; they serve
    /// only managed subscribers.
    /// </summary>
    [ComVisible(false)]
    public delegate void __MKGrid_ClickEventHandler();
    
    /// <summary>
    /// Cmp is passed by reference, so the value the handler assigns is what the control reads back
    /// for the pair Row1, Row2.
    /// </summary>
    [ComVisible(false)]
    public delegate void __MKGrid_CompareEventHandler(
            [In()] int Row1, 
            [In()] int Row2, 
            [In()] [Out()] ref  short Cmp);
    
    [ComVisible(false)]
    public delegate void __MKGrid_DblClickEventHandler();
    
    [ComVisible(false)]
    public delegate void __MKGrid_EnterCellEventHandler();
    
    /// <summary>
    /// KeyCode and Shift are by reference, so a handler that changes them changes the values the
    /// control continues with.
    /// </summary>
    [ComVisible(false)]
    public delegate void __MKGrid_KeyDownEventHandler(
            [In()] [Out()] ref  short KeyCode, 
            [In()] [Out()] ref  short Shift);
    
    /// <summary>
    /// KeyAscii is by reference; the handler's final value is passed back to the control.
    /// </summary>
    [ComVisible(false)]
    public delegate void __MKGrid_KeyPressEventHandler([In()] [Out()] ref  short KeyAscii);
    
    [ComVisible(false)]
    public delegate void __MKGrid_KeyUpEventHandler(
            [In()] [Out()] ref  short KeyCode, 
            [In()] [Out()] ref  short Shift);
    
    [ComVisible(false)]
    public delegate void __MKGrid_LeaveCellEventHandler();
    
    /// <summary>
    /// All four mouse arguments are by reference, including the float coordinates X and y.
    /// MouseMove and MouseUp share this shape.
    /// </summary>
    [ComVisible(false)]
    public delegate void __MKGrid_MouseDownEventHandler(
            [In()] [Out()] ref  short Button, 
            [In()] [Out()] ref  short Shift, 
            [In()] [Out()] ref  float X, 
            [In()] [Out()] ref  float y);
    
    [ComVisible(false)]
    public delegate void __MKGrid_MouseMoveEventHandler(
            [In()] [Out()] ref  short Button, 
            [In()] [Out()] ref  short Shift, 
            [In()] [Out()] ref  float X, 
            [In()] [Out()] ref  float y);
    
    [ComVisible(false)]
    public delegate void __MKGrid_MouseUpEventHandler(
            [In()] [Out()] ref  short Button, 
            [In()] [Out()] ref  short Shift, 
            [In()] [Out()] ref  float X, 
            [In()] [Out()] ref  float y);
    
    [ComVisible(false)]
    public delegate void __MKGrid_RowColChangeEventHandler();
    
    [ComVisible(false)]
    public delegate void __MKGrid_ScrollEventHandler();
    
    [ComVisible(false)]
    public delegate void __MKGrid_SelChangeEventHandler();
    
    /// <summary>
    /// Outgoing dispatch-only interface: the control calls these members by DispId 1 through 14 to
    /// raise events, so the ids, not the declaration order, must match the native source interface.
    /// PreserveSig keeps each signature as declared.
    /// </summary>
    [TypeLibType(((short)(4240)))]
    [Guid("A1ADDAB5-C8F3-491D-8F85-C180C3AD71A3")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __MKGrid {
        
        [DispId(1)]
        [PreserveSig()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Click();
        
        /// <summary>
        /// Same by-reference short Cmp contract as the matching delegate: the sink copies the
        /// handler's value back into the argument the control passed.
        /// </summary>
        [DispId(2)]
        [PreserveSig()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Compare(
                [In()] int Row1, 
                [In()] int Row2, 
                [In()] [Out()] ref  short Cmp);
        
        [DispId(3)]
        [PreserveSig()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DblClick();
        
        [DispId(4)]
        [PreserveSig()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnterCell();
        
        [DispId(5)]
        [PreserveSig()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void KeyDown(
                [In()] [Out()] ref  short KeyCode, 
                [In()] [Out()] ref  short Shift);
        
        [DispId(6)]
        [PreserveSig()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void KeyPress([In()] [Out()] ref  short KeyAscii);
        
        [DispId(7)]
        [PreserveSig()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void KeyUp(
                [In()] [Out()] ref  short KeyCode, 
                [In()] [Out()] ref  short Shift);
        
        [DispId(8)]
        [PreserveSig()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LeaveCell();
        
        [DispId(9)]
        [PreserveSig()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MouseDown(
                [In()] [Out()] ref  short Button, 
                [In()] [Out()] ref  short Shift, 
                [In()] [Out()] ref  float X, 
                [In()] [Out()] ref  float y);
        
        [DispId(10)]
        [PreserveSig()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MouseMove(
                [In()] [Out()] ref  short Button, 
                [In()] [Out()] ref  short Shift, 
                [In()] [Out()] ref  float X, 
                [In()] [Out()] ref  float y);
        
        [DispId(11)]
        [PreserveSig()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MouseUp(
                [In()] [Out()] ref  short Button, 
                [In()] [Out()] ref  short Shift, 
                [In()] [Out()] ref  float X, 
                [In()] [Out()] ref  float y);
        
        [DispId(12)]
        [PreserveSig()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RowColChange();
        
        [DispId(13)]
        [PreserveSig()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Scroll();
        
        [DispId(14)]
        [PreserveSig()]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SelChange();
    }
    
    /// <summary>
    /// Adding the first handler to one of these events makes the runtime use the provider type
    /// named in the attribute to connect a sink for __MKGrid on the control. Each event pairs with
    /// the __MKGrid method of the same name, so renaming one breaks delivery.
    /// </summary>
    [ComEventInterface(typeof(__MKGrid), typeof(__MKGrid_EventProvider))]
    [ComVisible(false)]
    public interface __MKGrid_Event {
        
        event __MKGrid_ClickEventHandler Click;
        
        event __MKGrid_CompareEventHandler Compare;
        
        event __MKGrid_DblClickEventHandler DblClick;
        
        event __MKGrid_EnterCellEventHandler EnterCell;
        
        event __MKGrid_KeyDownEventHandler KeyDown;
        
        event __MKGrid_KeyPressEventHandler KeyPress;
        
        event __MKGrid_KeyUpEventHandler KeyUp;
        
        event __MKGrid_LeaveCellEventHandler LeaveCell;
        
        event __MKGrid_MouseDownEventHandler MouseDown;
        
        event __MKGrid_MouseMoveEventHandler MouseMove;
        
        event __MKGrid_MouseUpEventHandler MouseUp;
        
        event __MKGrid_RowColChangeEventHandler RowColChange;
        
        event __MKGrid_ScrollEventHandler Scroll;
        
        event __MKGrid_SelChangeEventHandler SelChange;
    }
    
    /// <summary>
    /// Column kinds with explicit integer values 0 to 3. The explicit values matter because a COM
    /// caller sees only the int, so renumbering would change meaning on the native side.
    /// </summary>
    [Guid("478E9578-52A2-4860-8511-AB51847EFA8E")]
    public enum grdColumnType : int {
        
        colTextBox = 0,
        
        colComboBox = 1,
        
        colDateControl = 2,
        
        colCheckBox = 3,
    }
}
