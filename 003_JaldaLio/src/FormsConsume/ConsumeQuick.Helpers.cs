/*
 * Gives ConsumeQuick static helpers that each cast loosely typed object arguments to one concrete
 * type and perform a single call, read or write on it, so a wrong argument type fails with
 * InvalidCastException and a null target fails at the member access. No state is kept here; apart
 * from the arguments, values come from static members such as PrintCardConfig.EnablePrintCard and
 * MemberProfileManager.Instance. Some helpers chain by type: GetPanelStyle yields an ItemStyle
 * whose color getters yield a ColorEx for SetColorExColor or SetColorExSchemePart, and
 * ResolveTypeHandle feeds GetTypeFromHandle, whose Type feeds WriteDebugLog.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using FastReport;
using NickLee.Common;
using ZENRARENCommonFunction.Common;
using JaldaLio.Common;
using JaldaLio.Controls;
using JaldaLio.FormsMember;
using JaldaLio.Modules;
using JaldaLio.Properties;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.DAL;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary.ButtonEx;
using ZENRARENControlLibrary.TextBoxEx;
using System.Data;

namespace JaldaLio.FormsConsume
{
    /// <summary>
    /// 快速開單
    /// </summary>
    public partial class ConsumeQuick : KeyShortcutForm
    {
		/// <summary>
		/// Reads the static PrintCardConfig.EnablePrintCard on every call, so a change to that
		/// setting is seen by the next call instead of being held here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool GetEnablePrintCard()
		{
			return JaldaLio.FormsMember.PrintCardConfig.EnablePrintCard;
		}

		/// <summary>
		/// Returns whatever PrintCardBuilderFactory.BuildPrintOpera produces, typed only as object,
		/// so the caller has to cast it back before using it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object BuildPrintOpera()
		{
			return JaldaLio.FormsMember.PrintCardBuilderFactory.BuildPrintOpera();
		}

		/// <summary>
		/// Thread.Start throws ThreadStateException on a thread that was already started, so each
		/// Thread instance can pass through here only once; set IsBackground through
		/// SetThreadIsBackground before this if the thread should not keep the process alive.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void StartThread(object a)
		{
			((System.Threading.Thread)a).Start();
		}

		/// <summary>
		/// On a form shown with ShowDialog, Close ends the modal loop and returns control to the
		/// caller of ShowDialog without disposing the form.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void CloseForm(object a)
		{
			((System.Windows.Forms.Form)a).Close();
		}

		/// <summary>
		/// Invokes the ExpenseTimeHandler declared at the end of this class with the given flag; a
		/// null delegate throws NullReferenceException, and a delegate with several subscribers
		/// runs each of them in the order they were added.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InvokeExpenseTimeHandler(object a, bool isTrue)
		{
			((ExpenseTimeHandler)a).Invoke(isTrue);
		}

		/// <summary>
		/// All three arguments are cast to string before ErrorLog.Add sees them, so a non-string
		/// value throws InvalidCastException here, while null passes through unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddErrorLog(object a, object b, object e)
		{
			JaldaLio.Common.ErrorLog.Add((string)a, (string)b, (string)e);
		}

		/// <summary>
		/// Reads OrderCode from a ModelOrderLog and hands it back typed as object; GetOrderRemark
		/// and GetOrderPayInfo below follow the same pattern for Remark and PayInfo.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetOrderCode(object a)
		{
			return ((JaldaLio.CysaLix.Model.ModelOrderLog)a).OrderCode;
		}

		/// <summary>
		/// string.Concat treats a null piece as empty, so ConcatStrings("A", null, "-1") gives
		/// "A-1" rather than throwing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object a, object b, object e)
		{
			return string.Concat((string)a, (string)b, (string)e);
		}

		/// <summary>
		/// Returns the DataSet's table collection, which GetTableAt indexes and whose tables
		/// SetTableName can rename before the DataSet is handed to RegisterReportData.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTables(object a)
		{
			return ((System.Data.DataSet)a).Tables;
		}

		/// <summary>
		/// Indexes the collection by zero-based position; an index outside 0 to Count-1 throws
		/// instead of returning null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTableAt(object a, int b)
		{
			return ((System.Data.DataTableCollection)a)[b];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTableName(object a, object b)
		{
			((System.Data.DataTable)a).TableName = (string)b;
		}

		/// <summary>
		/// Replaces the report's definition with the layout held in the string, so parameters and
		/// the preview set up through SetReportParameter and ShowReport have to come after this
		/// call to act on the loaded layout.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void LoadReportFromString(object a, object b)
		{
			((FastReport.Report)a).LoadFromString((string)b);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RegisterReportData(object a, object b)
		{
			((FastReport.Report)a).RegisterData((System.Data.DataSet)b);
		}

		/// <summary>
		/// Only the parameter name is cast to string; the value is passed on as the caller supplied
		/// it, so its runtime type is whatever the caller boxed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetReportParameter(object a, object b, object e)
		{
			((FastReport.Report)a).SetParameterValue((string)b, e);
		}

		/// <summary>
		/// Indexes rows by zero-based position; on an empty table even index 0 throws, so a row
		/// count check has to come first.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRowAt(object a, int b)
		{
			return ((System.Data.DataRowCollection)a)[b];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetOrderRemark(object a)
		{
			return ((JaldaLio.CysaLix.Model.ModelOrderLog)a).Remark;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetOrderPayInfo(object a)
		{
			return ((JaldaLio.CysaLix.Model.ModelOrderLog)a).PayInfo;
		}

		/// <summary>
		/// The resulting char array is the form SplitString takes as its separator set:
		/// ToCharArray(",;") yields the two separators ',' and ';'.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ToCharArray(object a)
		{
			return ((string)a).ToCharArray();
		}

		/// <summary>
		/// Splits on any one of the given characters and keeps empty entries, since no
		/// StringSplitOptions is passed: "a,b;;c" split on ',' and ';' gives "a", "b", "" and "c".
		/// A null or empty separator array splits on white space instead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object SplitString(object a, object b)
		{
			return ((string)a).Split((char[])b);
		}

		/// <summary>
		/// Decimal addition is always checked, so a sum beyond decimal.MaxValue throws
		/// OverflowException rather than wrapping.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static decimal AddDecimal(decimal a, decimal b)
		{
			return a + b;
		}

		/// <summary>
		/// Previews the report with whatever layout, registered data and parameter values were set
		/// on it beforehand.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ShowReport(object a)
		{
			((FastReport.Report)a).Show();
		}

		/// <summary>
		/// Takes any Component, such as a Report or a Timer, and releases its resources; the object
		/// is not meant to be used after this.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeComponent(object a)
		{
			((System.ComponentModel.Component)a).Dispose();
		}

		/// <summary>
		/// Strict comparison: equal values give false, so IsLessThan(5m, 5m) is false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsLessThan(decimal a, decimal b)
		{
			return a < b;
		}

		/// <summary>
		/// Rounds to b decimal places with the given midpoint rule: 2.345m to 2 places gives 2.35
		/// with AwayFromZero and 2.34 with ToEven. b must lie between 0 and 28, or Math.Round
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static decimal RoundDecimal(decimal a, int b, System.MidpointRounding e)
		{
			return System.Math.Round(a, b, e);
		}

		/// <summary>
		/// Sets CurrentMember on the PasswordConfirm dialog; this and the eventEnter handler from
		/// AddPasswordConfirmEnter need to be in place before the dialog is shown for them to take
		/// effect while it runs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPasswordConfirmMember(object a, object b)
		{
			((JaldaLio.FormsMember.PasswordConfirm)a).CurrentMember = (JaldaLio.CysaLix.Model.ModelMemCard)b;
		}

		/// <summary>
		/// Subscribes with +=, so adding the same handler twice makes it run twice per event;
		/// nothing here unsubscribes it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddPasswordConfirmEnter(object a, object b)
		{
			((JaldaLio.FormsMember.PasswordConfirm)a).eventEnter += (JaldaLio.FormsMember.EnterHandler)b;
		}

		/// <summary>
		/// Reads Password from the member card; a null card throws NullReferenceException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCardPassword(object a)
		{
			return ((JaldaLio.CysaLix.Model.ModelMemCard)a).Password;
		}

		/// <summary>
		/// Returns the bool produced by KeyShortcutForm.ShowDialog rather than a DialogResult.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool ShowShortcutDialog(object a)
		{
			return ((JaldaLio.KeyShortcutForm)a).ShowDialog();
		}

		/// <summary>
		/// A background thread does not keep the process running once all foreground threads have
		/// ended.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetThreadIsBackground(object a, bool b)
		{
			((System.Threading.Thread)a).IsBackground = b;
		}

		/// <summary>
		/// IsAlive is false before Start and after the thread method returns; combined with
		/// SleepThread it lets a caller poll until a started worker has finished.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsThreadAlive(object a)
		{
			return ((System.Threading.Thread)a).IsAlive;
		}

		/// <summary>
		/// Blocks the calling thread for the given milliseconds; on the UI thread the form stops
		/// responding for that long, 0 gives up only the rest of the time slice, and a negative
		/// value other than -1 throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SleepThread(int a)
		{
			System.Threading.Thread.Sleep(a);
		}

		/// <summary>
		/// Returns the shared MemberProfileManager.Instance typed as object, which GetModelByFinger
		/// casts back to call into it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetMemberProfileManager()
		{
			return JaldaLio.CysaLix.BLL.MemberProfileManager.Instance;
		}

		/// <summary>
		/// Casts to List&lt;string&gt; exactly, so a list of any other element type throws
		/// InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetListCount(object a)
		{
			return ((System.Collections.Generic.List<string>)a).Count;
		}

		/// <summary>
		/// True when the caller runs on a thread other than the one that created the control's
		/// handle; in that case the control should be reached through InvokeControl.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsInvokeRequired(object a)
		{
			return ((System.Windows.Forms.Control)a).InvokeRequired;
		}

		/// <summary>
		/// Control.Invoke runs the delegate synchronously on the control's UI thread, blocks the
		/// caller until it returns and hands back the delegate's result; the object array supplies
		/// its arguments in order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object InvokeControl(object a, object b, object e)
		{
			return ((System.Windows.Forms.Control)a).Invoke((System.Delegate)b, (object[])e);
		}

		/// <summary>
		/// Formats with exactly three arguments, so a placeholder above {2} throws FormatException,
		/// while a null argument formats as empty text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object FormatString(object a, object b, object e, object g)
		{
			return string.Format((string)a, b, e, g);
		}

		/// <summary>
		/// Passes the integer to MetadataTokenResolver and returns the handle it produces, which
		/// GetTypeFromHandle turns into a Type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return MetadataRuntime.MetadataTokenResolver.ResolveTypeHandle(token);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle a)
		{
			return System.Type.GetTypeFromHandle(a);
		}

		/// <summary>
		/// Casts the message to string and writes it through LogHelper.WriteDebugLog with the Type
		/// as the first argument.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void WriteDebugLog(System.Type a, object b)
		{
			ZENRARENCommonFunction.Log.LogHelper.WriteDebugLog(a, (string)b);
		}

		/// <summary>
		/// Length counts UTF-16 code units, so a character outside the Basic Multilingual Plane
		/// counts as 2; a null string throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object a)
		{
			return ((string)a).Length;
		}

		/// <summary>
		/// Looks a member model up by the given string through getZLModelByFinger on the manager
		/// from GetMemberProfileManager, returning it untyped.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetModelByFinger(object a, object b)
		{
			return ((JaldaLio.CysaLix.BLL.MemberProfileManager)a).getZLModelByFinger((string)b);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ShowWarningMessage(object a)
		{
			JaldaLio.Modules.MessageBoxFunction.showWarningMessageBox((string)a);
		}

		/// <summary>
		/// Returns the rows matching the filter expression as a DataRow array; no match gives an
		/// empty array, and a malformed expression throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object SelectRows(object a, object b)
		{
			return ((System.Data.DataTable)a).Select((string)b);
		}

		/// <summary>
		/// Reading Handle creates the window handle if it does not exist yet, so this forces handle
		/// creation on the calling thread.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.IntPtr GetControlHandle(object a)
		{
			return ((System.Windows.Forms.Control)a).Handle;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SearchMemberCardInputKeyDown(object a)
		{
			((JaldaLio.Controls.ZenrarenSearchMember)a).CardInputKeyDown();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddICCardReaded(object a, object b)
		{
			((JaldaLio.FormsMember.ICCardMgr)a).ICCardReaded += (JaldaLio.FormsMember.ICCardReadDelegateFunction)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SearchMemberShowList(object a)
		{
			((JaldaLio.Controls.ZenrarenSearchMember)a).ShowMemberList();
		}

		/// <summary>
		/// SuspendControlLayout and SuspendPanelLayout do the same thing; layout stays suspended
		/// until ResumeLayout is called on that control, and nested suspensions each need their own
		/// resume.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object a)
		{
			((System.Windows.Forms.Control)a).SuspendLayout();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SuspendPanelLayout(object a)
		{
			((System.Windows.Forms.Control)a).SuspendLayout();
		}

		/// <summary>
		/// true starts the timer and false stops it; a WinForms Timer raises Tick on the UI thread,
		/// so handlers may touch controls directly.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTimerEnabled(object a, bool b)
		{
			((System.Windows.Forms.Timer)a).Enabled = b;
		}

		/// <summary>
		/// Interval is in milliseconds and must be at least 1, otherwise
		/// ArgumentOutOfRangeException is thrown.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTimerInterval(object a, int b)
		{
			((System.Windows.Forms.Timer)a).Interval = b;
		}

		/// <summary>
		/// Subscribes with +=, so a handler added twice runs twice per Tick.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddTimerTick(object a, object b)
		{
			((System.Windows.Forms.Timer)a).Tick += (System.EventHandler)b;
		}

		/// <summary>
		/// Returns the system Control color, which follows the current Windows color scheme instead
		/// of being a fixed RGB value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetControlColor()
		{
			return System.Drawing.SystemColors.Control;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPanelCanvasColor(object a, System.Drawing.Color b)
		{
			((DevComponents.DotNetBar.PanelEx)a).CanvasColor = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPanelColorSchemeStyle(object a, DevComponents.DotNetBar.eDotNetBarStyle b)
		{
			((DevComponents.DotNetBar.PanelEx)a).ColorSchemeStyle = b;
		}

		/// <summary>
		/// Returns the child collection that AddControl adds to; adding a control that already has
		/// a parent moves it out of its old parent.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetControls(object a)
		{
			return ((System.Windows.Forms.Control)a).Controls;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddControl(object a, object b)
		{
			((System.Windows.Forms.Control.ControlCollection)a).Add((System.Windows.Forms.Control)b);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPanelDisabledBackColor(object a, System.Drawing.Color b)
		{
			((DevComponents.DotNetBar.PanelEx)a).DisabledBackColor = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDock(object a, System.Windows.Forms.DockStyle b)
		{
			((System.Windows.Forms.Control)a).Dock = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFont(object a, object b)
		{
			((System.Windows.Forms.Control)a).Font = (System.Drawing.Font)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLocation(object a, System.Drawing.Point b)
		{
			((System.Windows.Forms.Control)a).Location = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetName(object a, object b)
		{
			((System.Windows.Forms.Control)a).Name = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSize(object a, System.Drawing.Size b)
		{
			((System.Windows.Forms.Control)a).Size = b;
		}

		/// <summary>
		/// Starts the style chain: the ItemStyle returned here is what SetStyleAlignment,
		/// SetStyleBorder, SetStyleGradientAngle and the color getters below work on.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetPanelStyle(object a)
		{
			return ((DevComponents.DotNetBar.PanelEx)a).Style;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStyleAlignment(object a, System.Drawing.StringAlignment b)
		{
			((DevComponents.DotNetBar.ItemStyle)a).Alignment = b;
		}

		/// <summary>
		/// Returns the BackColor1 ColorEx; SetColorExColor gives it a fixed color,
		/// SetColorExSchemePart ties it to a color scheme part.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetStyleBackColor1(object a)
		{
			return ((DevComponents.DotNetBar.ItemStyle)a).BackColor1;
		}

		/// <summary>
		/// FromArgb with three values sets alpha to 255; each value must be 0 to 255, so
		/// ColorFromRgb(255, 128, 0) is opaque orange and 256 throws ArgumentException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color ColorFromRgb(int a, int b, int e)
		{
			return System.Drawing.Color.FromArgb(a, b, e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetColorExColor(object a, System.Drawing.Color b)
		{
			((DevComponents.DotNetBar.ColorEx)a).Color = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetStyleBackColor2(object a)
		{
			return ((DevComponents.DotNetBar.ItemStyle)a).BackColor2;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStyleBorder(object a, DevComponents.DotNetBar.eBorderType b)
		{
			((DevComponents.DotNetBar.ItemStyle)a).Border = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetStyleBorderColor(object a)
		{
			return ((DevComponents.DotNetBar.ItemStyle)a).BorderColor;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetColorExSchemePart(object a, DevComponents.DotNetBar.eColorSchemePart b)
		{
			((DevComponents.DotNetBar.ColorEx)a).ColorSchemePart = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetStyleForeColor(object a)
		{
			return ((DevComponents.DotNetBar.ItemStyle)a).ForeColor;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStyleGradientAngle(object a, int b)
		{
			((DevComponents.DotNetBar.ItemStyle)a).GradientAngle = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object a, int b)
		{
			((System.Windows.Forms.Control)a).TabIndex = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAccessibleRole(object a, System.Windows.Forms.AccessibleRole b)
		{
			((System.Windows.Forms.Control)a).AccessibleRole = b;
		}

		/// <summary>
		/// The FlatAppearance colors set through SetMouseDownBackColor and SetMouseOverBackColor
		/// only show when the button's FlatStyle is Flat.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFlatAppearance(object a)
		{
			return ((System.Windows.Forms.ButtonBase)a).FlatAppearance;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMouseDownBackColor(object a, System.Drawing.Color b)
		{
			((System.Windows.Forms.FlatButtonAppearance)a).MouseDownBackColor = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMouseOverBackColor(object a, System.Drawing.Color b)
		{
			((System.Windows.Forms.FlatButtonAppearance)a).MouseOverBackColor = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetWhite()
		{
			return System.Drawing.Color.White;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object a, System.Drawing.Color b)
		{
			((System.Windows.Forms.Control)a).ForeColor = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetImageTextSpace(object a, int b)
		{
			((ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx)a).ImageTextSpace = b;
		}

		/// <summary>
		/// Subscribes with +=, so a handler added twice runs twice per click.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddClick(object a, object b)
		{
			((System.Windows.Forms.Control)a).Click += (System.EventHandler)b;
		}

		/// <summary>
		/// A button with a DialogResult closes a modally shown form with that result when clicked.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDialogResult(object a, System.Windows.Forms.DialogResult b)
		{
			((System.Windows.Forms.Button)a).DialogResult = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object a, System.Windows.Forms.AnchorStyles b)
		{
			((System.Windows.Forms.Control)a).Anchor = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object a, bool b)
		{
			((System.Windows.Forms.Control)a).AutoSize = b;
		}

		/// <summary>
		/// Transparent is accepted as BackColor only by controls that support a transparent back
		/// color; others throw ArgumentException in SetBackColor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetTransparent()
		{
			return System.Drawing.Color.Transparent;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object a, System.Drawing.Color b)
		{
			((System.Windows.Forms.Control)a).BackColor = b;
		}

		/// <summary>
		/// While UseVisualStyleBackColor is true, a themed button draws the theme background
		/// instead of its BackColor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object a, bool b)
		{
			((System.Windows.Forms.ButtonBase)a).UseVisualStyleBackColor = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGroupBoxBorderColor(object a, System.Drawing.Color value)
		{
			((JaldaLio.ZENRARENControls.ZENRARENGroupBox)a).BorderColor = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGroupBoxTabStop(object a, bool b)
		{
			((System.Windows.Forms.GroupBox)a).TabStop = b;
		}

		/// <summary>
		/// DropDownList makes the combo box selection-only, with no free text entry.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDropDownStyle(object a, System.Windows.Forms.ComboBoxStyle b)
		{
			((System.Windows.Forms.ComboBox)a).DropDownStyle = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormattingEnabled(object a, bool b)
		{
			((System.Windows.Forms.ListControl)a).FormattingEnabled = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetRed()
		{
			return System.Drawing.Color.Red;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetDimGray()
		{
			return System.Drawing.Color.DimGray;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTextBoxBorderColor(object a, System.Drawing.Color b)
		{
			((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)a).BorderColor = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTextBoxHasBorder(object a, bool b)
		{
			((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)a).HasBorder = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTextBoxItemHeight(object a, int b)
		{
			((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)a).ItemHeight = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMultiline(object a, bool b)
		{
			((System.Windows.Forms.TextBoxBase)a).Multiline = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetNullText(object a, object b)
		{
			((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)a).NullText = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetNullTextFont(object a, object b)
		{
			((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)a).NullTextFont = (System.Drawing.Font)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetNullTextForeColor(object a, System.Drawing.Color b)
		{
			((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)a).NullTextForeColor = b;
		}

		/// <summary>
		/// Subscribes with +=; a handler that sets Handled to true on the event arguments keeps the
		/// character out of the control.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddKeyPress(object a, object b)
		{
			((System.Windows.Forms.Control)a).KeyPress += (System.Windows.Forms.KeyPressEventHandler)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUserControlBorderStyle(object a, System.Windows.Forms.BorderStyle b)
		{
			((System.Windows.Forms.UserControl)a).BorderStyle = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMargin(object a, System.Windows.Forms.Padding b)
		{
			((System.Windows.Forms.Control)a).Margin = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPhotoHeight(object a, int value)
		{
			((JaldaLio.Controls.MemberPhoto)a).PhotoHeight = value;
		}

        #region 出单按钮

        /// <summary>
        /// 出单按钮函数
        /// </summary>
        /// <param name="isTrue">true-出单、false-挂单</param>
        public delegate void ExpenseTimeHandler(bool isTrue);

        #endregion
    }
}
