/*
 * Static helpers that each set one property, attach one event handler, or return a collection of a
 * WinForms control, DataGridView style, tool strip item or the ZenrarenButtonEx passed to them.
 * They keep no state of their own, so each call changes only the object passed in. Together they
 * cover the usual setup sequence: configure controls and styles, add handlers and child items,
 * then end initialization and resume layout. A delegate type for handlers that receive a list of
 * ModelRemindLog entries closes the class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JaldaLio.CysaLix;
using JaldaLio.CysaLix.Model;


namespace JaldaLio.SystemManager
{
    public partial class SystemRemind : KeyShortcutForm
    {
        /// <summary>
        /// With false, the link is left out of the keyboard Tab order but can still be clicked with
        /// the mouse.
        /// </summary>
        internal static void SetLinkLabelTabStop(LinkLabel linkLabel, bool tabStop)
        {
            linkLabel.TabStop = tabStop;
        }

        /// <summary>
        /// Subscribes with +=, so passing the same handler twice makes it run twice per click; no
        /// helper here unsubscribes.
        /// </summary>
        internal static void AddLinkClickedHandler(LinkLabel linkLabel, LinkLabelLinkClickedEventHandler handler)
        {
            linkLabel.LinkClicked += handler;
        }

        internal static void AddCellMouseClickHandler(DataGridView grid, DataGridViewCellMouseEventHandler handler)
        {
            grid.CellMouseClick += handler;
        }

        /// <summary>
        /// The style is changed in place, so every band that already shares this instance shows the
        /// new alignment.
        /// </summary>
        internal static void SetCellStyleAlignment(DataGridViewCellStyle style, DataGridViewContentAlignment alignment)
        {
            style.Alignment = alignment;
        }

        /// <summary>
        /// The format string applies when a cell value is displayed; for example, "N2" shows
        /// 3.14159 as 3.14.
        /// </summary>
        internal static void SetCellStyleFormat(DataGridViewCellStyle style, string format)
        {
            style.Format = format;
        }

        /// <summary>
        /// Both rows and columns derive from DataGridViewBand, so this serves either.
        /// </summary>
        internal static void SetBandDefaultCellStyle(DataGridViewBand band, DataGridViewCellStyle style)
        {
            band.DefaultCellStyle = style;
        }

        /// <summary>
        /// Binds the column to the data source member with this name.
        /// </summary>
        internal static void SetColumnDataPropertyName(DataGridViewColumn column, string dataPropertyName)
        {
            column.DataPropertyName = dataPropertyName;
        }

        internal static void SetAutoSizeColumnsMode(DataGridView grid, DataGridViewAutoSizeColumnsMode mode)
        {
            grid.AutoSizeColumnsMode = mode;
        }

        internal static void SetAccessibleRole(Control control, AccessibleRole role)
        {
            control.AccessibleRole = role;
        }

        /// <summary>
        /// Returns the button's own appearance object, so the two setters below change that button
        /// directly.
        /// </summary>
        internal static FlatButtonAppearance GetFlatAppearance(ButtonBase button)
        {
            return button.FlatAppearance;
        }

        /// <summary>
        /// WinForms uses these colors only when the button's FlatStyle is Flat.
        /// </summary>
        internal static void SetMouseDownBackColor(FlatButtonAppearance appearance, Color color)
        {
            appearance.MouseDownBackColor = color;
        }

        internal static void SetMouseOverBackColor(FlatButtonAppearance appearance, Color color)
        {
            appearance.MouseOverBackColor = color;
        }

        internal static void SetForeColor(Control control, Color color)
        {
            control.ForeColor = color;
        }

        internal static void SetImageTextSpace(ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx button, int space)
        {
            button.ImageTextSpace = space;
        }

        internal static void AddClickHandler(Control control, EventHandler handler)
        {
            control.Click += handler;
        }

        internal static void SetButtonDialogResult(Button button, DialogResult result)
        {
            button.DialogResult = result;
        }

        internal static ToolStripItemCollection GetToolStripItems(ToolStrip toolStrip)
        {
            return toolStrip.Items;
        }

        internal static void AddToolStripItems(ToolStripItemCollection items, ToolStripItem[] newItems)
        {
            items.AddRange(newItems);
        }

        internal static void SetToolStripItemName(ToolStripItem item, string name)
        {
            item.Name = name;
        }

        internal static void SetToolStripItemSize(ToolStripItem item, Size size)
        {
            item.Size = size;
        }

        internal static void SetToolStripItemText(ToolStripItem item, string text)
        {
            item.Text = text;
        }

        internal static void AddToolStripItemClickHandler(ToolStripItem item, EventHandler handler)
        {
            item.Click += handler;
        }

        /// <summary>
        /// Works together with AutoScaleMode: with Dpi mode and dimensions 96x96, a 144 DPI display
        /// scales the control by 144/96 = 1.5.
        /// </summary>
        internal static void SetAutoScaleDimensions(ContainerControl control, SizeF dimensions)
        {
            control.AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(ContainerControl control, AutoScaleMode mode)
        {
            control.AutoScaleMode = mode;
        }

        internal static void SetClientSize(Form form, Size size)
        {
            form.ClientSize = size;
        }

        internal static Control.ControlCollection GetControls(Control control)
        {
            return control.Controls;
        }

        internal static void SetControlName(Control control, string name)
        {
            control.Name = name;
        }

        internal static void AddFormLoadHandler(Form form, EventHandler handler)
        {
            form.Load += handler;
        }

        /// <summary>
        /// With true, pending layout runs at once; with false, it waits until PerformLayout or the
        /// next layout event.
        /// </summary>
        internal static void ResumeControlLayout(Control control, bool performLayout)
        {
            control.ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(Control control)
        {
            control.PerformLayout();
        }

        /// <summary>
        /// Ends the batch initialization that BeginInit started, so the component applies the
        /// settings made during it.
        /// </summary>
        internal static void EndInitialization(ISupportInitialize component)
        {
            component.EndInit();
        }

        /// <summary>
        /// Has the same body as ResumeControlLayout.
        /// </summary>
        internal static void ResumeFormLayout(Control control, bool performLayout)
        {
            control.ResumeLayout(performLayout);
        }

        /// <summary>
        /// Handlers receive the list of remind log entries.
        /// </summary>
        public delegate void RemindTodayHandler(List<ModelRemindLog> remList);
    }
}
