/*
 * Gives the ConsumeAccount form a set of static helpers, each taking its targets as object,
 * casting them to a concrete type and making a single call, property read or write, or event
 * subscription. The helpers cover several areas: operation and error logging, SMS sending, worker
 * thread setup, building and showing a FastReport order report from a DataSet, delegate list
 * handling, grid row selection, and layout and colour setters for DotNetBar panels, grids, combo
 * boxes and the member search control. They share no state. A cast throws InvalidCastException
 * when an argument is of another type, and a null receiver throws NullReferenceException once a
 * member is touched. Every helper is marked NoInlining, so the JIT keeps it as its own call
 * instead of folding its body into callers.
 */
namespace JaldaLio.frmPattern
{
    using DevComponents.DotNetBar;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO.Ports;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;
    using JaldaLio.Common;
    using JaldaLio.Controls;
    using JaldaLio.FormsMember;
    using JaldaLio.frmManageMember;
    using JaldaLio.Modules;
    using JaldaLio.SMS;
    using JaldaLio.ZENRARENControls;
    using JaldaLio.CysaLix.DAL;
    using JaldaLio.CysaLix.Model;
    using ZENRARENControlLibrary;

    public partial class ConsumeAccount : KeyShortcutForm
    {
        /// <summary>
        /// The two object arguments pass through uncast, so the types they accept are decided by
        /// SystemLogManager.writeOperationLog, not here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteOperationLog(object a, ManagerType type, object b)
        {
            SystemLogManager.writeOperationLog(a, type, b);
        }

        /// <summary>
        /// Passes the int type code and the object straight to Program.UpdateMemberLevel, with no
        /// check on either at this layer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateMemberLevel(int type, object a)
        {
            Program.UpdateMemberLevel(type, a);
        }

        /// <summary>
        /// The cast requires a WinForms CheckBox, so a check control that does not derive from it
        /// throws instead of returning false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object a)
        {
            return ((CheckBox) a).Checked;
        }

        /// <summary>
        /// Casts the card to ModelMemCard and asks SMSTemplateFunction for the message text filled
        /// from that card, the amount and the template type id. The text comes back as object,
        /// matching the object parameters that SendSmsToClient takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSmsContent(object a, decimal money, int typeID)
        {
            return SMSTemplateFunction.GetSMSContentForTemplate((ModelMemCard) a, money, typeID);
        }

        /// <summary>
        /// Yields the Mobile property of a ModelMemCard as object, in the same object-typed shape
        /// as GetSmsContent's result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMobile(object a)
        {
            return ((ModelMemCard) a).Mobile;
        }

        /// <summary>
        /// Hands all four arguments uncast to SMSFunctionManager.SendSMSToClient and returns its
        /// success flag unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SendSmsToClient(object a, object b, object e, object g)
        {
            return SMSFunctionManager.SendSMSToClient(a, b, e, g);
        }

        /// <summary>
        /// Reads the static EnablePrintCard switch on each call, so a change to that setting shows
        /// up on the next call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsPrintCardEnabled()
        {
            return PrintCardConfig.EnablePrintCard;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BuildPrintOpera()
        {
            return PrintCardBuilderFactory.BuildPrintOpera();
        }

        /// <summary>
        /// Thread.Start throws ThreadStateException if the thread has already been started, so each
        /// Thread object can go through here only once. Set the background flag and apartment state
        /// first, because the apartment can no longer be changed once the thread runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartThread(object a)
        {
            ((Thread) a).Start();
        }

        /// <summary>
        /// Invokes the orderSuccessHander synchronously with the message string and the success
        /// flag. A null delegate throws NullReferenceException here, so a missing handler is not
        /// quietly skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeOrderSuccess(object a, object b, bool isOk)
        {
            ((orderSuccessHander) a).Invoke((string) b, isOk);
        }

        /// <summary>
        /// Form.Close raises FormClosing, and a handler that sets Cancel keeps the form open, so
        /// the form may still be showing after this returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object a)
        {
            ((Form) a).Close();
        }

        /// <summary>
        /// With true, the thread does not keep the process alive: it is stopped once the last
        /// foreground thread ends.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetThreadIsBackground(object a, bool b)
        {
            ((Thread) a).IsBackground = b;
        }

        /// <summary>
        /// Sets the COM apartment the thread will run in. STA is the model that WinForms UI and
        /// many COM components require.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetThreadApartmentState(object a, ApartmentState b)
        {
            ((Thread) a).ApartmentState = b;
        }

        /// <summary>
        /// Blocks the calling thread for a milliseconds. A value of 0 only yields the rest of the
        /// time slice, -1 waits forever, and any other negative value throws
        /// ArgumentOutOfRangeException. Called on the UI thread, it freezes the form for that time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SleepThread(int a)
        {
            Thread.Sleep(a);
        }

        /// <summary>
        /// GetTables, GetTableAt and SetTableName chain together. For example,
        /// GetTableAt(GetTables(ds), 0) gives the first DataTable, and SetTableName then renames it
        /// so that a report registered with the DataSet finds it under that name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTables(object a)
        {
            return ((DataSet) a).Tables;
        }

        /// <summary>
        /// Positional index into a DataTableCollection. An index at or past Count throws
        /// IndexOutOfRangeException, for example index 1 on a DataSet holding a single table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableAt(object a, int b)
        {
            return ((DataTableCollection) a)[b];
        }

        /// <summary>
        /// The (string) cast accepts a string or null. Any other object throws InvalidCastException
        /// before the table is touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTableName(object a, object b)
        {
            ((DataTable) a).TableName = (string) b;
        }

        /// <summary>
        /// Returns the embedded hy_dd_sp_t resource typed as object. LoadReportFromString casts its
        /// argument to string, so the resource loads through it only if it is a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOrderReportTemplate()
        {
            return Properties.Resources.hy_dd_sp_t;
        }

        /// <summary>
        /// Both casts must hold: a FastReport.Report receiver and a string holding the report
        /// definition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadReportFromString(object a, object b)
        {
            ((FastReport.Report) a).LoadFromString((string) b);
        }

        /// <summary>
        /// Registers the DataSet's tables with the report under their TableName values, which is
        /// why a rename through SetTableName matters before this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterReportData(object a, object b)
        {
            ((FastReport.Report) a).RegisterData((DataSet) b);
        }

        /// <summary>
        /// The parameter name must be a string, while the value passes through as any object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReportParameter(object a, object b, object e)
        {
            ((FastReport.Report) a).SetParameterValue((string) b, e);
        }

        /// <summary>
        /// An out-of-range position throws IndexOutOfRangeException, so check the row count first
        /// when a table may be empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object a, int b)
        {
            return ((DataRowCollection) a)[b];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOrderLogRemark(object a)
        {
            return ((ModelOrderLog) a).Remark;
        }

        /// <summary>
        /// FastReport's Show prepares the report from its loaded layout and registered data, then
        /// opens the preview.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowReport(object a)
        {
            ((FastReport.Report) a).Show();
        }

        /// <summary>
        /// Disposes any System.ComponentModel.Component, so the object must not be used after this
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object a)
        {
            ((System.ComponentModel.Component) a).Dispose();
        }

        /// <summary>
        /// All three arguments are cast to string before ErrorLog.Add sees them. Passing a
        /// non-string, such as an exception object, throws InvalidCastException here, so pass its
        /// message or ToString() instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddErrorLog(object a, object b, object e)
        {
            ErrorLog.Add((string) a, (string) b, (string) e);
        }

        /// <summary>
        /// Assigns the ModelMemCard that the PasswordConfirm instance keeps as CurrentMember.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPasswordConfirmMember(object a, object b)
        {
            ((PasswordConfirm) a).CurrentMember = (ModelMemCard) b;
        }

        /// <summary>
        /// Event subscriptions form a multicast list, so adding the same EnterHandler twice makes
        /// it run twice each time eventEnter is raised.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddPasswordConfirmEnter(object a, object b)
        {
            ((PasswordConfirm) a).eventEnter += (EnterHandler) b;
        }

        /// <summary>
        /// Delegate.Combine appends b's invocation list after a's. A null on either side returns
        /// the other, and two nulls give null. For example, Combine(h1, h2) runs h1 and then h2.
        /// Delegates of different types throw ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineDelegates(object a, object b)
        {
            return Delegate.Combine((Delegate) a, (Delegate) b);
        }

        /// <summary>
        /// The != operator on Delegate compares by value, not by reference. Two separately created
        /// delegates for the same target and method count as equal, so this returns false for them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DelegatesDiffer(object a, object b)
        {
            return ((Delegate) a) != ((Delegate) b);
        }

        /// <summary>
        /// Delegate.Remove takes the last occurrence of b's invocation list out of a. If b is not
        /// found, a is returned unchanged, and removing the only entry gives null. For example,
        /// Remove(Combine(h1, h2), h1) leaves h2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveDelegate(object a, object b)
        {
            return Delegate.Remove((Delegate) a, (Delegate) b);
        }

        /// <summary>
        /// Empties the dictionary in place, so every other reference to the same instance sees it
        /// empty as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearStaffMoney(object a)
        {
            ((Dictionary<string, TempOrderStaffMoneyInfo>) a).Clear();
        }

        /// <summary>
        /// GetSelectedRows, GetCollectionCount and GetSelectedRowAt work as a set. The selected-row
        /// collection derives from BaseCollection, so its size comes from GetCollectionCount, and
        /// each row from GetSelectedRowAt with an index from 0 to Count - 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRows(object a)
        {
            return ((DataGridView) a).SelectedRows;
        }

        /// <summary>
        /// Accepts any BaseCollection, not only selected grid rows, and returns its element count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object a)
        {
            return ((BaseCollection) a).Count;
        }

        /// <summary>
        /// Returns the DataGridViewRow at that position of the selection as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRowAt(object a, int b)
        {
            return ((DataGridViewSelectedRowCollection) a)[b];
        }

        /// <summary>
        /// string.Concat on objects calls ToString on each and treats null as empty, so ("A", null,
        /// 5) gives "A5".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object a, object b, object e)
        {
            return string.Concat(a, b, e);
        }

        /// <summary>
        /// SelectedItem is null when nothing is selected, and it is the item object as added, not
        /// its display text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedItem(object a)
        {
            return ((ComboBox) a).SelectedItem;
        }

        /// <summary>
        /// Filters with a DataColumn expression and returns a DataRow[] typed as object. No match
        /// gives an empty array rather than null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectRows(object a, object b)
        {
            return ((DataTable) a).Select((string) b);
        }

        /// <summary>
        /// Indexes a cell collection by column position, such as the Cells of a DataGridViewRow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object a, int b)
        {
            return ((DataGridViewCellCollection) a)[b];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGoodsMoneyType(object a)
        {
            return ((ModelGoods) a).MoneyType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetGoodsMoneyLimit(object a)
        {
            return ((ModelGoods) a).MoneyLimit;
        }

        /// <summary>
        /// Reads the order code from a ModelOrderDetail, which SetStaffMoneyOrderCode can then copy
        /// onto a TempOrderStaffMoneyInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDetailOrderCode(object a)
        {
            return ((ModelOrderDetail) a).OrderCode;
        }

        /// <summary>
        /// The cast accepts the object from GetDetailOrderCode as long as it holds a string or
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStaffMoneyOrderCode(object a, object b)
        {
            ((TempOrderStaffMoneyInfo) a).OrderCode = (string) b;
        }

        /// <summary>
        /// Runs the search control's card-input key-down handling as a direct call, with no key
        /// event involved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SearchMemberCardInputKeyDown(object a)
        {
            ((ZenrarenSearchMember) a).CardInputKeyDown();
        }

        /// <summary>
        /// Reading Handle creates the native window if it does not exist yet, so an early call
        /// builds the window before the control is shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr GetHandle(object a)
        {
            return ((Control) a).Handle;
        }

        /// <summary>
        /// Each subscription adds one more handler call per ICCardReaded event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddICCardReaded(object a, object b)
        {
            ((ICCardMgr) a).ICCardReaded += (ICCardReadDelegateFunction) b;
        }

        /// <summary>
        /// Calls the bool-returning Show declared on KeyShortcutForm rather than the void
        /// Form.Show; the cast selects that member.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ShowShortcutForm(object a)
        {
            return ((KeyShortcutForm) a).Show();
        }

        /// <summary>
        /// Focus returns false when the control cannot take focus, for example while it is hidden
        /// or disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object a)
        {
            return ((Control) a).Focus();
        }

        /// <summary>
        /// Casting to TextBoxBase lets both TextBox and RichTextBox go through this helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectAllText(object a)
        {
            ((TextBoxBase) a).SelectAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowSearchMemberList(object a)
        {
            ((ZenrarenSearchMember) a).ShowMemberList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTempOrderGoodsInfo(object a)
        {
            return ((ConsumeProductTempOrde) a).GInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStaffMoneyCount(object a)
        {
            return ((Dictionary<string, TempOrderStaffMoneyInfo>) a).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStaffNo(object a)
        {
            return ((TempOrderStaffMoneyInfo) a).StaffNo;
        }

        /// <summary>
        /// SuspendLayout calls nest, and layout resumes only after as many ResumeLayout calls as
        /// suspends. Suspending one control through both suspend helpers therefore needs two
        /// resumes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object a)
        {
            ((Control) a).SuspendLayout();
        }

        /// <summary>
        /// BeginInit defers the component's initialization until EndInit is called on the same
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitComponent(object a)
        {
            ((ISupportInitialize) a).BeginInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendLayoutOf(object a)
        {
            ((Control) a).SuspendLayout();
        }

        /// <summary>
        /// While this is false, calling ReportProgress on the worker throws
        /// InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWorkerReportsProgress(object a, bool b)
        {
            ((BackgroundWorker) a).WorkerReportsProgress = b;
        }

        /// <summary>
        /// A WinForms Timer raises Tick on the UI thread, and only while the timer is enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTimerTick(object a, object b)
        {
            ((System.Windows.Forms.Timer) a).Tick += (EventHandler) b;
        }

        /// <summary>
        /// SystemColors.Control follows the user's system colour scheme rather than a fixed value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCanvasColor(object a, Color b)
        {
            ((PanelEx) a).CanvasColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorSchemeStyle(object a, eDotNetBarStyle b)
        {
            ((PanelEx) a).ColorSchemeStyle = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object a)
        {
            return ((Control) a).Controls;
        }

        /// <summary>
        /// Pairs with GetControls: AddControl(GetControls(panel), child) makes panel the parent. A
        /// child already inside another collection is moved rather than copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object a, object b)
        {
            ((Control.ControlCollection) a).Add((Control) b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDisabledBackColor(object a, Color b)
        {
            ((PanelEx) a).DisabledBackColor = b;
        }

        /// <summary>
        /// A docked control takes its size and position along the docked edges from the parent,
        /// overriding any Location or Size set through the helpers below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object a, DockStyle b)
        {
            ((Control) a).Dock = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object a, object b)
        {
            ((Control) a).Font = (Font) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object a, Point b)
        {
            ((Control) a).Location = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object a, object b)
        {
            ((Control) a).Name = (string) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object a, Size b)
        {
            ((Control) a).Size = b;
        }

        /// <summary>
        /// PanelEx.Style returns the ItemStyle that the style helpers act on. Its BackColor1,
        /// BackColor2, BorderColor and ForeColor are ColorEx objects, which are then set through
        /// SetColorExColor or SetColorSchemePart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPanelStyle(object a)
        {
            return ((PanelEx) a).Style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleAlignment(object a, StringAlignment b)
        {
            ((ItemStyle) a).Alignment = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBackColor1(object a)
        {
            return ((ItemStyle) a).BackColor1;
        }

        /// <summary>
        /// The three-int Color.FromArgb gives an opaque colour with alpha 255. Each value must be
        /// in 0-255 or ArgumentException is thrown; for example, (255, 0, 0) is red.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromRgb(int a, int b, int e)
        {
            return Color.FromArgb(a, b, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorExColor(object a, Color b)
        {
            ((ColorEx) a).Color = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBackColor2(object a)
        {
            return ((ItemStyle) a).BackColor2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleBorder(object a, eBorderType b)
        {
            ((ItemStyle) a).Border = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleBorderColor(object a)
        {
            return ((ItemStyle) a).BorderColor;
        }

        /// <summary>
        /// Binds the ColorEx to a named part of the DotNetBar colour scheme instead of a fixed
        /// Color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorSchemePart(object a, eColorSchemePart b)
        {
            ((ColorEx) a).ColorSchemePart = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleForeColor(object a)
        {
            return ((ItemStyle) a).ForeColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGradientAngle(object a, int b)
        {
            ((ItemStyle) a).GradientAngle = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object a, int b)
        {
            ((Control) a).TabIndex = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object a, bool b)
        {
            ((Control) a).AutoSize = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// Setting Color.Transparent on a control that does not support a transparent back colour
        /// throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object a, Color b)
        {
            ((Control) a).BackColor = b;
        }

        /// <summary>
        /// When true and visual styles are on, the button draws its themed background instead of
        /// BackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object a, bool b)
        {
            ((ButtonBase) a).UseVisualStyleBackColor = b;
        }

        /// <summary>
        /// Setting Anchor resets Dock to None, so the last of SetDock and SetAnchor applied to a
        /// control decides how it tracks its parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object a, AnchorStyles b)
        {
            ((Control) a).Anchor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxBorderColor(object a, Color value)
        {
            ((ZENRARENGroupBox) a).BorderColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxTabStop(object a, bool b)
        {
            ((GroupBox) a).TabStop = b;
        }

        /// <summary>
        /// With DropDownList the user can only pick listed items and cannot type text into the box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownStyle(object a, ComboBoxStyle b)
        {
            ((ComboBox) a).DropDownStyle = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object a, bool b)
        {
            ((ListControl) a).FormattingEnabled = b;
        }

        /// <summary>
        /// SelectedIndexChanged also fires when code changes the selection, not only when the user
        /// does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChanged(object a, object b)
        {
            ((ComboBox) a).SelectedIndexChanged += (EventHandler) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSearchCardID(object a, object b)
        {
            ((ZenrarenSearchMember) a).CardID = (string) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsSmallControl(object a, bool value)
        {
            ((ZenrarenSearchMember) a).IsSmallControl = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(object a, System.Windows.Forms.Padding b)
        {
            ((Control) a).Margin = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMemberCardNumber(object a, int value)
        {
            ((ZenrarenSearchMember) a).MemberCardNumber = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPadding(object a, System.Windows.Forms.Padding b)
        {
            ((Control) a).Padding = b;
        }

        /// <summary>
        /// Each call adds another subscriber to EventMemberSelected, so repeated subscription runs
        /// the handler repeatedly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMemberSelected(object a, object b)
        {
            ((ZenrarenSearchMember) a).EventMemberSelected += (EventMemberSelectedHandler) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object a, Color b)
        {
            ((Control) a).ForeColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        /// <summary>
        /// With false, the grid shows no blank new-row line, so its Rows count matches the data
        /// rows only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToAddRows(object a, bool b)
        {
            ((DataGridView) a).AllowUserToAddRows = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToDeleteRows(object a, bool b)
        {
            ((DataGridView) a).AllowUserToDeleteRows = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToResizeRows(object a, bool b)
        {
            ((DataGridView) a).AllowUserToResizeRows = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        /// <summary>
        /// BackgroundColor paints only the grid area not covered by cells, not the cells
        /// themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridBackgroundColor(object a, Color b)
        {
            ((DataGridView) a).BackgroundColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridBorderStyle(object a, System.Windows.Forms.BorderStyle b)
        {
            ((DataGridView) a).BorderStyle = b;
        }
    }
}
