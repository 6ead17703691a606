/*
 * Static helpers for this form that mostly take a control or WinForms sub-object as a plain
 * object, cast it to the concrete WinForms, DotNetBar or Zenraren type, and then set one property,
 * subscribe one event handler, or return one value. None of them holds state. Several getters
 * return an object that belongs to a control, such as a button's flat appearance, a list view's or
 * grid's column collection, a grid's row template or a control's child collection. That object is
 * then passed to a matching setter or AddRange helper. The remaining getters return a fixed color,
 * a system color or an image from the project's resources.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Web;
using System.Data.SqlClient;
using System.Drawing;
using ZENRARENControlLibrary.TextBoxEx;
using ZENRARENControlLibrary.ButtonEx;

namespace JaldaLio.SMS.SmsReminder
{
    public partial class SmsGroupSendsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sets ItemHeight on a ZenrarenTextBoxEx. Any other control type throws
        /// InvalidCastException at the cast. A null control passes the cast but throws
        /// NullReferenceException at the assignment, and every setter below that casts its first
        /// argument behaves the same way.
        /// </summary>
        internal static void SetTextBoxExItemHeight(object control, int value)
        {
            ((ZenrarenTextBoxEx)control).ItemHeight = value;
        }

        /// <summary>
        /// Casts to TextBoxBase, so it accepts a standard TextBox or RichTextBox.
        /// SetTextBoxMaxLength instead requires a ZenrarenTextBox, so the helper must match the
        /// control's actual type.
        /// </summary>
        internal static void SetMaxLength(object control, int value)
        {
            ((System.Windows.Forms.TextBoxBase)control).MaxLength = value;
        }

        /// <summary>
        /// The value is cast with (string), so a null value passes through and clears the
        /// placeholder text, while a non-string object throws InvalidCastException. The (Font),
        /// (Bitmap) and (string[]) value casts below follow the same rule.
        /// </summary>
        internal static void SetTextBoxExNullText(object control, object value)
        {
            ((ZenrarenTextBoxEx)control).NullText = (string)value;
        }

        internal static void SetTextBoxExNullTextFont(object control, object value)
        {
            ((ZenrarenTextBoxEx)control).NullTextFont = (System.Drawing.Font)value;
        }

        /// <summary>
        /// The color arrives as a typed Color struct, so only the control is cast here and the
        /// value cannot fail a cast.
        /// </summary>
        internal static void SetTextBoxExNullTextForeColor(object control, System.Drawing.Color value)
        {
            ((ZenrarenTextBoxEx)control).NullTextForeColor = value;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).AutoSize = value;
        }

        internal static void SetAccessibleRole(object control, System.Windows.Forms.AccessibleRole value)
        {
            ((System.Windows.Forms.Control)control).AccessibleRole = value;
        }

        /// <summary>
        /// Returns the button's own FlatAppearance object rather than a new one, so handing it to
        /// SetMouseDownBackColor or SetMouseOverBackColor changes how that button paints. These
        /// colors only show when the button's FlatStyle is Flat.
        /// </summary>
        internal static object GetFlatAppearance(object button)
        {
            return ((System.Windows.Forms.ButtonBase)button).FlatAppearance;
        }

        /// <summary>
        /// Expects the object returned by GetFlatAppearance. Passing the button itself fails the
        /// cast to FlatButtonAppearance.
        /// </summary>
        internal static void SetMouseDownBackColor(object appearance, System.Drawing.Color value)
        {
            ((System.Windows.Forms.FlatButtonAppearance)appearance).MouseDownBackColor = value;
        }

        internal static void SetMouseOverBackColor(object appearance, System.Drawing.Color value)
        {
            ((System.Windows.Forms.FlatButtonAppearance)appearance).MouseOverBackColor = value;
        }

        internal static void SetForeColor(object control, System.Drawing.Color value)
        {
            ((System.Windows.Forms.Control)control).ForeColor = value;
        }

        /// <summary>
        /// Only a ZenrarenButtonEx is accepted; a standard Button fails the cast.
        /// </summary>
        internal static void SetImageTextSpace(object button, int value)
        {
            ((ZenrarenButtonEx)button).ImageTextSpace = value;
        }

        /// <summary>
        /// Uses += so each call adds another subscription: calling it twice with the same handler
        /// makes that handler run twice per click. The handler must be an EventHandler, so a
        /// MouseEventHandler throws InvalidCastException.
        /// </summary>
        internal static void AddClickHandler(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).Click += (System.EventHandler)handler;
        }

        /// <summary>
        /// Returns a fixed named color and touches no control.
        /// </summary>
        internal static System.Drawing.Color GetDarkRedColor()
        {
            return System.Drawing.Color.DarkRed;
        }

        /// <summary>
        /// Requires a DotNetBar LabelX; a standard WinForms Label fails the cast.
        /// </summary>
        internal static void SetLabelWordWrap(object label, bool value)
        {
            ((DevComponents.DotNetBar.LabelX)label).WordWrap = value;
        }

        internal static void SetTextBoxAllInputType(object control, InputType value)
        {
            ((ZenrarenTextBox)control).AllInputType = value;
        }

        internal static void SetBackColor(object control, System.Drawing.Color value)
        {
            ((System.Windows.Forms.Control)control).BackColor = value;
        }

        /// <summary>
        /// From here through SetTextBoxTextValue the helpers cast to ZenrarenTextBox, which is a
        /// different type from the ZenrarenTextBoxEx used by the earlier TextBoxEx helpers. Passing
        /// one kind of control to the other's helper throws at the cast.
        /// </summary>
        internal static void SetTextBoxBorderColor(object control, System.Drawing.Color value)
        {
            ((ZenrarenTextBox)control).BorderColor = value;
        }

        internal static void SetTextBoxFont(object control, object value)
        {
            ((ZenrarenTextBox)control).Font = (System.Drawing.Font)value;
        }

        internal static void SetTextBoxIconPadding(object control, System.Windows.Forms.Padding value)
        {
            ((ZenrarenTextBox)control).IconPadding = value;
        }

        /// <summary>
        /// The icon must be a Bitmap or null. Another Image subclass or an Icon object throws
        /// InvalidCastException.
        /// </summary>
        internal static void SetTextBoxLeftIcon(object control, object value)
        {
            ((ZenrarenTextBox)control).LeftIcon = (System.Drawing.Bitmap)value;
        }

        /// <summary>
        /// The value must be a string array; a List of strings or a single string fails the cast.
        /// </summary>
        internal static void SetTextBoxLines(object control, object value)
        {
            ((ZenrarenTextBox)control).Lines = (string[])value;
        }

        /// <summary>
        /// Margin is the outer spacing that layout containers such as FlowLayoutPanel and
        /// TableLayoutPanel leave around the control.
        /// </summary>
        internal static void SetMargin(object control, System.Windows.Forms.Padding value)
        {
            ((System.Windows.Forms.Control)control).Margin = value;
        }

        internal static void SetTextBoxMaxLength(object control, int value)
        {
            ((ZenrarenTextBox)control).MaxLength = value;
        }

        internal static void SetTextBoxMultiline(object control, bool value)
        {
            ((ZenrarenTextBox)control).Multiline = value;
        }

        internal static void SetTextBoxNullText(object control, object value)
        {
            ((ZenrarenTextBox)control).NullText = (string)value;
        }

        internal static void SetTextBoxNullTextFont(object control, object value)
        {
            ((ZenrarenTextBox)control).NullTextFont = (System.Drawing.Font)value;
        }

        internal static void SetTextBoxNullTextForeColor(object control, System.Drawing.Color value)
        {
            ((ZenrarenTextBox)control).NullTextForeColor = value;
        }

        internal static void SetTextBoxPasswordChar(object control, char value)
        {
            ((ZenrarenTextBox)control).PasswordChar = value;
        }

        internal static void SetTextBoxReadOnly(object control, bool value)
        {
            ((ZenrarenTextBox)control).ReadOnly = value;
        }

        internal static void SetTextBoxRightIcon(object control, object value)
        {
            ((ZenrarenTextBox)control).RightIcon = (System.Drawing.Bitmap)value;
        }

        internal static void SetTextBoxScrollBars(object control, System.Windows.Forms.ScrollBars value)
        {
            ((ZenrarenTextBox)control).ScrollBars = value;
        }

        internal static void SetTextBoxSelectedText(object control, object value)
        {
            ((ZenrarenTextBox)control).SelectedText = (string)value;
        }

        internal static void SetTextBoxSelectionLength(object control, int value)
        {
            ((ZenrarenTextBox)control).SelectionLength = value;
        }

        internal static void SetTextBoxSelectionStart(object control, int value)
        {
            ((ZenrarenTextBox)control).SelectionStart = value;
        }

        internal static void SetTextBoxTextAlign(object control, System.Windows.Forms.HorizontalAlignment value)
        {
            ((ZenrarenTextBox)control).TextAlign = value;
        }

        /// <summary>
        /// Assigns the control's TextValue property, not Control.Text.
        /// </summary>
        internal static void SetTextBoxTextValue(object control, object value)
        {
            ((ZenrarenTextBox)control).TextValue = (string)value;
        }

        /// <summary>
        /// Returns the list view's own ColumnHeaderCollection, so AddListViewColumns on it adds
        /// columns to that same list view.
        /// </summary>
        internal static object GetListViewColumns(object listView)
        {
            return ((System.Windows.Forms.ListView)listView).Columns;
        }

        /// <summary>
        /// AddRange appends the headers in array order. The headers argument must be a ColumnHeader
        /// array, so an object[] fails the cast, and a null array throws ArgumentNullException.
        /// </summary>
        internal static void AddListViewColumns(object columns, object headers)
        {
            ((System.Windows.Forms.ListView.ColumnHeaderCollection)columns).AddRange((System.Windows.Forms.ColumnHeader[])headers);
        }

        /// <summary>
        /// FullRowSelect highlights every subitem of the selected item. It only has an effect in
        /// Details view, which is set through SetListViewView.
        /// </summary>
        internal static void SetListViewFullRowSelect(object listView, bool value)
        {
            ((System.Windows.Forms.ListView)listView).FullRowSelect = value;
        }

        internal static void SetListViewGridLines(object listView, bool value)
        {
            ((System.Windows.Forms.ListView)listView).GridLines = value;
        }

        internal static void SetListViewUseCompatibleStateImageBehavior(object listView, bool value)
        {
            ((System.Windows.Forms.ListView)listView).UseCompatibleStateImageBehavior = value;
        }

        internal static void SetListViewView(object listView, System.Windows.Forms.View value)
        {
            ((System.Windows.Forms.ListView)listView).View = value;
        }

        /// <summary>
        /// The handler must be a MouseEventHandler, the reverse of AddClickHandler, and each call
        /// adds another subscription.
        /// </summary>
        internal static void AddMouseDoubleClickHandler(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).MouseDoubleClick += (System.Windows.Forms.MouseEventHandler)handler;
        }

        /// <summary>
        /// Works on ListView ColumnHeader objects only. Grid columns need SetGridColumnHeaderText
        /// and SetGridColumnWidth instead.
        /// </summary>
        internal static void SetColumnHeaderText(object header, object value)
        {
            ((System.Windows.Forms.ColumnHeader)header).Text = (string)value;
        }

        internal static void SetColumnHeaderWidth(object header, int value)
        {
            ((System.Windows.Forms.ColumnHeader)header).Width = value;
        }

        /// <summary>
        /// Casts to TextBoxBase, unlike SetTextBoxMultiline, which requires a ZenrarenTextBox.
        /// </summary>
        internal static void SetMultiline(object control, bool value)
        {
            ((System.Windows.Forms.TextBoxBase)control).Multiline = value;
        }

        internal static void AddTextChangedHandler(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).TextChanged += (System.EventHandler)handler;
        }

        /// <summary>
        /// Setting this to false removes the empty new-row placeholder that DataGridView otherwise
        /// shows at the bottom.
        /// </summary>
        internal static void SetGridAllowUserToAddRows(object grid, bool value)
        {
            ((System.Windows.Forms.DataGridView)grid).AllowUserToAddRows = value;
        }

        internal static void SetGridAllowUserToDeleteRows(object grid, bool value)
        {
            ((System.Windows.Forms.DataGridView)grid).AllowUserToDeleteRows = value;
        }

        /// <summary>
        /// SystemColors values come from the current system color scheme when called, so the result
        /// follows the user's theme, unlike the fixed color from GetDarkRedColor.
        /// </summary>
        internal static System.Drawing.Color GetWindowColor()
        {
            return System.Drawing.SystemColors.Window;
        }

        internal static void SetGridBackgroundColor(object grid, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridView)grid).BackgroundColor = value;
        }

        internal static void SetGridBorderStyle(object grid, System.Windows.Forms.BorderStyle value)
        {
            ((System.Windows.Forms.DataGridView)grid).BorderStyle = value;
        }

        internal static void SetGridColumnHeadersHeightSizeMode(object grid, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode value)
        {
            ((System.Windows.Forms.DataGridView)grid).ColumnHeadersHeightSizeMode = value;
        }

        /// <summary>
        /// Returns the grid's own column collection, to be passed to AddGridColumns.
        /// </summary>
        internal static object GetGridColumns(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).Columns;
        }

        /// <summary>
        /// Adds the columns in array order. The argument must be a DataGridViewColumn array, and a
        /// column that already belongs to a grid makes DataGridView throw
        /// InvalidOperationException.
        /// </summary>
        internal static void AddGridColumns(object columns, object newColumns)
        {
            ((System.Windows.Forms.DataGridViewColumnCollection)columns).AddRange((System.Windows.Forms.DataGridViewColumn[])newColumns);
        }

        /// <summary>
        /// The cell-style setters change the DataGridViewCellStyle object they are given. A
        /// standalone style affects no cell until it is assigned through SetGridDefaultCellStyle or
        /// SetBandDefaultCellStyle.
        /// </summary>
        internal static void SetCellStyleAlignment(object style, System.Windows.Forms.DataGridViewContentAlignment value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).Alignment = value;
        }

        internal static void SetCellStyleBackColor(object style, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).BackColor = value;
        }

        internal static void SetCellStyleFont(object style, object value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).Font = (System.Drawing.Font)value;
        }

        internal static System.Drawing.Color GetControlTextColor()
        {
            return System.Drawing.SystemColors.ControlText;
        }

        internal static void SetCellStyleForeColor(object style, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).ForeColor = value;
        }

        internal static System.Drawing.Color GetHighlightColor()
        {
            return System.Drawing.SystemColors.Highlight;
        }

        internal static void SetCellStyleSelectionBackColor(object style, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).SelectionBackColor = value;
        }

        internal static void SetCellStyleSelectionForeColor(object style, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).SelectionForeColor = value;
        }

        /// <summary>
        /// True wraps cell text onto several lines, False keeps it on one line, and NotSet inherits
        /// the wrap mode from the enclosing style.
        /// </summary>
        internal static void SetCellStyleWrapMode(object style, System.Windows.Forms.DataGridViewTriState value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).WrapMode = value;
        }

        internal static void SetGridDefaultCellStyle(object grid, object style)
        {
            ((System.Windows.Forms.DataGridView)grid).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)style;
        }

        internal static void SetGridColor(object grid, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridView)grid).GridColor = value;
        }

        internal static void SetGridMultiSelect(object grid, bool value)
        {
            ((System.Windows.Forms.DataGridView)grid).MultiSelect = value;
        }

        internal static void SetGridReadOnly(object grid, bool value)
        {
            ((System.Windows.Forms.DataGridView)grid).ReadOnly = value;
        }

        internal static void SetGridRowHeadersVisible(object grid, bool value)
        {
            ((System.Windows.Forms.DataGridView)grid).RowHeadersVisible = value;
        }

        /// <summary>
        /// Returns the grid's RowTemplate, the row that new rows copy their settings from. Passing
        /// it to SetRowHeight therefore sets the height of rows added afterwards rather than rows
        /// already present.
        /// </summary>
        internal static object GetGridRowTemplate(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).RowTemplate;
        }

        internal static void SetRowHeight(object row, int value)
        {
            ((System.Windows.Forms.DataGridViewRow)row).Height = value;
        }

        internal static void SetGridSelectionMode(object grid, System.Windows.Forms.DataGridViewSelectionMode value)
        {
            ((System.Windows.Forms.DataGridView)grid).SelectionMode = value;
        }

        internal static void SetGridColumnHeaderText(object column, object value)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).HeaderText = (string)value;
        }

        internal static void SetGridColumnName(object column, object value)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).Name = (string)value;
        }

        /// <summary>
        /// DataGridViewBand is the base class of both DataGridViewRow and DataGridViewColumn, so
        /// these band helpers accept a row or a column.
        /// </summary>
        internal static void SetBandReadOnly(object band, bool value)
        {
            ((System.Windows.Forms.DataGridViewBand)band).ReadOnly = value;
        }

        internal static void SetBandResizable(object band, System.Windows.Forms.DataGridViewTriState value)
        {
            ((System.Windows.Forms.DataGridViewBand)band).Resizable = value;
        }

        internal static void SetGridColumnWidth(object column, int value)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).Width = value;
        }

        internal static void SetBandDefaultCellStyle(object band, object style)
        {
            ((System.Windows.Forms.DataGridViewBand)band).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)style;
        }

        /// <summary>
        /// Returns the resource typed as object, and SetButtonImage then casts it to Image. A
        /// resource that is not an Image would throw at that cast.
        /// </summary>
        internal static object GetSendSmsImage()
        {
            return JaldaLio.Properties.Resources.发送短信;
        }

        internal static void SetButtonImage(object button, object image)
        {
            ((System.Windows.Forms.ButtonBase)button).Image = (System.Drawing.Image)image;
        }

        /// <summary>
        /// When DialogResult is not None, clicking this button on a form shown with ShowDialog
        /// closes the form and returns that result.
        /// </summary>
        internal static void SetButtonDialogResult(object button, System.Windows.Forms.DialogResult value)
        {
            ((System.Windows.Forms.Button)button).DialogResult = value;
        }

        internal static object GetExitImage()
        {
            return JaldaLio.Properties.Resources.退出;
        }

        internal static object GetClearLogImage()
        {
            return JaldaLio.Properties.Resources.日志清除;
        }

        internal static object GetTableSettingsImage()
        {
            return JaldaLio.Properties.Resources.桌类设置;
        }

        internal static object GetDetailsImage()
        {
            return JaldaLio.Properties.Resources.详情;
        }

        internal static object GetAddImage()
        {
            return JaldaLio.Properties.Resources.新增;
        }

        internal static object GetDeleteImage()
        {
            return JaldaLio.Properties.Resources.删除;
        }

        /// <summary>
        /// AutoScaleDimensions records the font size or DPI the layout was designed at. Together
        /// with AutoScaleMode, children are scaled by the ratio of the current value to this one;
        /// for example, a layout designed at 96 DPI in Dpi mode shown at 144 DPI scales by 1.5.
        /// </summary>
        internal static void SetAutoScaleDimensions(object control, System.Drawing.SizeF value)
        {
            ((System.Windows.Forms.ContainerControl)control).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object control, System.Windows.Forms.AutoScaleMode value)
        {
            ((System.Windows.Forms.ContainerControl)control).AutoScaleMode = value;
        }

        /// <summary>
        /// Pressing Escape on the form clicks this button. The argument must implement
        /// IButtonControl or the cast fails.
        /// </summary>
        internal static void SetCancelButton(object form, object button)
        {
            ((System.Windows.Forms.Form)form).CancelButton = (System.Windows.Forms.IButtonControl)button;
        }

        /// <summary>
        /// ClientSize excludes the border and title bar, so the outer form is larger than this
        /// value.
        /// </summary>
        internal static void SetClientSize(object form, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Form)form).ClientSize = value;
        }

        /// <summary>
        /// Returns the control's own child collection, through which children can be added to that
        /// control.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        internal static void SetFormBorderStyle(object form, System.Windows.Forms.FormBorderStyle value)
        {
            ((System.Windows.Forms.Form)form).FormBorderStyle = value;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has that name, and SetFormIcon
        /// then receives null. The name must be a string, and a null name throws
        /// ArgumentNullException.
        /// </summary>
        internal static object GetResourceObject(object resources, object name)
        {
            return ((System.Resources.ResourceManager)resources).GetObject((string)name);
        }

        internal static void SetFormIcon(object form, object icon)
        {
            ((System.Windows.Forms.Form)form).Icon = (System.Drawing.Icon)icon;
        }

        internal static void SetMaximizeBox(object form, bool value)
        {
            ((System.Windows.Forms.Form)form).MaximizeBox = value;
        }

        internal static void SetMinimizeBox(object form, bool value)
        {
            ((System.Windows.Forms.Form)form).MinimizeBox = value;
        }

        /// <summary>
        /// This Name is the key by which the control can be found in its parent's Controls
        /// collection.
        /// </summary>
        internal static void SetControlName(object control, object value)
        {
            ((System.Windows.Forms.Control)control).Name = (string)value;
        }

        internal static void SetStartPosition(object form, System.Windows.Forms.FormStartPosition value)
        {
            ((System.Windows.Forms.Form)form).StartPosition = value;
        }

        /// <summary>
        /// Load is raised once, before the form is first shown. Like the other Add helpers, each
        /// call adds a further subscription.
        /// </summary>
        internal static void AddLoadHandler(object form, object handler)
        {
            ((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler;
        }

        /// <summary>
        /// Passing true runs any pending layout immediately, while false only lifts the suspension
        /// and leaves layout to the next layout event.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }
    }
}
