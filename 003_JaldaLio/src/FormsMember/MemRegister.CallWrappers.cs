/*
 * Gives the member-registration form static one-step helpers. Each one takes its operands as
 * object, casts them to a concrete model, control, data or manager type, and does a single
 * property read or write, call or conversion. No state is held here; shared state is reached only
 * through the LoginManager and EmployeeManager singletons and through the objects that callers
 * pass in. Some helpers work in sequence: a manager returned by a getter goes back into the
 * matching query helper, and the enumerator helpers walk DataTable rows in place of a foreach. A
 * wrong runtime type makes a cast throw InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JaldaLio.CysaLix.Model;
using JaldaLio.Common;
using JaldaLio.CysaLix.BLL;
using JaldaLio.SystemManager;
using JaldaLio.SMS;
using System.Threading;

namespace JaldaLio.FormsMember
{
    public partial class MemRegister : KeyShortcutForm
    {
        /// <summary>
        /// A null b casts to a null string and reaches the property unchanged; every string setter
        /// below behaves the same way.
        /// </summary>
        internal static void SetCardMainId(object a, object b)
        {
            ((ModelMemCard)a).CardmianID = (string)b;
        }

        internal static void SetBirthday(object a, System.DateTime value)
        {
            ((ModelMemCard)a).Birthday = value;
        }

        internal static void SetEnableBirthday(object a, int value)
        {
            ((ModelMemCard)a).EnableBirthday = value;
        }

        /// <summary>
        /// Returns the shared LoginManager singleton typed as object, so it can be passed as a to
        /// GetLoginerEmployeePK or GetLoginerEmployeeName.
        /// </summary>
        internal static object GetLoginManager()
        {
            return LoginManager.Instance;
        }

        internal static int GetLoginerEmployeePK(object a)
        {
            return ((LoginManager)a).getLoginerEmployeePK();
        }

        internal static void SetMasterId(object a, int value)
        {
            ((ModelMemCard)a).MasterID = value;
        }

        internal static void SetPastDay(object a, int value)
        {
            ((ModelMemCard)a).PastDay = value;
        }

        internal static void SetIdCard(object a, object b)
        {
            ((ModelMemCard)a).IDCard = (string)b;
        }

        /// <summary>
        /// Throws NullReferenceException when a is null, so callers must rule out null before
        /// asking for a length.
        /// </summary>
        internal static int GetStringLength(object a)
        {
            return ((string)a).Length;
        }

        internal static void SetFingerprint1(object a, object b)
        {
            ((ModelMemCard)a).v_zhiwen1 = (string)b;
        }

        internal static void SetFingerprint2(object a, object b)
        {
            ((ModelMemCard)a).v_zhiwen2 = (string)b;
        }

        internal static void SetFingerprint3(object a, object b)
        {
            ((ModelMemCard)a).v_zhiwen3 = (string)b;
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison: a null b yields false, while a null a throws
        /// NullReferenceException.
        /// </summary>
        internal static bool StringEquals(object a, object b)
        {
            return ((string)a).Equals((string)b);
        }

        internal static object GetRemindRuleInfo(object a)
        {
            return ((TempRemind)a).RemindruleInfo;
        }

        internal static object GetLoginerEmployeeName(object a)
        {
            return ((LoginManager)a).getLoginerEmployeeName();
        }

        internal static object GetMemberName(object a)
        {
            return ((ModelMemCard)a).Name;
        }

        internal static decimal GetRechargeMoney(object a)
        {
            return ((ModelRechargeLog)a).Money;
        }

        /// <summary>
        /// Strict comparison, so equal amounts give false; 100.00m against 100m returns false
        /// because decimal compares by value.
        /// </summary>
        internal static bool IsGreaterThan(decimal a, decimal b)
        {
            return a > b;
        }

        internal static bool IsRadioChecked(object a)
        {
            return ((RadioButton)a).Checked;
        }

        internal static object GetRefererCard(object a)
        {
            return ((ModelMemCard)a).RefererCard;
        }

        internal static object GetRefererName(object a)
        {
            return ((ModelMemCard)a).RefererName;
        }

        /// <summary>
        /// Implicit int-to-decimal conversion is exact for every int; for example, 2147483647
        /// becomes 2147483647m.
        /// </summary>
        internal static decimal IntToDecimal(int a)
        {
            return a;
        }

        internal static object GetCardId(object a)
        {
            return ((ModelMemCard)a).CardID;
        }

        /// <summary>
        /// Null elements count as empty, so {"A", null, "B"} yields "AB", but a null array throws
        /// ArgumentNullException.
        /// </summary>
        internal static object ConcatStrings(object a)
        {
            return string.Concat((string[])a);
        }

        internal static int GetPoint(object a)
        {
            return ((ModelMemCard)a).Point;
        }

        /// <summary>
        /// Uses the object overload, so each argument is turned into text with ToString and a null
        /// argument adds nothing.
        /// </summary>
        internal static object ConcatObjects(object a, object b)
        {
            return string.Concat(a, b);
        }

        /// <summary>
        /// Both casts must succeed, so a non-string operand throws here instead of being converted;
        /// null strings count as empty in the concatenation.
        /// </summary>
        internal static object ConcatThree(object a, object b, object e)
        {
            return (string)a + (string)b + (string)e;
        }

        internal static object BuildRegisterSms(object a)
        {
            return SMSTemplateFunction.ProcessTemplate_RegisterSms((ModelMemCard)a);
        }

        internal static object GetMobile(object a)
        {
            return ((ModelMemCard)a).Mobile;
        }

        /// <summary>
        /// Forwards all four arguments in the same order and returns the bool result of
        /// SMSFunctionManager.SendSMSToClient unchanged.
        /// </summary>
        internal static bool SendSmsToClient(object a, object b, object e, object g)
        {
            return SMSFunctionManager.SendSMSToClient(a, b, e, g);
        }

        internal static object GetCountInfo(object a)
        {
            return ((TempCountInfo)a).CountInfo;
        }

        internal static void SetCountCardId(object a, object b)
        {
            ((ModelCardByCount)a).CardID = (string)b;
        }

        internal static void SetReCountCode(object a, object b)
        {
            ((ModelCardByCount)a).ReCountCode = (string)b;
        }

        internal static object GetRecInfo(object a)
        {
            return ((TempCountInfo)a).RecInfo;
        }

        internal static void SetRechargeCardId(object a, object b)
        {
            ((ModelRechargeLog)a).CardID = (string)b;
        }

        internal static void SetRechargeMemName(object a, object b)
        {
            ((ModelRechargeLog)a).MemName = (string)b;
        }

        internal static void SetRechargeReCode(object a, object b)
        {
            ((ModelRechargeLog)a).ReCode = (string)b;
        }

        internal static object GetStaffMoneyInfo(object a)
        {
            return ((TempCountInfo)a).StaffMoneyInfo;
        }

        internal static void SetStaffMoneyOrderCode(object a, object b)
        {
            ((ModelStaffMoney)a).OrderCode = (string)b;
        }

        internal static void SetStaffMoneyRemark(object a, object b)
        {
            ((ModelStaffMoney)a).Remark = (string)b;
        }

        /// <summary>
        /// Casts b, e and g to the recharge log, the count-card record and the staff-money record
        /// in that order, so callers must pass them in that order; a null e or g still passes its
        /// cast and reaches Add as null.
        /// </summary>
        internal static bool AddRecharge(object a, object b, object e, object g)
        {
            return ((Recharge)a).Add((ModelRechargeLog)b, (ModelCardByCount)e, (ModelStaffMoney)g);
        }

        /// <summary>
        /// Runs the delegate synchronously on the calling thread; a null delegate throws
        /// NullReferenceException.
        /// </summary>
        internal static void InvokeRefresh(object a)
        {
            ((RefreshHandler)a)();
        }

        internal static void WriteOperationLog(object a, ManagerType type, object b)
        {
            global::JaldaLio.Modules.SystemLogManager.writeOperationLog(a, type, b);
        }

        internal static int GetMemberId(object a)
        {
            return ((ModelMemCard)a).ID;
        }

        internal static void SetMemberId(object a, int value)
        {
            ((ModelMemCard)a).ID = value;
        }

        /// <summary>
        /// Returns the EmployeeManager singleton for GetEmployeeModel; the model that call returns
        /// is then read through GetEmployeeClassId and GetEmployeeName, which cast it to cyvanor.
        /// </summary>
        internal static object GetEmployeeManager()
        {
            return EmployeeManager.Instance;
        }

        internal static object GetEmployeeModel(object a, object b)
        {
            return ((EmployeeManager)a).getYGModel((string)b);
        }

        internal static int GetEmployeeClassId(object a)
        {
            return ((JaldaLio.CysaLix.Model.cyvanor)a).i_class_id;
        }

        internal static object CreateOrderCode()
        {
            return OrderCode.CreateOrderCode();
        }

        internal static object GetEmployeeName(object a)
        {
            return ((JaldaLio.CysaLix.Model.cyvanor)a).v_name;
        }

        internal static object GetStaffClassName(object a)
        {
            return ((ModelStaffClass)a).ClassName;
        }

        internal static decimal GetStaffClassMoneyLimit(object a)
        {
            return ((ModelStaffClass)a).MoneyLimit;
        }

        internal static bool IsPrintCardEnabled()
        {
            return PrintCardConfig.EnablePrintCard;
        }

        internal static object BuildPrintOpera()
        {
            return PrintCardBuilderFactory.BuildPrintOpera();
        }

        internal static int BuildMemberCard(object a, object b)
        {
            return ((IPrintCardOpera)a).BuildMemberCar((string)b);
        }

        /// <summary>
        /// a is the message text and b the caption; the call blocks until the user closes the box
        /// and returns the button pressed.
        /// </summary>
        internal static System.Windows.Forms.DialogResult ShowMessageWithCaption(object a, object b)
        {
            return MessageBox.Show((string)a, (string)b);
        }

        internal static int PrintRegister(object a, object b)
        {
            return ((IPrintCardOpera)a).PrintRegister((ModelMemCard)b);
        }

        internal static System.Windows.Forms.DialogResult ShowMessage(object a)
        {
            return MessageBox.Show((string)a);
        }

        /// <summary>
        /// -1 clears the selection; an index past the last item throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetSelectedIndex(object a, int b)
        {
            ((ListControl)a).SelectedIndex = b;
        }

        /// <summary>
        /// Directory that holds the running executable, without a trailing separator.
        /// </summary>
        internal static object GetStartupPath()
        {
            return global::System.Windows.Forms.Application.StartupPath;
        }

        internal static void SetMoneyText(object a, object b)
        {
            ((global::TZXControlLibrary.TextBoxEx.TzxMoneyTextBox)a).Text = (string)b;
        }

        internal static object GetGridRows(object a)
        {
            return ((System.Windows.Forms.DataGridView)a).Rows;
        }

        /// <summary>
        /// Removes every row from the grid's collection at once.
        /// </summary>
        internal static void ClearGridRows(object a)
        {
            ((System.Windows.Forms.DataGridViewRowCollection)a).Clear();
        }

        internal static void CloseForm(object a)
        {
            ((System.Windows.Forms.Form)a).Close();
        }

        internal static void ClearComboItems(object a)
        {
            ((System.Windows.Forms.ComboBox.ObjectCollection)a).Clear();
        }

        internal static void SetDisplayMember(object a, object b)
        {
            ((ListControl)a).DisplayMember = (string)b;
        }

        internal static void SetValueMember(object a, object b)
        {
            ((ListControl)a).ValueMember = (string)b;
        }

        internal static object GetLevelName(object a)
        {
            return ((ModelCardLevel)a).LevelName;
        }

        internal static int GetLevelId(object a)
        {
            return ((ModelCardLevel)a).ID;
        }

        internal static void SetItemTag(object a, object b)
        {
            ((ComplexItemModel)a).Tag = b;
        }

        /// <summary>
        /// Returns the zero-based index of the new item; in a sorted combo box this is its sorted
        /// position, not the end of the list.
        /// </summary>
        internal static int AddComboItem(object a, object b)
        {
            return ((System.Windows.Forms.ComboBox.ObjectCollection)a).Add(b);
        }

        internal static object GetAllStaffTable()
        {
            return Program.getDataTableOfAllStaff();
        }

        internal static object GetTableRows(object a)
        {
            return ((global::System.Data.DataTable)a).Rows;
        }

        /// <summary>
        /// Together with EnumeratorMoveNext and GetEnumeratorCurrent this walks a row collection;
        /// call MoveNext first and read Current only while MoveNext has returned true.
        /// </summary>
        internal static object GetCollectionEnumerator(object a)
        {
            return ((global::System.Data.InternalDataCollectionBase)a).GetEnumerator();
        }

        internal static object GetEnumeratorCurrent(object a)
        {
            return ((global::System.Collections.IEnumerator)a).Current;
        }

        /// <summary>
        /// Looks the column up by name; an unknown name throws ArgumentException, and a database
        /// null comes back as DBNull.Value, not null.
        /// </summary>
        internal static object GetRowValue(object a, object b)
        {
            return ((global::System.Data.DataRow)a)[(string)b];
        }

        internal static bool EnumeratorMoveNext(object a)
        {
            return ((System.Collections.IEnumerator)a).MoveNext();
        }

        /// <summary>
        /// Throws InvalidCastException when a does not implement IDisposable.
        /// </summary>
        internal static void DisposeObject(object a)
        {
            ((System.IDisposable)a).Dispose();
        }

        internal static object GetActivityList(object a, int type, System.DateTime dt)
        {
            return ((ActivityRule)a).GetList(type, dt);
        }

        internal static object GetDataSetTables(object a)
        {
            return ((System.Data.DataSet)a).Tables;
        }

        /// <summary>
        /// Zero-based index into the DataSet's tables; compare it with GetCollectionCount first,
        /// because an index past the last table throws.
        /// </summary>
        internal static object GetTableAt(object a, int b)
        {
            return ((System.Data.DataTableCollection)a)[b];
        }

        internal static int GetCollectionCount(object a)
        {
            return ((System.Data.InternalDataCollectionBase)a).Count;
        }

        internal static int GetLevelPastDay(object a)
        {
            return ((ModelCardLevel)a).LevelPastDay;
        }

        /// <summary>
        /// Checked has a visible effect only when the picker shows its check box.
        /// </summary>
        internal static void SetDatePickerChecked(object a, bool b)
        {
            ((System.Windows.Forms.DateTimePicker)a).Checked = b;
        }

        internal static void SetRadioChecked(object a, bool b)
        {
            ((System.Windows.Forms.RadioButton)a).Checked = b;
        }

        internal static void SetVisible(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).Visible = b;
        }

        internal static void SetCheckBoxChecked(object a, bool b)
        {
            ((System.Windows.Forms.CheckBox)a).Checked = b;
        }

        internal static void SetEnabled(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).Enabled = b;
        }

        internal static System.Drawing.Color GetRedColor()
        {
            return System.Drawing.Color.Red;
        }

        internal static void SetForeColor(object a, System.Drawing.Color b)
        {
            ((System.Windows.Forms.Control)a).ForeColor = b;
        }

        internal static void SelectControl(object a)
        {
            ((System.Windows.Forms.Control)a).Select();
        }

        internal static void SetReadOnly(object a, bool b)
        {
            ((System.Windows.Forms.TextBoxBase)a).ReadOnly = b;
        }

        /// <summary>
        /// Blocks the calling thread for a milliseconds; on the UI thread the form neither repaints
        /// nor responds during that time.
        /// </summary>
        internal static void SleepThread(int a)
        {
            Thread.Sleep(a);
        }

        /// <summary>
        /// BeginInvoke needs a window handle, so check this before calling BeginInvokeOn; without a
        /// handle BeginInvoke throws InvalidOperationException.
        /// </summary>
        internal static bool HasHandle(object a)
        {
            return ((System.Windows.Forms.Control)a).IsHandleCreated;
        }

        /// <summary>
        /// Queues delegate b with argument array e to run on the control's UI thread and returns
        /// the IAsyncResult without waiting for it; e's length and element types must match b's
        /// parameters.
        /// </summary>
        internal static object BeginInvokeOn(object a, object b, object e)
        {
            return ((System.Windows.Forms.Control)a).BeginInvoke((System.Delegate)b, (object[])e);
        }

        internal static object GetRemindGuid(object a)
        {
            return ((TempRemind)a).Guid;
        }

        internal static object GetRemindTitle(object a)
        {
            return ((ModelRemindRule)a).Title;
        }

        internal static object GetRemindDate(object a)
        {
            return ((ModelRemindRule)a).Date;
        }

        internal static object GetRemindContent(object a)
        {
            return ((ModelRemindRule)a).Content;
        }

        /// <summary>
        /// Each array element fills one cell in column order, and the return value is the index of
        /// the new row.
        /// </summary>
        internal static int AddGridRow(object a, object b)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)a).Add((object[])b);
        }

        internal static int GetRemindCount(object a)
        {
            return ((global::System.Collections.Generic.List<TempRemind>)a).Count;
        }

        /// <summary>
        /// A background thread does not keep the process alive once all foreground threads have
        /// ended; setting this before StartThread means the thread never runs as a foreground
        /// thread.
        /// </summary>
        internal static void SetThreadBackground(object a, bool b)
        {
            ((Thread)a).IsBackground = b;
        }

        /// <summary>
        /// A Thread can be started only once; a second Start on the same object throws
        /// ThreadStateException.
        /// </summary>
        internal static void StartThread(object a)
        {
            ((Thread)a).Start();
        }

        internal static object GetRowAt(object a, int b)
        {
            return ((global::System.Data.DataRowCollection)a)[b];
        }

        /// <summary>
        /// Null converts to 0, but a DBNull.Value cell throws InvalidCastException, and strings are
        /// parsed using the current culture.
        /// </summary>
        internal static decimal ConvertToDecimal(object a)
        {
            return Convert.ToDecimal(a);
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when b lies outside the picker's MinDate to MaxDate
        /// range.
        /// </summary>
        internal static void SetDatePickerValue(object a, System.DateTime b)
        {
            ((System.Windows.Forms.DateTimePicker)a).Value = b;
        }

        /// <summary>
        /// Null gives 0. A double or decimal is rounded to the nearest integer with ties going to
        /// even, so 2.5 becomes 2 and 3.5 becomes 4. Values beyond the int range throw
        /// OverflowException.
        /// </summary>
        internal static int ConvertToInt32(object a)
        {
            return Convert.ToInt32(a);
        }
    }
}
