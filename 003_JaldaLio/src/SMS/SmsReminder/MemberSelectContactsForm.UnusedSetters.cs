/*
 * Static one-line wrappers around control setup for this form: each one either assigns one
 * property, returns one property or resource, adds a range to a collection, or attaches one event
 * handler. They cover the DataGridView and its cell styles, the AdvTree and its node styles, the
 * TZX and flat buttons, the TextBoxX and ComboBoxEx, and form-level sizing, icon and layout.
 * Because they are internal and static, any code in the assembly can call them with the target
 * object passed in, without a form instance. They keep no state of their own. Call order matters
 * only where the underlying WinForms calls need it, such as layout resumption and EndInit.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using NickLee.Common;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using JaldaLio.Properties;
using TZXControlLibrary.ButtonEx;

namespace JaldaLio.SMS.SmsReminder
{
    public partial class MemberSelectContactsForm : Form
    {
        /// <summary>
        /// Container field shared with the other partial parts of the form; nothing here creates or
        /// disposes it.
        /// </summary>
        IContainer components;
        /// <summary>
        /// Public so that code outside the form can assign or read the data set directly; it stays
        /// null until something assigns it.
        /// </summary>
        public DataSet ds;
        /// <summary>
        /// Public flag that defaults to false until set from outside or elsewhere in the form.
        /// </summary>
        public bool is_sms_fee;
        /// <summary>
        /// Untyped list, so items must be cast when read; it stays null until it is assigned.
        /// </summary>
        ArrayList rows_array;
        /// <summary>
        /// Second public data set, kept separate from ds; it is null until assigned.
        /// </summary>
        public DataSet selected_data_ds;

        /// <summary>
        /// Controls whether the header row height is user-resizable, fixed, or sized to fit the
        /// header text.
        /// </summary>
        internal static void SetColumnHeadersHeightSizeMode(DataGridView grid, DataGridViewColumnHeadersHeightSizeMode mode)
        {
            grid.ColumnHeadersHeightSizeMode = mode;
        }

        internal static DataGridViewColumnCollection GetColumns(DataGridView grid)
        {
            return grid.Columns;
        }

        /// <summary>
        /// Columns are added in array order, which becomes their initial display order; AddRange
        /// throws on a null array.
        /// </summary>
        internal static void AddColumns(DataGridViewColumnCollection columns, DataGridViewColumn[] range)
        {
            columns.AddRange(range);
        }

        internal static void SetCellAlignment(DataGridViewCellStyle style, DataGridViewContentAlignment alignment)
        {
            style.Alignment = alignment;
        }

        internal static void SetCellBackColor(DataGridViewCellStyle style, Color color)
        {
            style.BackColor = color;
        }

        internal static void SetCellFont(DataGridViewCellStyle style, Font font)
        {
            style.Font = font;
        }

        /// <summary>
        /// SystemColors values follow the current Windows colour scheme and are read at call time.
        /// </summary>
        internal static Color GetControlTextColor()
        {
            return SystemColors.ControlText;
        }

        internal static void SetCellForeColor(DataGridViewCellStyle style, Color color)
        {
            style.ForeColor = color;
        }

        internal static Color GetHighlightColor()
        {
            return SystemColors.Highlight;
        }

        internal static void SetCellSelectionBackColor(DataGridViewCellStyle style, Color color)
        {
            style.SelectionBackColor = color;
        }

        internal static void SetCellSelectionForeColor(DataGridViewCellStyle style, Color color)
        {
            style.SelectionForeColor = color;
        }

        /// <summary>
        /// DataGridViewTriState.True wraps long cell text onto several lines, False keeps it on one
        /// line, and NotSet inherits the setting from the parent style.
        /// </summary>
        internal static void SetCellWrapMode(DataGridViewCellStyle style, DataGridViewTriState mode)
        {
            style.WrapMode = mode;
        }

        /// <summary>
        /// Cell styles set on a column or row take precedence over this grid-wide default.
        /// </summary>
        internal static void SetDefaultCellStyle(DataGridView grid, DataGridViewCellStyle style)
        {
            grid.DefaultCellStyle = style;
        }

        internal static void SetGridColor(DataGridView grid, Color color)
        {
            grid.GridColor = color;
        }

        /// <summary>
        /// True makes every cell read-only, regardless of any per-column setting.
        /// </summary>
        internal static void SetGridReadOnly(DataGridView grid, bool readOnly)
        {
            grid.ReadOnly = readOnly;
        }

        internal static void SetRowHeadersVisible(DataGridView grid, bool visible)
        {
            grid.RowHeadersVisible = visible;
        }

        /// <summary>
        /// The row template is the pattern used for rows added after it is changed, so its height
        /// must be set before rows are added.
        /// </summary>
        internal static DataGridViewRow GetRowTemplate(DataGridView grid)
        {
            return grid.RowTemplate;
        }

        internal static void SetRowHeight(DataGridViewRow row, int height)
        {
            row.Height = height;
        }

        /// <summary>
        /// The selection mode decides whether a click selects a single cell or a whole row or
        /// column.
        /// </summary>
        internal static void SetGridSelectionMode(DataGridView grid, DataGridViewSelectionMode mode)
        {
            grid.SelectionMode = mode;
        }

        /// <summary>
        /// Subscribes with +=, so calling this twice with the same handler makes it run twice per
        /// click.
        /// </summary>
        internal static void AddCellContentClick(DataGridView grid, DataGridViewCellEventHandler handler)
        {
            grid.CellContentClick += handler;
        }

        internal static void SetAccessibleRole(Control control, AccessibleRole role)
        {
            control.AccessibleRole = role;
        }

        internal static void SetAllowDrop(Control control, bool allow)
        {
            control.AllowDrop = allow;
        }

        internal static ElementStyle GetTreeBackgroundStyle(AdvTree tree)
        {
            return tree.BackgroundStyle;
        }

        /// <summary>
        /// Assigns a named style class by string; an unknown class name only leaves the style
        /// unstyled.
        /// </summary>
        internal static void SetStyleClass(ElementStyle style, string styleClass)
        {
            style.Class = styleClass;
        }

        internal static void SetDragDropEnabled(AdvTree tree, bool enabled)
        {
            tree.DragDropEnabled = enabled;
        }

        internal static void SetDragDropNodeCopyEnabled(AdvTree tree, bool enabled)
        {
            tree.DragDropNodeCopyEnabled = enabled;
        }

        /// <summary>
        /// Returns the live root collection, so AddNodes on it changes the tree immediately.
        /// </summary>
        internal static NodeCollection GetTreeNodes(AdvTree tree)
        {
            return tree.Nodes;
        }

        internal static void AddNodes(NodeCollection nodes, Node[] range)
        {
            nodes.AddRange(range);
        }

        internal static void SetNodesConnector(AdvTree tree, NodeConnector connector)
        {
            tree.NodesConnector = connector;
        }

        internal static void SetNodeStyle(AdvTree tree, ElementStyle style)
        {
            tree.NodeStyle = style;
        }

        /// <summary>
        /// The separator is placed between node names when the tree builds a node's full path.
        /// </summary>
        internal static void SetPathSeparator(AdvTree tree, string separator)
        {
            tree.PathSeparator = separator;
        }

        internal static ElementStyleCollection GetTreeStyles(AdvTree tree)
        {
            return tree.Styles;
        }

        /// <summary>
        /// Returns the position at which the style was stored in the collection.
        /// </summary>
        internal static int AddStyle(ElementStyleCollection styles, ElementStyle style)
        {
            return styles.Add(style);
        }

        internal static void SetControlText(Control control, string text)
        {
            control.Text = text;
        }

        /// <summary>
        /// Like the other Add helpers, attaching the same handler twice makes it fire twice.
        /// </summary>
        internal static void AddNodeClick(AdvTree tree, TreeNodeMouseEventHandler handler)
        {
            tree.NodeClick += handler;
        }

        internal static void SetNodeExpanded(Node node, bool expanded)
        {
            node.Expanded = expanded;
        }

        internal static void SetNodeName(Node node, string name)
        {
            node.Name = name;
        }

        internal static void SetConnectorLineColor(NodeConnector connector, Color color)
        {
            connector.LineColor = color;
        }

        internal static void SetStyleName(ElementStyle style, string name)
        {
            style.Name = name;
        }

        internal static void SetStyleTextColor(ElementStyle style, Color color)
        {
            style.TextColor = color;
        }

        /// <summary>
        /// Color.Transparent has an alpha of 0, so whatever is behind the control shows through.
        /// </summary>
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static void SetButtonBaseColor(TzxButtonEx button, Color color)
        {
            button.BaseColor = color;
        }

        /// <summary>
        /// FlatAppearance colours only take effect when the button's FlatStyle is Flat.
        /// </summary>
        internal static FlatButtonAppearance GetFlatAppearance(ButtonBase button)
        {
            return button.FlatAppearance;
        }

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

        internal static void SetImageTextSpace(TzxButtonEx button, int space)
        {
            button.ImageTextSpace = space;
        }

        /// <summary>
        /// True draws the visual-style background and ignores a custom BackColor, so pass false for
        /// the custom colours to show.
        /// </summary>
        internal static void SetUseVisualStyleBackColor(ButtonBase button, bool use)
        {
            button.UseVisualStyleBackColor = use;
        }

        internal static void AddClick(Control control, EventHandler handler)
        {
            control.Click += handler;
        }

        internal static ElementStyle GetTextBoxBorder(TextBoxX textBox)
        {
            return textBox.Border;
        }

        internal static void SetDisabledBackColor(TextBoxX textBox, Color color)
        {
            textBox.DisabledBackColor = color;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        internal static void SetPreventEnterBeep(TextBoxX textBox, bool prevent)
        {
            textBox.PreventEnterBeep = prevent;
        }

        internal static void SetAutoSize(Control control, bool autoSize)
        {
            control.AutoSize = autoSize;
        }

        /// <summary>
        /// Owner-draw modes leave item painting to a DrawItem handler, and items stay blank without
        /// one.
        /// </summary>
        internal static void SetDrawMode(ComboBox comboBox, DrawMode mode)
        {
            comboBox.DrawMode = mode;
        }

        /// <summary>
        /// ComboBoxStyle.DropDownList limits the user to the listed items and blocks typing.
        /// </summary>
        internal static void SetDropDownStyle(ComboBox comboBox, ComboBoxStyle style)
        {
            comboBox.DropDownStyle = style;
        }

        internal static void SetFormattingEnabled(ListControl control, bool enabled)
        {
            control.FormattingEnabled = enabled;
        }

        internal static void SetItemHeight(ComboBox comboBox, int height)
        {
            comboBox.ItemHeight = height;
        }

        /// <summary>
        /// Returns the live item list of the ComboBoxEx, so AddComboItems on it fills the drop-down
        /// directly.
        /// </summary>
        internal static ComboBox.ObjectCollection GetComboItems(ComboBoxEx comboBox)
        {
            return comboBox.Items;
        }

        internal static void AddComboItems(ComboBox.ObjectCollection items, object[] range)
        {
            items.AddRange(range);
        }

        internal static void SetComboStyle(ComboBoxEx comboBox, eDotNetBarStyle style)
        {
            comboBox.Style = style;
        }

        internal static void AddSelectedIndexChanged(ComboBox comboBox, EventHandler handler)
        {
            comboBox.SelectedIndexChanged += handler;
        }

        internal static void SetComboItemText(ComboItem item, string text)
        {
            item.Text = text;
        }

        /// <summary>
        /// Returns the strongly typed resource as object, so callers must cast it to Image before
        /// passing it to SetButtonImage.
        /// </summary>
        internal static object GetBatchAddImage()
        {
            return Resources.批量新增;
        }

        internal static void SetButtonImage(ButtonBase button, Image image)
        {
            button.Image = image;
        }

        /// <summary>
        /// Clicking a button with a non-None DialogResult sets the form's DialogResult and closes a
        /// form shown with ShowDialog.
        /// </summary>
        internal static void SetDialogResult(Button button, DialogResult result)
        {
            button.DialogResult = result;
        }

        internal static object GetExitImage()
        {
            return Resources.退出;
        }

        internal static object GetAddImage()
        {
            return Resources.新增;
        }

        internal static void SetColumnHeaderText(DataGridViewColumn column, string text)
        {
            column.HeaderText = text;
        }

        internal static void SetColumnName(DataGridViewColumn column, string name)
        {
            column.Name = name;
        }

        internal static void SetBandReadOnly(DataGridViewBand band, bool readOnly)
        {
            band.ReadOnly = readOnly;
        }

        /// <summary>
        /// NotSet inherits resizability from the grid, while True or False overrides it for this
        /// row or column.
        /// </summary>
        internal static void SetBandResizable(DataGridViewBand band, DataGridViewTriState resizable)
        {
            band.Resizable = resizable;
        }

        internal static void SetColumnWidth(DataGridViewColumn column, int width)
        {
            column.Width = width;
        }

        /// <summary>
        /// NotSortable stops a header click from sorting the grid by this column.
        /// </summary>
        internal static void SetColumnSortMode(DataGridViewColumn column, DataGridViewColumnSortMode mode)
        {
            column.SortMode = mode;
        }

        internal static void SetBandVisible(DataGridViewBand band, bool visible)
        {
            band.Visible = visible;
        }

        /// <summary>
        /// The dimensions are the design-time font or DPI basis that AutoScaleMode compares against
        /// at run time.
        /// </summary>
        internal static void SetAutoScaleDimensions(ContainerControl control, SizeF dimensions)
        {
            control.AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(ContainerControl control, AutoScaleMode mode)
        {
            control.AutoScaleMode = mode;
        }

        /// <summary>
        /// With a cancel button assigned, pressing Esc on the form clicks that button.
        /// </summary>
        internal static void SetCancelButton(Form form, IButtonControl button)
        {
            form.CancelButton = button;
        }

        internal static void SetClientSize(Form form, Size size)
        {
            form.ClientSize = size;
        }

        internal static Control.ControlCollection GetControls(Control control)
        {
            return control.Controls;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has the given name, so the
        /// caller's cast and later use must allow for that.
        /// </summary>
        internal static object GetResourceObject(ResourceManager resources, string name)
        {
            return resources.GetObject(name);
        }

        /// <summary>
        /// Pairs with GetResourceObject, whose object result must be cast to Icon first.
        /// </summary>
        internal static void SetFormIcon(Form form, Icon icon)
        {
            form.Icon = icon;
        }

        internal static void SetControlName(Control control, string name)
        {
            control.Name = name;
        }

        internal static void SetStartPosition(Form form, FormStartPosition position)
        {
            form.StartPosition = position;
        }

        internal static void AddLoad(Form form, EventHandler handler)
        {
            form.Load += handler;
        }

        /// <summary>
        /// Must follow a matching SuspendLayout; passing false defers the layout pass, so a later
        /// PerformLayoutOf can run it once.
        /// </summary>
        internal static void ResumeControlLayout(Control control, bool performLayout)
        {
            control.ResumeLayout(performLayout);
        }

        /// <summary>
        /// Ends the BeginInit/EndInit batch, and the component applies its deferred initialisation
        /// only at this point.
        /// </summary>
        internal static void EndInitOf(ISupportInitialize component)
        {
            component.EndInit();
        }

        internal static void PerformLayoutOf(Control control)
        {
            control.PerformLayout();
        }

        /// <summary>
        /// Same body as ResumeControlLayout, so the same SuspendLayout pairing rule applies here.
        /// </summary>
        internal static void ResumeFormLayout(Control control, bool performLayout)
        {
            control.ResumeLayout(performLayout);
        }

        /// <summary>
        /// Disabling a container also disables every control inside it.
        /// </summary>
        internal static void SetEnabled(Control control, bool enabled)
        {
            control.Enabled = enabled;
        }

        /// <summary>
        /// Assigns the progress indicator's IsRunning flag, switching its running state on or off.
        /// </summary>
        internal static void SetProgressRunning(CircularProgress progress, bool running)
        {
            progress.IsRunning = running;
        }
    }
}
