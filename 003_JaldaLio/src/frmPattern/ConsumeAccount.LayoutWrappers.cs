/*
 * Static helpers that each forward one property assignment, event subscription or layout call to a
 * WinForms grid, column, button or form. They keep no state and add no checks, so each one behaves
 * exactly like the member it wraps, including its exceptions, and a null target throws
 * NullReferenceException. Call order still follows WinForms rules: set the row template before
 * rows exist, and resume layout and end initialization only after the controls are configured.
 */
using Common.ImageHandle;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors.DateTimeAdv;
using FourSplite.Printer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using GARVILIXFourSplite.Printer;
using ZENRARENBasicSettings;
using ZENRARENCommonFunction;
using ZENRARENCommonFunction.GB2312;
using JaldaLio;
using JaldaLio.CardExecution;
using JaldaLio.FormsMember;
using JaldaLio.MemCardOpera;
using JaldaLio.RechargeCarding;
using JaldaLio.RevampOpera;
using JaldaLio.TopUpOpera;
using JaldaLio.WriteListUI;
using ZENRARENControlLibrary;
using BelleRa;
using Common;

namespace JaldaLio.frmPattern
{
    /// <summary>
    /// 消费账单
    /// </summary>
    public partial class ConsumeAccount : KeyShortcutForm
    {
        internal static void SetColumnHeadersHeightSizeMode(System.Windows.Forms.DataGridView grid, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode mode)
        {
            grid.ColumnHeadersHeightSizeMode = mode;
        }
        internal static System.Windows.Forms.DataGridViewColumnCollection GetColumns(System.Windows.Forms.DataGridView grid)
        {
            return grid.Columns;
        }
        internal static void AddColumns(System.Windows.Forms.DataGridViewColumnCollection columns, System.Windows.Forms.DataGridViewColumn[] items)
        {
            // AddRange appends the columns in array order. It throws if any column already belongs
            // to a grid, so one column instance cannot be shared between grids.
            columns.AddRange(items);
        }
        internal static void SetMultiSelect(System.Windows.Forms.DataGridView grid, bool value)
        {
            grid.MultiSelect = value;
        }
        internal static void SetGridReadOnly(System.Windows.Forms.DataGridView grid, bool value)
        {
            grid.ReadOnly = value;
        }
        internal static void SetRowHeadersVisible(System.Windows.Forms.DataGridView grid, bool value)
        {
            grid.RowHeadersVisible = value;
        }
        internal static System.Windows.Forms.DataGridViewRow GetRowTemplate(System.Windows.Forms.DataGridView grid)
        {
            // The returned template row is the model for rows created afterwards, so changes made
            // through it do not reach rows already in the grid.
            return grid.RowTemplate;
        }
        internal static void SetRowHeight(System.Windows.Forms.DataGridViewRow row, int height)
        {
            // When used on the row template, the height applies only to rows added after this
            // call.
            row.Height = height;
        }
        internal static void SetSelectionMode(System.Windows.Forms.DataGridView grid, System.Windows.Forms.DataGridViewSelectionMode mode)
        {
            // WinForms rejects FullColumnSelect or ColumnHeaderSelect while any column uses
            // automatic sorting, so columns added beforehand must not sort automatically.
            grid.SelectionMode = mode;
        }
        internal static void AddCellClick(System.Windows.Forms.DataGridView grid, System.Windows.Forms.DataGridViewCellEventHandler handler)
        {
            // Each call adds another subscription, so calling it twice with the same handler runs
            // that handler twice per click.
            grid.CellClick += handler;
        }
        internal static void SetHeaderText(System.Windows.Forms.DataGridViewColumn column, string text)
        {
            column.HeaderText = text;
        }
        internal static void SetColumnName(System.Windows.Forms.DataGridViewColumn column, string name)
        {
            column.Name = name;
        }
        internal static void SetBandReadOnly(System.Windows.Forms.DataGridViewBand band, bool value)
        {
            // The wrapper takes a DataGridViewBand, so it accepts a column or a row. If the whole
            // grid is read-only, setting a band to false does not make its cells editable.
            band.ReadOnly = value;
        }
        internal static void SetBandVisible(System.Windows.Forms.DataGridViewBand band, bool value)
        {
            // A hidden band keeps its cell values, and code can still read them by column name.
            band.Visible = value;
        }
        internal static void SetAutoSizeMode(System.Windows.Forms.DataGridViewColumn column, System.Windows.Forms.DataGridViewAutoSizeColumnMode mode)
        {
            column.AutoSizeMode = mode;
        }
        internal static void SetAccessibleRole(System.Windows.Forms.Control control, System.Windows.Forms.AccessibleRole role)
        {
            control.AccessibleRole = role;
        }
        internal static System.Windows.Forms.FlatButtonAppearance GetFlatAppearance(System.Windows.Forms.ButtonBase button)
        {
            return button.FlatAppearance;
        }
        internal static void SetMouseDownBackColor(System.Windows.Forms.FlatButtonAppearance appearance, System.Drawing.Color color)
        {
            // Flat appearance colors only show when the button's FlatStyle is Flat.
            appearance.MouseDownBackColor = color;
        }
        internal static void SetMouseOverBackColor(System.Windows.Forms.FlatButtonAppearance appearance, System.Drawing.Color color)
        {
            appearance.MouseOverBackColor = color;
        }
        internal static void SetImageTextSpace(ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx button, int space)
        {
            button.ImageTextSpace = space;
        }
        internal static void AddClick(System.Windows.Forms.Control control, System.EventHandler handler)
        {
            control.Click += handler;
        }
        internal static void SetDialogResult(System.Windows.Forms.Button button, System.Windows.Forms.DialogResult result)
        {
            // When the form is shown modally, a non-None value makes a click on this button set
            // the form's DialogResult and close it.
            button.DialogResult = result;
        }
        internal static void SetAutoScaleDimensions(System.Windows.Forms.ContainerControl container, System.Drawing.SizeF dimensions)
        {
            // These dimensions are the basis that AutoScaleMode compares against the current font
            // or DPI when scaling child controls.
            container.AutoScaleDimensions = dimensions;
        }
        internal static void SetAutoScaleMode(System.Windows.Forms.ContainerControl container, System.Windows.Forms.AutoScaleMode mode)
        {
            container.AutoScaleMode = mode;
        }
        internal static void SetClientSize(System.Windows.Forms.Form form, System.Drawing.Size size)
        {
            form.ClientSize = size;
        }
        internal static System.Windows.Forms.Control.ControlCollection GetControls(System.Windows.Forms.Control control)
        {
            return control.Controls;
        }
        internal static void SetControlName(System.Windows.Forms.Control control, string name)
        {
            control.Name = name;
        }
        internal static void AddActivated(System.Windows.Forms.Form form, System.EventHandler handler)
        {
            form.Activated += handler;
        }
        internal static void AddLoad(System.Windows.Forms.Form form, System.EventHandler handler)
        {
            form.Load += handler;
        }
        internal static void ResumeControlLayout(System.Windows.Forms.Control control, bool performLayout)
        {
            // This pairs with an earlier SuspendLayout. Passing true runs the layout that was held
            // back at once.
            control.ResumeLayout(performLayout);
        }
        internal static void PerformControlLayout(System.Windows.Forms.Control control)
        {
            control.PerformLayout();
        }
        internal static void EndInitialize(System.ComponentModel.ISupportInitialize component)
        {
            // Ends a batch started by BeginInit on the same component, and the component applies
            // its deferred settings at this point.
            component.EndInit();
        }
        internal static void ResumeFormLayout(System.Windows.Forms.Control control, bool performLayout)
        {
            // Calls the same ResumeLayout as ResumeControlLayout. It is used for the form itself
            // once the child controls have resumed.
            control.ResumeLayout(performLayout);
        }
    }
}
