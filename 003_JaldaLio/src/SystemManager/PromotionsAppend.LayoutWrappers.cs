/*
 * Static helpers for the promotion-adding form, each taking its target as a plain object, casting
 * it to the WinForms or ZENRARENControlLibrary type it needs, and then setting one property,
 * reading one value or subscribing one handler. A target of the wrong type fails the cast with
 * InvalidCastException, and a null target passes the cast but then throws NullReferenceException
 * on member access. The helpers keep no state of their own, so any order among them is up to the
 * caller, apart from the layout calls at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JaldaLio.SystemManager
{
    /// <summary>
    /// 添加促销
    /// </summary>
    public partial class PromotionsAppend : KeyShortcutForm
    {
        /// <summary>
        /// Among sibling controls that take tab stops, focus moves in ascending TabIndex order, so
        /// 0 is reached before 1.
        /// </summary>
        internal static void SetTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        internal static void SetAccessibleRole(object control, AccessibleRole value)
        {
            ((Control)control).AccessibleRole = value;
        }

        /// <summary>
        /// On a modal form, clicking a button whose DialogResult is not None sets the form's
        /// DialogResult to the same value and closes the form.
        /// </summary>
        internal static void SetDialogResult(object button, DialogResult value)
        {
            ((Button)button).DialogResult = value;
        }

        /// <summary>
        /// The appearance comes back as object and is meant to be passed to SetMouseDownBackColor
        /// or SetMouseOverBackColor, which cast it back to FlatButtonAppearance.
        /// </summary>
        internal static object GetFlatAppearance(object button)
        {
            return ((ButtonBase)button).FlatAppearance;
        }

        internal static void SetMouseDownBackColor(object appearance, Color value)
        {
            ((FlatButtonAppearance)appearance).MouseDownBackColor = value;
        }

        internal static void SetMouseOverBackColor(object appearance, Color value)
        {
            ((FlatButtonAppearance)appearance).MouseOverBackColor = value;
        }

        internal static Color GetWhite()
        {
            return Color.White;
        }

        internal static void SetForeColor(object control, Color value)
        {
            ((Control)control).ForeColor = value;
        }

        /// <summary>
        /// Only ZenrarenButtonEx instances pass this cast, so a standard Button throws here.
        /// </summary>
        internal static void SetImageTextSpace(object button, int value)
        {
            ((ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx)button).ImageTextSpace = value;
        }

        /// <summary>
        /// The handler must be an EventHandler, since other delegate types fail the cast, while a
        /// null handler casts to null and the += leaves the subscriptions as they were.
        /// </summary>
        internal static void AddClick(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static Color GetDimGray()
        {
            return Color.DimGray;
        }

        /// <summary>
        /// Each of the text box helpers from here on accepts only ZenrarenTextBoxEx instances.
        /// </summary>
        internal static void SetBorderColor(object textBox, Color value)
        {
            ((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)textBox).BorderColor = value;
        }

        internal static void SetHasBorder(object textBox, bool value)
        {
            ((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)textBox).HasBorder = value;
        }

        internal static void SetItemHeight(object textBox, int value)
        {
            ((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)textBox).ItemHeight = value;
        }

        /// <summary>
        /// A null value is assigned as null, while a non-string value throws on the cast.
        /// </summary>
        internal static void SetNullText(object textBox, object value)
        {
            ((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)textBox).NullText = (string)value;
        }

        internal static void SetNullTextFont(object textBox, object value)
        {
            ((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)textBox).NullTextFont = (Font)value;
        }

        internal static void SetNullTextForeColor(object textBox, Color value)
        {
            ((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)textBox).NullTextForeColor = value;
        }

        internal static Color GetTransparent()
        {
            return Color.Transparent;
        }

        internal static void SetBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        /// <summary>
        /// The property exists on every Control, but the LinkLabel cast means any other control
        /// type is rejected here.
        /// </summary>
        internal static void SetLinkTabStop(object linkLabel, bool value)
        {
            ((LinkLabel)linkLabel).TabStop = value;
        }

        /// <summary>
        /// LinkClicked uses LinkLabelLinkClickedEventHandler, so a plain EventHandler fails this
        /// cast even though it works for AddClick.
        /// </summary>
        internal static void AddLinkClicked(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        internal static void SetDropDownStyle(object comboBox, ComboBoxStyle value)
        {
            ((ComboBox)comboBox).DropDownStyle = value;
        }

        /// <summary>
        /// Casting to ListControl lets this serve both ComboBox and ListBox.
        /// </summary>
        internal static void SetFormattingEnabled(object listControl, bool value)
        {
            ((ListControl)listControl).FormattingEnabled = value;
        }

        internal static void AddSelectedIndexChanged(object comboBox, object handler)
        {
            ((ComboBox)comboBox).SelectedIndexChanged += (EventHandler)handler;
        }

        internal static void SetRadioTabStop(object radioButton, bool value)
        {
            ((RadioButton)radioButton).TabStop = value;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void AddCheckedChanged(object radioButton, object handler)
        {
            ((RadioButton)radioButton).CheckedChanged += (EventHandler)handler;
        }

        /// <summary>
        /// The value is stored without a cast, so any object or null can be attached.
        /// </summary>
        internal static void SetTag(object control, object value)
        {
            ((Control)control).Tag = value;
        }

        /// <summary>
        /// Casting to TextBoxBase covers both TextBox and RichTextBox.
        /// </summary>
        internal static void SetMultiline(object textBox, bool value)
        {
            ((TextBoxBase)textBox).Multiline = value;
        }

        internal static void SetMaxLength(object textBox, int value)
        {
            ((TextBoxBase)textBox).MaxLength = value;
        }

        internal static void AddEnter(object control, object handler)
        {
            ((Control)control).Enter += (EventHandler)handler;
        }

        internal static void AddLeave(object control, object handler)
        {
            ((Control)control).Leave += (EventHandler)handler;
        }

        /// <summary>
        /// Scaling compares this recorded design size against the current font or DPI, with the
        /// measure chosen by SetAutoScaleMode.
        /// </summary>
        internal static void SetAutoScaleDimensions(object container, SizeF value)
        {
            ((ContainerControl)container).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode value)
        {
            ((ContainerControl)container).AutoScaleMode = value;
        }

        internal static void SetClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        /// <summary>
        /// The ControlCollection is returned as object, so callers must cast it back before adding
        /// children.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// A null value passes the string cast and reaches the Name setter unchanged.
        /// </summary>
        internal static void SetName(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }

        internal static void AddLoad(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// With performLayout true, layout requests held back during suspension are applied right
        /// away; with false they wait for a later PerformLayoutOf call.
        /// </summary>
        internal static void ResumeLayoutOf(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformLayoutOf(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Calls ResumeLayout with the given flag exactly as ResumeLayoutOf does.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }
    }
}
