/*
 * Static helpers that each take their target as a plain object, cast it to the expected Windows
 * Forms, DotNetBar or custom type, and then read one property, write one property or attach one
 * event handler. Used together they can build a form step by step: suspend layout or begin
 * initialization, configure timers, image lists, tool strip items, panels, group boxes, buttons,
 * text boxes and grids, then wire their events. Several getters return a sub-object, such as a
 * collection, a style, a colour holder, a flat appearance or a row template, which is then passed
 * as object to a matching setter. No helper keeps any state; the only shared data is the objects
 * passed in. Passing the wrong type makes the cast throw InvalidCastException, and a null target
 * fails as soon as its member is used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JaldaLio.Controls;
using JaldaLio.FormsMember;
using JaldaLio.ZENRARENControls;
using JaldaLio.CysaLix.Model;
using ZENRARENControlLibrary.ButtonEx;
using ZENRARENControlLibrary.TextBoxEx;

namespace JaldaLio.FormsConsume
{
    public partial class ConsumePayPerViewService : KeyShortcutForm
    {
        /// <summary>
        /// Reads the goods' decimal MoneyLimit. The result has the same type that
        /// SetStaffMoneyLimit takes, so the value can go from one to the other without conversion.
        /// </summary>
        internal static decimal GetGoodsMoneyLimit(object goods)
        {
            return ((ModelGoods)goods).MoneyLimit;
        }

        /// <summary>
        /// Writes the integer MoneyType of the staff money info as given; this helper applies no
        /// range check.
        /// </summary>
        internal static void SetStaffMoneyType(object info, int value)
        {
            ((TempOrderStaffMoneyInfo)info).MoneyType = value;
        }

        internal static void SetStaffMoneyLimit(object info, decimal value)
        {
            ((TempOrderStaffMoneyInfo)info).MoneyLimit = value;
        }

        /// <summary>
        /// Starts a Windows Forms layout suspension. Layout stays suspended until a matching
        /// ResumeLayout call, so every use needs a later resume on the same control.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Calls BeginInit through ISupportInitialize. The component expects a later EndInit before
        /// initialization is complete, so the two calls must come in that order.
        /// </summary>
        internal static void BeginInitialization(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// Does exactly what SuspendControlLayout does, and it carries the same need for a matching
        /// ResumeLayout.
        /// </summary>
        internal static void SuspendContainerLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Setting Enabled to true starts the Windows Forms timer and false stops it. Ticks are
        /// raised on the UI thread.
        /// </summary>
        internal static void SetTimerEnabled(object timer, bool value)
        {
            ((System.Windows.Forms.Timer)timer).Enabled = value;
        }

        /// <summary>
        /// The Windows Forms timer rejects intervals below 1 millisecond with an
        /// ArgumentOutOfRangeException. For example, 1000 gives about one tick per second.
        /// </summary>
        internal static void SetTimerInterval(object timer, int value)
        {
            ((System.Windows.Forms.Timer)timer).Interval = value;
        }

        /// <summary>
        /// The handler is cast to EventHandler, so a delegate of any other type throws here. Adding
        /// the same handler twice makes it run twice on each tick.
        /// </summary>
        internal static void AddTimerTick(object timer, object handler)
        {
            ((System.Windows.Forms.Timer)timer).Tick += (EventHandler)handler;
        }

        internal static void SetImageListColorDepth(object imageList, System.Windows.Forms.ColorDepth value)
        {
            ((ImageList)imageList).ColorDepth = value;
        }

        /// <summary>
        /// ImageList accepts only widths and heights from 1 to 256 pixels and throws
        /// ArgumentException for anything outside that range.
        /// </summary>
        internal static void SetImageListImageSize(object imageList, Size value)
        {
            ((ImageList)imageList).ImageSize = value;
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static void SetImageListTransparentColor(object imageList, Color value)
        {
            ((ImageList)imageList).TransparentColor = value;
        }

        /// <summary>
        /// Returns the tool strip's item collection as object, meant to be passed to
        /// AddToolStripItemRange.
        /// </summary>
        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        /// <summary>
        /// Expects the collection returned by GetToolStripItems and an array typed exactly as
        /// ToolStripItem[]; items are appended in array order.
        /// </summary>
        internal static void AddToolStripItemRange(object items, object range)
        {
            ((ToolStripItemCollection)items).AddRange((ToolStripItem[])range);
        }

        internal static void SetControlName(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }

        internal static void SetControlSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        internal static void SetToolStripItemName(object item, object value)
        {
            ((ToolStripItem)item).Name = (string)value;
        }

        internal static void SetToolStripItemSize(object item, Size value)
        {
            ((ToolStripItem)item).Size = value;
        }

        /// <summary>
        /// Sets the display text of a single tool strip item; the string cast passes a null value
        /// through unchanged.
        /// </summary>
        internal static void SetToolStripItemText(object item, object value)
        {
            ((ToolStripItem)item).Text = (string)value;
        }

        /// <summary>
        /// Attaches a Click handler to a tool strip item; a delegate that is not an EventHandler
        /// throws on the cast.
        /// </summary>
        internal static void AddToolStripItemClick(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        internal static Color GetControlSystemColor()
        {
            return SystemColors.Control;
        }

        internal static void SetPanelCanvasColor(object panel, Color value)
        {
            ((PanelEx)panel).CanvasColor = value;
        }

        internal static void SetPanelColorSchemeStyle(object panel, eDotNetBarStyle value)
        {
            ((PanelEx)panel).ColorSchemeStyle = value;
        }

        /// <summary>
        /// Returns the child collection of a control so that AddChildControl can put new children
        /// into it.
        /// </summary>
        internal static object GetControlChildren(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adds the child at the end of the collection. When children are docked, the order of
        /// these calls affects how the space is shared out.
        /// </summary>
        internal static void AddChildControl(object controls, object child)
        {
            ((Control.ControlCollection)controls).Add((Control)child);
        }

        internal static void SetPanelDisabledBackColor(object panel, Color value)
        {
            ((PanelEx)panel).DisabledBackColor = value;
        }

        /// <summary>
        /// Sets docking. Docked children are laid out in reverse z-order, so this works together
        /// with the order in which AddChildControl was called.
        /// </summary>
        internal static void SetControlDock(object control, DockStyle value)
        {
            ((Control)control).Dock = value;
        }

        internal static void SetControlFont(object control, object value)
        {
            ((Control)control).Font = (Font)value;
        }

        internal static void SetControlLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        /// <summary>
        /// Returns the DotNetBar panel's ItemStyle as object, which the ItemStyle helpers below
        /// then change.
        /// </summary>
        internal static object GetPanelStyle(object panel)
        {
            return ((PanelEx)panel).Style;
        }

        internal static void SetItemStyleAlignment(object style, StringAlignment value)
        {
            ((ItemStyle)style).Alignment = value;
        }

        /// <summary>
        /// Returns the first background colour holder of an ItemStyle, meant to be handed to
        /// SetColorExColor or SetColorExSchemePart.
        /// </summary>
        internal static object GetItemStyleBackColor1(object style)
        {
            return ((ItemStyle)style).BackColor1;
        }

        /// <summary>
        /// Builds an opaque colour with alpha 255. Each component must be from 0 to 255, or
        /// Color.FromArgb throws ArgumentException; for example, (255, 255, 255) gives the same RGB
        /// values as Color.White.
        /// </summary>
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// Writes a fixed colour into a colour holder obtained from one of the ItemStyle getters.
        /// </summary>
        internal static void SetColorExColor(object colorEx, Color value)
        {
            ((ColorEx)colorEx).Color = value;
        }

        /// <summary>
        /// Returns the second background colour holder, the other end of the gradient started by
        /// BackColor1.
        /// </summary>
        internal static object GetItemStyleBackColor2(object style)
        {
            return ((ItemStyle)style).BackColor2;
        }

        internal static void SetItemStyleBorder(object style, eBorderType value)
        {
            ((ItemStyle)style).Border = value;
        }

        /// <summary>
        /// Returns the border colour holder, which the colour holder setters then configure.
        /// </summary>
        internal static object GetItemStyleBorderColor(object style)
        {
            return ((ItemStyle)style).BorderColor;
        }

        /// <summary>
        /// Ties the colour holder to a part of the DotNetBar colour scheme instead of a fixed
        /// colour.
        /// </summary>
        internal static void SetColorExSchemePart(object colorEx, eColorSchemePart value)
        {
            ((ColorEx)colorEx).ColorSchemePart = value;
        }

        internal static object GetItemStyleForeColor(object style)
        {
            return ((ItemStyle)style).ForeColor;
        }

        /// <summary>
        /// Sets the angle used for the gradient that runs between BackColor1 and BackColor2.
        /// </summary>
        internal static void SetItemStyleGradientAngle(object style, int value)
        {
            ((ItemStyle)style).GradientAngle = value;
        }

        internal static void SetControlTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        internal static void SetControlBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        internal static void SetGroupBoxBorderColor(object groupBox, Color value)
        {
            ((ZENRARENGroupBox)groupBox).BorderColor = value;
        }

        /// <summary>
        /// The cast targets the base GroupBox type, so any GroupBox works here. TabStop decides
        /// whether Tab key navigation stops on the box itself.
        /// </summary>
        internal static void SetGroupBoxTabStop(object groupBox, bool value)
        {
            ((GroupBox)groupBox).TabStop = value;
        }

        internal static void SetSearchMemberSmall(object searchMember, bool value)
        {
            ((ZenrarenSearchMember)searchMember).IsSmallControl = value;
        }

        /// <summary>
        /// Margin is the space kept outside the control, and layout containers take it into account
        /// when they place controls side by side.
        /// </summary>
        internal static void SetControlMargin(object control, System.Windows.Forms.Padding value)
        {
            ((Control)control).Margin = value;
        }

        internal static void SetSearchMemberCardNumber(object searchMember, int value)
        {
            ((ZenrarenSearchMember)searchMember).MemberCardNumber = value;
        }

        internal static void SetControlPadding(object control, System.Windows.Forms.Padding value)
        {
            ((Control)control).Padding = value;
        }

        /// <summary>
        /// Subscribes to the search control's member-selected event; the handler must already be an
        /// EventMemberSelectedHandler or the cast throws.
        /// </summary>
        internal static void AddMemberSelectedHandler(object searchMember, object handler)
        {
            ((ZenrarenSearchMember)searchMember).EventMemberSelected += (EventMemberSelectedHandler)handler;
        }

        internal static void SetControlAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetControlAccessibleRole(object control, AccessibleRole value)
        {
            ((Control)control).AccessibleRole = value;
        }

        /// <summary>
        /// Returns the button's FlatAppearance for use with the mouse-down and mouse-over colour
        /// setters. These colours are drawn only when the button uses a flat style.
        /// </summary>
        internal static object GetButtonFlatAppearance(object button)
        {
            return ((ButtonBase)button).FlatAppearance;
        }

        /// <summary>
        /// Sets the background colour painted while the mouse button is held down on a flat-style
        /// button.
        /// </summary>
        internal static void SetMouseDownBackColor(object appearance, Color value)
        {
            ((FlatButtonAppearance)appearance).MouseDownBackColor = value;
        }

        internal static void SetMouseOverBackColor(object appearance, Color value)
        {
            ((FlatButtonAppearance)appearance).MouseOverBackColor = value;
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void SetControlForeColor(object control, Color value)
        {
            ((Control)control).ForeColor = value;
        }

        internal static void SetButtonImageTextSpace(object button, int value)
        {
            ((ZenrarenButtonEx)button).ImageTextSpace = value;
        }

        internal static void AddControlClick(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetLinkLabelTabStop(object linkLabel, bool value)
        {
            ((LinkLabel)linkLabel).TabStop = value;
        }

        /// <summary>
        /// LinkClicked fires when the link area of the label is clicked, which is a different event
        /// from a plain Click.
        /// </summary>
        internal static void AddLinkClicked(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        /// <summary>
        /// On a form shown as a modal dialog, clicking a button with a DialogResult other than None
        /// sets the form's result to that value and closes it.
        /// </summary>
        internal static void SetButtonDialogResult(object button, DialogResult value)
        {
            ((Button)button).DialogResult = value;
        }

        internal static Color GetDimGrayColor()
        {
            return Color.DimGray;
        }

        internal static void SetTextBoxBorderColor(object textBox, Color value)
        {
            ((ZenrarenTextBoxEx)textBox).BorderColor = value;
        }

        internal static void SetTextBoxHasBorder(object textBox, bool value)
        {
            ((ZenrarenTextBoxEx)textBox).HasBorder = value;
        }

        internal static void SetTextBoxItemHeight(object textBox, int value)
        {
            ((ZenrarenTextBoxEx)textBox).ItemHeight = value;
        }

        /// <summary>
        /// NullText is the placeholder text of the custom text box. The string cast lets a null
        /// value pass through.
        /// </summary>
        internal static void SetTextBoxNullText(object textBox, object value)
        {
            ((ZenrarenTextBoxEx)textBox).NullText = (string)value;
        }

        internal static void SetTextBoxNullTextFont(object textBox, object value)
        {
            ((ZenrarenTextBoxEx)textBox).NullTextFont = (Font)value;
        }

        internal static void SetTextBoxNullTextForeColor(object textBox, Color value)
        {
            ((ZenrarenTextBoxEx)textBox).NullTextForeColor = value;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// When true, the grid shows an extra blank row for new entries; false removes that row, so
        /// the row count matches the data.
        /// </summary>
        internal static void SetGridAllowUserToAddRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToAddRows = value;
        }

        internal static void SetGridAllowUserToDeleteRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToDeleteRows = value;
        }

        internal static void SetGridBackgroundColor(object grid, Color value)
        {
            ((DataGridView)grid).BackgroundColor = value;
        }

        internal static void SetGridBorderStyle(object grid, System.Windows.Forms.BorderStyle value)
        {
            ((DataGridView)grid).BorderStyle = value;
        }

        internal static void SetGridColumnHeadersHeightSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode value)
        {
            ((DataGridView)grid).ColumnHeadersHeightSizeMode = value;
        }

        /// <summary>
        /// Appends columns in array order, and that order is the initial display order. The array
        /// must be typed exactly as DataGridViewColumn[].
        /// </summary>
        internal static void AddGridColumnRange(object columns, object range)
        {
            ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])range);
        }

        internal static void SetGridMultiSelect(object grid, bool value)
        {
            ((DataGridView)grid).MultiSelect = value;
        }

        /// <summary>
        /// DataGridView limits the row header width and throws ArgumentOutOfRangeException for
        /// values outside its allowed range.
        /// </summary>
        internal static void SetGridRowHeadersWidth(object grid, int value)
        {
            ((DataGridView)grid).RowHeadersWidth = value;
        }

        /// <summary>
        /// Returns the row template, which the grid copies for new rows; SetRowHeight on this
        /// template sets the default height of rows added later.
        /// </summary>
        internal static object GetGridRowTemplate(object grid)
        {
            return ((DataGridView)grid).RowTemplate;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        internal static void SetCellSelectionBackColor(object cellStyle, Color value)
        {
            ((DataGridViewCellStyle)cellStyle).SelectionBackColor = value;
        }

        internal static void SetCellSelectionForeColor(object cellStyle, Color value)
        {
            ((DataGridViewCellStyle)cellStyle).SelectionForeColor = value;
        }

        /// <summary>
        /// The height must not be lower than the row's MinimumHeight, otherwise the grid rejects
        /// the value.
        /// </summary>
        internal static void SetRowHeight(object row, int value)
        {
            ((DataGridViewRow)row).Height = value;
        }

        internal static void SetGridScrollBars(object grid, ScrollBars value)
        {
            ((DataGridView)grid).ScrollBars = value;
        }

        /// <summary>
        /// Chooses whether clicks select single cells, full rows or full columns; with MultiSelect
        /// off, only one cell, row or column can be selected at a time.
        /// </summary>
        internal static void SetGridSelectionMode(object grid, DataGridViewSelectionMode value)
        {
            ((DataGridView)grid).SelectionMode = value;
        }

        /// <summary>
        /// CellBeginEdit carries a cancellable event argument, so a handler can set Cancel to stop
        /// the edit before it starts.
        /// </summary>
        internal static void AddGridCellBeginEdit(object grid, object handler)
        {
            ((DataGridView)grid).CellBeginEdit += (DataGridViewCellCancelEventHandler)handler;
        }

        internal static void AddGridCellClick(object grid, object handler)
        {
            ((DataGridView)grid).CellClick += (DataGridViewCellEventHandler)handler;
        }

        internal static void AddGridCellEndEdit(object grid, object handler)
        {
            ((DataGridView)grid).CellEndEdit += (DataGridViewCellEventHandler)handler;
        }

        internal static void AddGridCellMouseClick(object grid, object handler)
        {
            ((DataGridView)grid).CellMouseClick += (DataGridViewCellMouseEventHandler)handler;
        }

        internal static void SetColumnHeaderText(object column, object value)
        {
            ((DataGridViewColumn)column).HeaderText = (string)value;
        }

        internal static void SetColumnName(object column, object value)
        {
            ((DataGridViewColumn)column).Name = (string)value;
        }

        /// <summary>
        /// DataGridViewBand is the shared base of rows and columns, so this works on either; a
        /// read-only band blocks editing even when the grid itself allows it.
        /// </summary>
        internal static void SetBandReadOnly(object band, bool value)
        {
            ((DataGridViewBand)band).ReadOnly = value;
        }

        internal static void SetBandVisible(object band, bool value)
        {
            ((DataGridViewBand)band).Visible = value;
        }

        /// <summary>
        /// Sets the column width in pixels; values below the column's MinimumWidth are rejected by
        /// the grid.
        /// </summary>
        internal static void SetColumnWidth(object column, int value)
        {
            ((DataGridViewColumn)column).Width = value;
        }

        internal static void SetCellStyleAlignment(object cellStyle, DataGridViewContentAlignment value)
        {
            ((DataGridViewCellStyle)cellStyle).Alignment = value;
        }

        /// <summary>
        /// The format string is applied when cell values are shown; for example, "N2" shows 1234.5
        /// as 1,234.50 under an English culture.
        /// </summary>
        internal static void SetCellStyleFormat(object cellStyle, object value)
        {
            ((DataGridViewCellStyle)cellStyle).Format = (string)value;
        }

        /// <summary>
        /// Assigns the default style to a whole row or column band. Cell styles set directly on a
        /// cell still take priority over it.
        /// </summary>
        internal static void SetBandDefaultCellStyle(object band, object value)
        {
            ((DataGridViewBand)band).DefaultCellStyle = (DataGridViewCellStyle)value;
        }

        /// <summary>
        /// Casts to TextBoxBase, so this works for any standard text box that derives from it.
        /// </summary>
        internal static void SetTextBoxMultiline(object textBox, bool value)
        {
            ((TextBoxBase)textBox).Multiline = value;
        }

        internal static void SetGridReadOnly(object grid, bool value)
        {
            ((DataGridView)grid).ReadOnly = value;
        }

        /// <summary>
        /// CellContentClick fires only when the content of a cell is clicked, such as a link or
        /// button, not when the empty part of the cell is clicked.
        /// </summary>
        internal static void AddGridCellContentClick(object grid, object handler)
        {
            ((DataGridView)grid).CellContentClick += (DataGridViewCellEventHandler)handler;
        }

        /// <summary>
        /// The cast needs a DataGridViewLinkColumn; any other column type throws
        /// InvalidCastException.
        /// </summary>
        internal static void SetLinkColumnColor(object column, Color value)
        {
            ((DataGridViewLinkColumn)column).LinkColor = value;
        }
    }
}
