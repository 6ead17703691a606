/*
 * Wraps WinForms, DotNetBar and custom-control members in internal static methods of the form
 * class. Each method takes its targets as object and casts them to the concrete type before it
 * reads a property, sets one, adds an event handler or calls a method. A target of the wrong type
 * fails only at run time, with InvalidCastException inside the wrapper, and a null target fails
 * with NullReferenceException. The methods hold no state, but the wrapped API sets the call order:
 * suspend layout and begin initialization before configuring, then resume, end initialization and
 * perform layout. Getters such as GetPanelStyle, GetGridColumns and GetGridRowTemplate return
 * objects that the matching setters cast back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TZXControlLibrary.TextBoxEx;
using TZXControlLibrary.DataGridViewEx;
using DevComponents.DotNetBar;
using TZXControlLibrary.ButtonEx;
using BelleRa;

namespace JaldaLio.FormsProduct
{
    public partial class ProductComboPrint : KeyShortcutForm
    {
        #region 方法

        /// <summary>
        /// The handler must be a SearchGoodsSelectedHandler delegate, or the cast throws
        /// InvalidCastException before anything is subscribed.
        /// </summary>
        internal static void AddSearchGoodsSelected(object searchGoods, object handler)
        {
            ((SearchGoods)searchGoods).SearchGoodsSelected += (SearchGoodsSelectedHandler)handler;
        }

        /// <summary>
        /// Returns a value from 0 up to but not including maxValue, so 3 gives 0, 1 or 2. A
        /// maxValue of 0 returns 0, and a negative one throws ArgumentOutOfRangeException. The
        /// caller owns the Random instance, so repeated calls continue that instance's sequence.
        /// </summary>
        internal static int RandomNext(object random, int maxValue)
        {
            return ((Random)random).Next(maxValue);
        }

        internal static bool GetCheckBoxChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        internal static void AddClassFormClosed(object classifySet, object handler)
        {
            ((ProductClassifySet)classifySet).ClassFormClosed += (ClassFormClosedHandler)handler;
        }

        /// <summary>
        /// The bool comes from an overload declared on KeyShortcutForm, because Form.ShowDialog
        /// returns a DialogResult that cannot convert to bool.
        /// </summary>
        internal static bool ShowShortcutDialog(object form, object owner)
        {
            return ((KeyShortcutForm)form).ShowDialog((IWin32Window)owner);
        }

        internal static bool GetControlVisible(object control)
        {
            return ((Control)control).Visible;
        }

        /// <summary>
        /// Reading Handle creates the native window if it does not exist yet, so calling this
        /// before the form is shown forces early handle creation.
        /// </summary>
        internal static IntPtr GetControlHandle(object control)
        {
            return ((Control)control).Handle;
        }

        /// <summary>
        /// Does the same as SuspendPanelLayout. Suspensions nest, and each one needs a later
        /// ResumeControlLayout or ResumeFormLayout, or layout of the children stays deferred.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Needs a component that implements ISupportInitialize, such as a DataGridView, and must
        /// be paired with EndInitialize on the same component.
        /// </summary>
        internal static void BeginInitialize(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        internal static void SuspendPanelLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        /// <summary>
        /// These three PanelEx setters throw InvalidCastException for a plain Panel, because they
        /// cast to the DotNetBar type.
        /// </summary>
        internal static void SetPanelCanvasColor(object panel, Color color)
        {
            ((PanelEx)panel).CanvasColor = color;
        }

        internal static void SetPanelColorSchemeStyle(object panel, eDotNetBarStyle style)
        {
            ((PanelEx)panel).ColorSchemeStyle = style;
        }

        /// <summary>
        /// The order of Add calls sets the z-order in the collection, and that order decides how
        /// docked siblings divide the space.
        /// </summary>
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetPanelDisabledBackColor(object panel, Color color)
        {
            ((PanelEx)panel).DisabledBackColor = color;
        }

        /// <summary>
        /// Setting Dock clears Anchor, and setting Anchor clears Dock, so for a given control
        /// whichever of this and SetControlAnchor runs last wins.
        /// </summary>
        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        /// <summary>
        /// Returns the panel's ItemStyle as object. Pass it to the style wrappers below, which cast
        /// it back to ItemStyle.
        /// </summary>
        internal static object GetPanelStyle(object panel)
        {
            return ((PanelEx)panel).Style;
        }

        internal static void SetStyleAlignment(object style, StringAlignment alignment)
        {
            ((ItemStyle)style).Alignment = alignment;
        }

        /// <summary>
        /// Returns a color object meant for SetColorExColor or SetColorExSchemePart, which cast it
        /// to ColorEx. BackColor2 below is read the same way.
        /// </summary>
        internal static object GetStyleBackColor1(object style)
        {
            return ((ItemStyle)style).BackColor1;
        }

        /// <summary>
        /// Builds an opaque color with alpha 255. Each argument must be from 0 to 255, or
        /// Color.FromArgb throws ArgumentException, so (255, 128, 0) works while (256, 0, 0) fails.
        /// </summary>
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetColorExColor(object colorEx, Color color)
        {
            ((ColorEx)colorEx).Color = color;
        }

        internal static object GetStyleBackColor2(object style)
        {
            return ((ItemStyle)style).BackColor2;
        }

        internal static void SetStyleBorder(object style, eBorderType border)
        {
            ((ItemStyle)style).Border = border;
        }

        internal static object GetStyleBorderColor(object style)
        {
            return ((ItemStyle)style).BorderColor;
        }

        /// <summary>
        /// Binds the color to a part of the DotNetBar color scheme, as an alternative to the fixed
        /// value that SetColorExColor assigns.
        /// </summary>
        internal static void SetColorExSchemePart(object colorEx, eColorSchemePart part)
        {
            ((ColorEx)colorEx).ColorSchemePart = part;
        }

        internal static object GetStyleForeColor(object style)
        {
            return ((ItemStyle)style).ForeColor;
        }

        internal static void SetStyleGradientAngle(object style, int angle)
        {
            ((ItemStyle)style).GradientAngle = angle;
        }

        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static void SetControlMargin(object control, Padding margin)
        {
            ((Control)control).Margin = margin;
        }

        /// <summary>
        /// When this is true, the grid shows an extra blank new row at the bottom, and that row
        /// counts in Rows.
        /// </summary>
        internal static void SetGridAllowUserToAddRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToAddRows = value;
        }

        internal static void SetGridAllowUserToDeleteRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToDeleteRows = value;
        }

        internal static void SetGridAllowUserToResizeRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToResizeRows = value;
        }

        internal static void SetControlAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        internal static void SetGridBackgroundColor(object grid, Color color)
        {
            ((DataGridView)grid).BackgroundColor = color;
        }

        internal static void SetGridBorderStyle(object grid, BorderStyle borderStyle)
        {
            ((DataGridView)grid).BorderStyle = borderStyle;
        }

        internal static void SetGridColumnHeadersHeightSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode mode)
        {
            ((DataGridView)grid).ColumnHeadersHeightSizeMode = mode;
        }

        /// <summary>
        /// Returns the DataGridViewColumnCollection as object for AddColumnRange.
        /// </summary>
        internal static object GetGridColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        /// <summary>
        /// Needs a DataGridViewColumn[]. An array of a derived column type also passes the cast,
        /// because arrays of reference types are covariant.
        /// </summary>
        internal static void AddColumnRange(object columns, object columnArray)
        {
            ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])columnArray);
        }

        internal static void SetGridMultiSelect(object grid, bool value)
        {
            ((DataGridView)grid).MultiSelect = value;
        }

        internal static void SetGridRowHeadersVisible(object grid, bool value)
        {
            ((DataGridView)grid).RowHeadersVisible = value;
        }

        internal static void SetGridRowHeadersWidth(object grid, int width)
        {
            ((DataGridView)grid).RowHeadersWidth = width;
        }

        /// <summary>
        /// Returns the row template as object for SetRowHeight. Rows the grid creates afterwards
        /// take their settings from the template, so its height becomes the default height of new
        /// rows.
        /// </summary>
        internal static object GetGridRowTemplate(object grid)
        {
            return ((DataGridView)grid).RowTemplate;
        }

        internal static void SetRowHeight(object row, int height)
        {
            ((DataGridViewRow)row).Height = height;
        }

        internal static void SetGridSelectionMode(object grid, DataGridViewSelectionMode mode)
        {
            ((DataGridView)grid).SelectionMode = mode;
        }

        internal static void SetColumnDataPropertyName(object column, object propertyName)
        {
            ((DataGridViewColumn)column).DataPropertyName = (string)propertyName;
        }

        internal static void SetColumnHeaderText(object column, object headerText)
        {
            ((DataGridViewColumn)column).HeaderText = (string)headerText;
        }

        internal static void SetColumnName(object column, object name)
        {
            ((DataGridViewColumn)column).Name = (string)name;
        }

        /// <summary>
        /// DataGridViewBand is the shared base of rows and columns, so this setter and the two
        /// below accept either one.
        /// </summary>
        internal static void SetBandReadOnly(object band, bool value)
        {
            ((DataGridViewBand)band).ReadOnly = value;
        }

        internal static void SetBandResizable(object band, DataGridViewTriState value)
        {
            ((DataGridViewBand)band).Resizable = value;
        }

        internal static void SetBandVisible(object band, bool value)
        {
            ((DataGridViewBand)band).Visible = value;
        }

        internal static void SetColumnWidth(object column, int width)
        {
            ((DataGridViewColumn)column).Width = width;
        }

        /// <summary>
        /// FillWeight affects widths only for columns in Fill auto-size mode, where space is split
        /// by relative weight: weights 100 and 50 give the first column twice the width of the
        /// second.
        /// </summary>
        internal static void SetColumnFillWeight(object column, float fillWeight)
        {
            ((DataGridViewColumn)column).FillWeight = fillWeight;
        }

        internal static void SetGroupBoxTabStop(object groupBox, bool value)
        {
            ((GroupBox)groupBox).TabStop = value;
        }

        internal static void SetControlAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        /// <summary>
        /// Casts to ButtonBase, so a Button, CheckBox or RadioButton all pass.
        /// </summary>
        internal static void SetButtonUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void SetRadioButtonTabStop(object radioButton, bool value)
        {
            ((RadioButton)radioButton).TabStop = value;
        }

        internal static void SetControlAccessibleRole(object control, AccessibleRole role)
        {
            ((Control)control).AccessibleRole = role;
        }

        /// <summary>
        /// Returns FlatAppearance as object for the two mouse color setters below. Those colors
        /// take effect only while the button's FlatStyle is Flat.
        /// </summary>
        internal static object GetButtonFlatAppearance(object button)
        {
            return ((ButtonBase)button).FlatAppearance;
        }

        internal static void SetMouseDownBackColor(object appearance, Color color)
        {
            ((FlatButtonAppearance)appearance).MouseDownBackColor = color;
        }

        internal static void SetMouseOverBackColor(object appearance, Color color)
        {
            ((FlatButtonAppearance)appearance).MouseOverBackColor = color;
        }

        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static void SetButtonImageTextSpace(object button, int space)
        {
            ((TzxButtonEx)button).ImageTextSpace = space;
        }

        /// <summary>
        /// Each call adds another subscription, so registering the same handler twice runs it twice
        /// per click. The handler must be an EventHandler delegate.
        /// </summary>
        internal static void AddControlClick(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static Color GetDimGrayColor()
        {
            return Color.DimGray;
        }

        internal static void SetTextBoxBorderColor(object textBox, Color color)
        {
            ((TzxTextBoxEx)textBox).BorderColor = color;
        }

        internal static void SetTextBoxHasBorder(object textBox, bool value)
        {
            ((TzxTextBoxEx)textBox).HasBorder = value;
        }

        internal static void SetTextBoxItemHeight(object textBox, int height)
        {
            ((TzxTextBoxEx)textBox).ItemHeight = height;
        }

        /// <summary>
        /// Casts to TextBoxBase rather than TzxTextBoxEx, so it accepts any TextBox or RichTextBox.
        /// A value of 0 lifts the per-control limit.
        /// </summary>
        internal static void SetTextBoxMaxLength(object textBox, int maxLength)
        {
            ((TextBoxBase)textBox).MaxLength = maxLength;
        }

        internal static void SetTextBoxNullText(object textBox, object text)
        {
            ((TzxTextBoxEx)textBox).NullText = (string)text;
        }

        internal static void SetTextBoxNullTextFont(object textBox, object font)
        {
            ((TzxTextBoxEx)textBox).NullTextFont = (Font)font;
        }

        internal static void SetTextBoxNullTextForeColor(object textBox, Color color)
        {
            ((TzxTextBoxEx)textBox).NullTextForeColor = color;
        }

        /// <summary>
        /// CheckedChanged fires for user clicks and also for assignments to Checked in code, so
        /// setting Checked after subscribing runs the handler.
        /// </summary>
        internal static void AddCheckedChanged(object checkBox, object handler)
        {
            ((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static void SetLinkLabelTabStop(object linkLabel, bool value)
        {
            ((LinkLabel)linkLabel).TabStop = value;
        }

        /// <summary>
        /// The handler must be a LinkLabelLinkClickedEventHandler; a plain EventHandler fails the
        /// cast.
        /// </summary>
        internal static void AddLinkClicked(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        /// <summary>
        /// DropDownList limits the combo box to its items, while DropDown and Simple also allow
        /// typed text.
        /// </summary>
        internal static void SetComboBoxDropDownStyle(object comboBox, ComboBoxStyle style)
        {
            ((ComboBox)comboBox).DropDownStyle = style;
        }

        /// <summary>
        /// Casts to ListControl, so both ComboBox and ListBox pass.
        /// </summary>
        internal static void SetListFormattingEnabled(object listControl, bool value)
        {
            ((ListControl)listControl).FormattingEnabled = value;
        }

        /// <summary>
        /// On a modally shown form, clicking a button whose DialogResult is not None sets the
        /// form's DialogResult and closes the form, with no Click handler needed.
        /// </summary>
        internal static void SetButtonDialogResult(object button, DialogResult result)
        {
            ((Button)button).DialogResult = result;
        }

        /// <summary>
        /// Records the size the layout was designed at. At run time the form scales by the ratio of
        /// the current size to this one: for example, (6F, 12F) at design time and (7F, 14F) now
        /// gives a factor of about 1.17.
        /// </summary>
        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        /// <summary>
        /// ClientSize excludes the title bar and borders, so the form's outer Size ends up larger
        /// than this value.
        /// </summary>
        internal static void SetFormClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        /// <summary>
        /// Returns the ControlCollection as object for AddControl.
        /// </summary>
        internal static object GetControlControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Does the same as SetControlName; the cast is to Control, not Form.
        /// </summary>
        internal static void SetFormName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// Load fires once, before the form is first shown, but Activated fires each time the form
        /// becomes the active window, so this handler can run many times.
        /// </summary>
        internal static void AddFormActivated(object form, object handler)
        {
            ((Form)form).Activated += (EventHandler)handler;
        }

        internal static void AddFormLoad(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// Does the same as ResumeFormLayout. Passing true applies pending layout now, while false
        /// leaves it to a later PerformControlLayout.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Must follow a BeginInitialize call on the same component.
        /// </summary>
        internal static void EndInitialize(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Forces a layout pass, which takes effect once no suspension remains on the control.
        /// </summary>
        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        #endregion
    }
}
