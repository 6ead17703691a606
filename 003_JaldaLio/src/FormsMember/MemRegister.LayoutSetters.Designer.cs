namespace JaldaLio.FormsMember
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using ZENRARENControlLibrary.ButtonEx;
    using ZENRARENControlLibrary.TextBoxEx;

    public partial class MemRegister : KeyShortcutForm
    {
        internal static void SetGridMultiSelect(object target, bool value)
        {
            ((DataGridView)target).MultiSelect = value;
        }

        internal static void SetGridReadOnly(object target, bool value)
        {
            ((DataGridView)target).ReadOnly = value;
        }

        internal static void SetGridRowHeadersWidth(object target, int value)
        {
            ((DataGridView)target).RowHeadersWidth = value;
        }

        internal static object GetGridRowTemplate(object target)
        {
            return ((DataGridView)target).RowTemplate;
        }

        internal static void SetRowHeight(object target, int value)
        {
            ((DataGridViewRow)target).Height = value;
        }

        internal static void SetGridScrollBars(object target, ScrollBars value)
        {
            ((DataGridView)target).ScrollBars = value;
        }

        internal static void SetGridSelectionMode(object target, DataGridViewSelectionMode value)
        {
            ((DataGridView)target).SelectionMode = value;
        }

        internal static void SetColumnDataPropertyName(object target, object value)
        {
            ((DataGridViewColumn)target).DataPropertyName = (string)value;
        }

        internal static void SetColumnHeaderText(object target, object value)
        {
            ((DataGridViewColumn)target).HeaderText = (string)value;
        }

        internal static void SetColumnName(object target, object value)
        {
            ((DataGridViewColumn)target).Name = (string)value;
        }

        internal static void SetBandReadOnly(object target, bool value)
        {
            ((DataGridViewBand)target).ReadOnly = value;
        }

        internal static void SetBandVisible(object target, bool value)
        {
            ((DataGridViewBand)target).Visible = value;
        }

        internal static void SetColumnWidth(object target, int value)
        {
            ((DataGridViewColumn)target).Width = value;
        }

        internal static void SetCellStyleAlignment(object target, DataGridViewContentAlignment value)
        {
            ((DataGridViewCellStyle)target).Alignment = value;
        }

        internal static void SetBandDefaultCellStyle(object target, object value)
        {
            ((DataGridViewBand)target).DefaultCellStyle = (DataGridViewCellStyle)value;
        }

        internal static void SetControlAccessibleRole(object target, AccessibleRole value)
        {
            ((Control)target).AccessibleRole = value;
        }

        internal static void SetButtonDialogResult(object target, DialogResult value)
        {
            ((Button)target).DialogResult = value;
        }

        internal static object GetButtonFlatAppearance(object target)
        {
            return ((ButtonBase)target).FlatAppearance;
        }

        internal static void SetFlatAppearanceMouseDownBackColor(object target, Color value)
        {
            ((FlatButtonAppearance)target).MouseDownBackColor = value;
        }

        internal static void SetFlatAppearanceMouseOverBackColor(object target, Color value)
        {
            ((FlatButtonAppearance)target).MouseOverBackColor = value;
        }

        internal static void SetButtonExImageTextSpace(object target, int value)
        {
            ((ZenrarenButtonEx)target).ImageTextSpace = value;
        }

        internal static void AddControlClick(object target, object handler)
        {
            ((Control)target).Click += (EventHandler)handler;
        }

        internal static void SetGridColumnHeadersHeight(object target, int value)
        {
            ((DataGridView)target).ColumnHeadersHeight = value;
        }

        internal static void SetGridRowHeadersVisible(object target, bool value)
        {
            ((DataGridView)target).RowHeadersVisible = value;
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static void SetControlBackColor(object target, Color value)
        {
            ((Control)target).BackColor = value;
        }

        internal static void SetButtonUseVisualStyleBackColor(object target, bool value)
        {
            ((ButtonBase)target).UseVisualStyleBackColor = value;
        }

        internal static void SetComboBoxDropDownStyle(object target, ComboBoxStyle value)
        {
            ((ComboBox)target).DropDownStyle = value;
        }

        internal static void SetListControlFormattingEnabled(object target, bool value)
        {
            ((ListControl)target).FormattingEnabled = value;
        }

        internal static Color GetDimGrayColor()
        {
            return Color.DimGray;
        }

        internal static void SetTextBoxExBorderColor(object target, Color value)
        {
            ((ZenrarenTextBoxEx)target).BorderColor = value;
        }

        internal static void SetTextBoxExHasBorder(object target, bool value)
        {
            ((ZenrarenTextBoxEx)target).HasBorder = value;
        }

        internal static void SetTextBoxExItemHeight(object target, int value)
        {
            ((ZenrarenTextBoxEx)target).ItemHeight = value;
        }

        internal static void SetTextBoxMultiline(object target, bool value)
        {
            ((TextBoxBase)target).Multiline = value;
        }

        internal static void SetTextBoxExNullText(object target, object value)
        {
            ((ZenrarenTextBoxEx)target).NullText = (string)value;
        }

        internal static void SetTextBoxExNullTextFont(object target, object value)
        {
            ((ZenrarenTextBoxEx)target).NullTextFont = (Font)value;
        }

        internal static void SetTextBoxExNullTextForeColor(object target, Color value)
        {
            ((ZenrarenTextBoxEx)target).NullTextForeColor = value;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        internal static void AddComboBoxSelectedIndexChanged(object target, object handler)
        {
            ((ComboBox)target).SelectedIndexChanged += (EventHandler)handler;
        }

        internal static void AddControlTextChanged(object target, object handler)
        {
            ((Control)target).TextChanged += (EventHandler)handler;
        }

        internal static void AddControlEnter(object target, object handler)
        {
            ((Control)target).Enter += (EventHandler)handler;
        }

        internal static void AddControlKeyPress(object target, object handler)
        {
            ((Control)target).KeyPress += (KeyPressEventHandler)handler;
        }

        internal static void AddControlLeave(object target, object handler)
        {
            ((Control)target).Leave += (EventHandler)handler;
        }

        internal static void SetPictureBoxBorderStyle(object target, BorderStyle value)
        {
            ((PictureBox)target).BorderStyle = value;
        }

        internal static void SetPictureBoxSizeMode(object target, PictureBoxSizeMode value)
        {
            ((PictureBox)target).SizeMode = value;
        }

        internal static void SetPictureBoxTabIndex(object target, int value)
        {
            ((PictureBox)target).TabIndex = value;
        }

        internal static void SetPictureBoxTabStop(object target, bool value)
        {
            ((PictureBox)target).TabStop = value;
        }

        internal static void AddControlMouseClick(object target, object handler)
        {
            ((Control)target).MouseClick += (MouseEventHandler)handler;
        }

        internal static object GetItemControlBackgroundStyle(object target)
        {
            return ((BaseItemControl)target).BackgroundStyle;
        }

        internal static void SetElementStyleCornerType(object target, eCornerType value)
        {
            ((ElementStyle)target).CornerType = value;
        }

        internal static Color GetDodgerBlueColor()
        {
            return Color.DodgerBlue;
        }

        internal static void SetGroupBoxTabStop(object target, bool value)
        {
            ((GroupBox)target).TabStop = value;
        }

        internal static void SetRoundedButtonBaseColor(object target, Color value)
        {
            ((ZenrarenRoundedButton)target).BaseColor = value;
        }

        internal static void SetFlatAppearanceBorderColor(object target, Color value)
        {
            ((FlatButtonAppearance)target).BorderColor = value;
        }

        internal static void SetRoundedButtonHasArrow(object target, bool value)
        {
            ((ZenrarenRoundedButton)target).HasArrow = value;
        }

        internal static void SetRoundedButtonImageTextSpace(object target, int value)
        {
            ((ZenrarenRoundedButton)target).ImageTextSpace = value;
        }

        internal static void SetRoundedButtonRadius(object target, int value)
        {
            ((ZenrarenRoundedButton)target).Radius = value;
        }

        internal static void SetRoundedButtonTip(object target, object value)
        {
            ((ZenrarenRoundedButton)target).Tip = (string)value;
        }

        internal static void SetRoundedButtonTipColor(object target, Color value)
        {
            ((ZenrarenRoundedButton)target).TipColor = value;
        }

        internal static void SetDateTimePickerFormat(object target, DateTimePickerFormat value)
        {
            ((DateTimePicker)target).Format = value;
        }

        internal static void SetDateTimePickerShowCheckBox(object target, bool value)
        {
            ((DateTimePicker)target).ShowCheckBox = value;
        }

        internal static void SetToolTipText(object toolTip, object control, object caption)
        {
            ((ToolTip)toolTip).SetToolTip((Control)control, (string)caption);
        }

        internal static void SetControlTag(object target, object value)
        {
            ((Control)target).Tag = value;
        }

        internal static void SetCheckBoxCheckState(object target, CheckState value)
        {
            ((CheckBox)target).CheckState = value;
        }

        internal static void SetTextBoxMaxLength(object target, int value)
        {
            ((TextBoxBase)target).MaxLength = value;
        }

        internal static void AddControlKeyDown(object target, object handler)
        {
            ((Control)target).KeyDown += (KeyEventHandler)handler;
        }

        internal static void AddDateTimePickerValueChanged(object target, object handler)
        {
            ((DateTimePicker)target).ValueChanged += (EventHandler)handler;
        }

        internal static void AddCheckBoxCheckedChanged(object target, object handler)
        {
            ((CheckBox)target).CheckedChanged += (EventHandler)handler;
        }

        internal static void SetTextBoxPasswordChar(object target, char value)
        {
            ((TextBox)target).PasswordChar = value;
        }

        internal static void SetTextBoxUseSystemPasswordChar(object target, bool value)
        {
            ((TextBox)target).UseSystemPasswordChar = value;
        }

        internal static object GetToolStripItems(object target)
        {
            return ((ToolStrip)target).Items;
        }

        internal static void AddToolStripItemRange(object target, object items)
        {
            ((ToolStripItemCollection)target).AddRange((ToolStripItem[])items);
        }

        internal static void SetDropDownMenuShowImageMargin(object target, bool value)
        {
            ((ToolStripDropDownMenu)target).ShowImageMargin = value;
        }

        internal static void SetToolStripItemName(object target, object value)
        {
            ((ToolStripItem)target).Name = (string)value;
        }

        internal static void SetMenuItemShowShortcutKeys(object target, bool value)
        {
            ((ToolStripMenuItem)target).ShowShortcutKeys = value;
        }

        internal static void SetToolStripItemSize(object target, Size value)
        {
            ((ToolStripItem)target).Size = value;
        }

        internal static void SetToolStripItemText(object target, object value)
        {
            ((ToolStripItem)target).Text = (string)value;
        }

        internal static void AddToolStripItemClick(object target, object handler)
        {
            ((ToolStripItem)target).Click += (EventHandler)handler;
        }

        internal static void SetFileDialogFilter(object target, object value)
        {
            ((FileDialog)target).Filter = (string)value;
        }

        internal static void SetFileDialogInitialDirectory(object target, object value)
        {
            ((FileDialog)target).InitialDirectory = (string)value;
        }

        internal static void SetFileDialogTitle(object target, object value)
        {
            ((FileDialog)target).Title = (string)value;
        }

        internal static void AddFileDialogFileOk(object target, object handler)
        {
            ((FileDialog)target).FileOk += (CancelEventHandler)handler;
        }

        internal static void SetAutoScaleDimensions(object target, SizeF value)
        {
            ((ContainerControl)target).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object target, AutoScaleMode value)
        {
            ((ContainerControl)target).AutoScaleMode = value;
        }

        internal static void SetFormCancelButton(object target, object value)
        {
            ((Form)target).CancelButton = (IButtonControl)value;
        }

        internal static void SetFormClientSize(object target, Size value)
        {
            ((Form)target).ClientSize = value;
        }

        internal static object GetControlCollection(object target)
        {
            return ((Control)target).Controls;
        }

        internal static void SetFormMargin(object target, Padding value)
        {
            ((Form)target).Margin = value;
        }

        internal static void SetControlName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        internal static void SetFormStartPosition(object target, FormStartPosition value)
        {
            ((Form)target).StartPosition = value;
        }

        internal static void AddFormActivated(object target, object handler)
        {
            ((Form)target).Activated += (EventHandler)handler;
        }

        internal static void AddFormLoad(object target, object handler)
        {
            ((Form)target).Load += (EventHandler)handler;
        }

        internal static void ResumeControlLayout(object target, bool performLayout)
        {
            ((Control)target).ResumeLayout(performLayout);
        }

        internal static void EndComponentInit(object target)
        {
            ((ISupportInitialize)target).EndInit();
        }

        internal static void PerformControlLayout(object target)
        {
            ((Control)target).PerformLayout();
        }

        internal static void ResumeFormLayout(object target, bool performLayout)
        {
            ((Control)target).ResumeLayout(performLayout);
        }
    }
}
