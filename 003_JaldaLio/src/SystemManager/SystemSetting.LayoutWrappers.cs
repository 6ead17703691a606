/*
 * Each of these static helpers takes a WinForms or DotNetBar object typed as object, casts it to
 * one concrete control, style or collection type, and then sets, reads or subscribes to one member
 * of it. This lets other code in SystemSetting configure its controls through plain calls. Every
 * method is marked NoInlining, so the JIT keeps each one as a separate call and does not fold its
 * body into the caller. Some getters (GetFlatAppearance, GetPanelStyle, GetStyleBackColor1,
 * GetControls and others) return sub-objects that are then passed to the matching setters, so the
 * caller fetches the sub-object first and changes it second. No method checks its arguments: a
 * wrong type throws InvalidCastException at the cast, and a null target throws
 * NullReferenceException when the member is touched.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TZXControlLibrary.TextBoxEx;
using TZXControlLibrary.ButtonEx;
using TZXControlLibrary.CheckBoxEx;

namespace JaldaLio.SystemManager
{
    public partial class SystemSetting : KeyShortcutForm
    {
        /// <summary>
        /// Works for OpenFileDialog and SaveFileDialog alike, since the cast is to their common
        /// base FileDialog. The title is cast from object to string, so any non-string value throws
        /// at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileDialogTitle(object dialog, object title)
        {
            ((FileDialog)dialog).Title = (string)title;
        }

        /// <summary>
        /// AutoPopDelay is in milliseconds and sets how long the tip stays visible while the
        /// pointer rests on a control; for example, 5000 keeps it up for five seconds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipAutoPopDelay(object toolTip, int delay)
        {
            ((ToolTip)toolTip).AutoPopDelay = delay;
        }

        /// <summary>
        /// InitialDelay is the wait, in milliseconds, before the tip first appears after the
        /// pointer stops over a control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipInitialDelay(object toolTip, int delay)
        {
            ((ToolTip)toolTip).InitialDelay = delay;
        }

        /// <summary>
        /// ReshowDelay is the wait, in milliseconds, before another control's tip appears when the
        /// pointer moves between controls that share this ToolTip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipReshowDelay(object toolTip, int delay)
        {
            ((ToolTip)toolTip).ReshowDelay = delay;
        }

        /// <summary>
        /// The icon is drawn only when ToolTipTitle is non-empty, so this pairs with
        /// SetToolTipTitle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipIcon(object toolTip, ToolTipIcon icon)
        {
            ((ToolTip)toolTip).ToolTipIcon = icon;
        }

        /// <summary>
        /// The title belongs to the ToolTip object, so it applies to every control registered on
        /// it, not just one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipTitle(object toolTip, object title)
        {
            ((ToolTip)toolTip).ToolTipTitle = (string)title;
        }

        /// <summary>
        /// With AutoSize true, a control such as a Label sizes itself to its content, so a size set
        /// through SetControlSize may not hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object control, bool autoSize)
        {
            ((Control)control).AutoSize = autoSize;
        }

        /// <summary>
        /// Location is in pixels relative to the parent's client area; new Point(12, 40) puts the
        /// top-left corner 12 pixels right of and 40 pixels below the parent's origin.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        /// <summary>
        /// Name is the key that Control.ControlCollection uses for string lookups such as
        /// Controls[key] and Find.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        /// <summary>
        /// TabIndex orders keyboard focus among controls that share the same parent, not across the
        /// whole form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        /// <summary>
        /// The argument order is tooltip, then control, then text; swapping the first two fails at
        /// the casts. A single ToolTip can carry different text for many controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipText(object toolTip, object control, object text)
        {
            ((ToolTip)toolTip).SetToolTip((Control)control, (string)text);
        }

        /// <summary>
        /// The cast is to ButtonBase, so Button, CheckBox and RadioButton are all accepted. When
        /// the value is true, the visual style paints the background instead of BackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// SystemColors is read at call time, so the returned color follows the user's current
        /// system color scheme rather than a fixed RGB value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWindowColor()
        {
            return SystemColors.Window;
        }

        /// <summary>
        /// A control throws ArgumentException when given a transparent BackColor unless it supports
        /// transparent backgrounds, which matters for the value returned by GetTransparentColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        /// <summary>
        /// FormattingEnabled lets a ListControl apply its Format settings to the text shown for
        /// each item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListFormattingEnabled(object listControl, bool value)
        {
            ((ListControl)listControl).FormattingEnabled = value;
        }

        /// <summary>
        /// The first argument must be the Items collection of a ComboBox and the second an object
        /// array. Elements are appended in array order, so { "A", "B" } added to an empty list puts
        /// "A" at index 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboBoxItems(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        /// <summary>
        /// AccessibleRole changes only what accessibility clients report for the control, not how
        /// the control behaves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAccessibleRole(object control, AccessibleRole role)
        {
            ((Control)control).AccessibleRole = role;
        }

        /// <summary>
        /// On a form shown with ShowDialog, clicking a button whose DialogResult is not None sets
        /// the form's DialogResult to that value and closes the dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object button, DialogResult result)
        {
            ((Button)button).DialogResult = result;
        }

        /// <summary>
        /// Returns the button's FlatButtonAppearance, which is what SetMouseDownBackColor,
        /// SetMouseOverBackColor and SetFlatBorderColor cast their first argument to. Those
        /// settings take effect only when the button's FlatStyle is Flat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFlatAppearance(object button)
        {
            return ((ButtonBase)button).FlatAppearance;
        }

        /// <summary>
        /// Alpha is fixed at 255, so the result is opaque. Each component must lie between 0 and
        /// 255, or Color.FromArgb throws ArgumentException: (0, 122, 204) is accepted, but (256, 0,
        /// 0) is not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// This is the background used while a mouse button is held down on a flat button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMouseDownBackColor(object appearance, Color color)
        {
            ((FlatButtonAppearance)appearance).MouseDownBackColor = color;
        }

        /// <summary>
        /// This is the background used while the pointer hovers over a flat button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMouseOverBackColor(object appearance, Color color)
        {
            ((FlatButtonAppearance)appearance).MouseOverBackColor = color;
        }

        /// <summary>
        /// Font is an ambient property, so child controls that do not set their own Font inherit
        /// this one. The same Font instance can be assigned to several controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        /// <summary>
        /// Named colors like this one stay fixed, unlike the SystemColors values returned by the
        /// other getters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        /// <summary>
        /// ForeColor is also ambient, so it carries down to child controls that leave their own
        /// ForeColor unset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        /// <summary>
        /// Only a TzxButtonEx passes the cast; the integer is assigned without any range check
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonExImageTextSpace(object button, int space)
        {
            ((TzxButtonEx)button).ImageTextSpace = space;
        }

        /// <summary>
        /// Each call adds one more subscription, so wiring the same handler twice makes it run
        /// twice per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlClick(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        /// <summary>
        /// The cast is to PanelEx, so a plain WinForms Panel is rejected with InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelCanvasColor(object panel, Color color)
        {
            ((PanelEx)panel).CanvasColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelColorSchemeStyle(object panel, eDotNetBarStyle style)
        {
            ((PanelEx)panel).ColorSchemeStyle = style;
        }

        /// <summary>
        /// Returns the control's live child collection, which is the first argument AddControl
        /// expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// A control can have only one parent, so adding one that already belongs elsewhere moves
        /// it into this collection. The order of Add calls also affects how docked siblings share
        /// edges.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelDisabledBackColor(object panel, Color color)
        {
            ((PanelEx)panel).DisabledBackColor = color;
        }

        /// <summary>
        /// Docked controls are laid out by their order in the parent's collection, so this works
        /// together with the sequence of AddControl calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        /// <summary>
        /// Returns the panel's ItemStyle, the object that the style getters and setters below cast
        /// their first argument to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPanelStyle(object panel)
        {
            return ((PanelEx)panel).Style;
        }

        /// <summary>
        /// Alignment takes a StringAlignment value (Near, Center or Far) for text drawn with this
        /// style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleAlignment(object style, StringAlignment alignment)
        {
            ((ItemStyle)style).Alignment = alignment;
        }

        /// <summary>
        /// BackColor1 and BackColor2 are returned as ColorEx objects, which SetColorExColor and
        /// SetColorSchemePart then change. The angle passed to SetStyleGradientAngle applies
        /// between the two.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleBackColor1(object style)
        {
            return ((ItemStyle)style).BackColor1;
        }

        /// <summary>
        /// Assigns a concrete Color to a ColorEx obtained from one of the style getters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorExColor(object colorEx, Color color)
        {
            ((ColorEx)colorEx).Color = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleBackColor2(object style)
        {
            return ((ItemStyle)style).BackColor2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleBorder(object style, eBorderType border)
        {
            ((ItemStyle)style).Border = border;
        }

        /// <summary>
        /// Returns the style's border ColorEx, which is changed through SetColorExColor or
        /// SetColorSchemePart like the back colors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleBorderColor(object style)
        {
            return ((ItemStyle)style).BorderColor;
        }

        /// <summary>
        /// Sets the ColorSchemePart of a ColorEx obtained from a style getter, as opposed to
        /// assigning a concrete Color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorSchemePart(object colorEx, eColorSchemePart part)
        {
            ((ColorEx)colorEx).ColorSchemePart = part;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleForeColor(object style)
        {
            return ((ItemStyle)style).ForeColor;
        }

        /// <summary>
        /// The angle is an integer in degrees; for example, 90 rather than 0 changes the direction
        /// of the fill between BackColor1 and BackColor2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleGradientAngle(object style, int angle)
        {
            ((ItemStyle)style).GradientAngle = angle;
        }

        /// <summary>
        /// A TabPage inside a TabControl has its bounds set by the TabControl, so a location given
        /// here generally does not hold once the page is hosted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object tabPage, Point location)
        {
            ((TabPage)tabPage).Location = location;
        }

        /// <summary>
        /// Padding is the space inside the control's edges, unlike Margin, which SetControlMargin
        /// sets on the outside.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object control, Padding padding)
        {
            ((Control)control).Padding = padding;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageTabIndex(object tabPage, int tabIndex)
        {
            ((TabPage)tabPage).TabIndex = tabIndex;
        }

        /// <summary>
        /// When true, the tab page paints its background with the current visual style rather than
        /// its BackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageUseVisualStyleBackColor(object tabPage, bool value)
        {
            ((TabPage)tabPage).UseVisualStyleBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxTabStop(object groupBox, bool tabStop)
        {
            ((GroupBox)groupBox).TabStop = tabStop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        /// <summary>
        /// Setting Visible to false also hides every child of the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetDimGrayColor()
        {
            return Color.DimGray;
        }

        /// <summary>
        /// The TzxTextBoxEx setters from here on require that exact type. Their string and font
        /// arguments are cast from object, and a null passes through those casts unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxExBorderColor(object textBox, Color color)
        {
            ((TzxTextBoxEx)textBox).BorderColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxExHasBorder(object textBox, bool hasBorder)
        {
            ((TzxTextBoxEx)textBox).HasBorder = hasBorder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxExItemHeight(object textBox, int height)
        {
            ((TzxTextBoxEx)textBox).ItemHeight = height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxExNullText(object textBox, object text)
        {
            ((TzxTextBoxEx)textBox).NullText = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxExNullTextFont(object textBox, object font)
        {
            ((TzxTextBoxEx)textBox).NullTextFont = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxExNullTextForeColor(object textBox, Color color)
        {
            ((TzxTextBoxEx)textBox).NullTextForeColor = color;
        }

        /// <summary>
        /// KeyPress fires for character keys; a handler that sets Handled on its KeyPressEventArgs
        /// stops the character from reaching the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlKeyPress(object control, object handler)
        {
            ((Control)control).KeyPress += (KeyPressEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioButtonTabStop(object radioButton, bool tabStop)
        {
            ((RadioButton)radioButton).TabStop = tabStop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlTextColor()
        {
            return SystemColors.ControlText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGreenColor()
        {
            return Color.Green;
        }

        /// <summary>
        /// Only a TzxDecimalTextBox passes the cast; the color is assigned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDecimalTextBoxBorderColor(object textBox, Color color)
        {
            ((TzxDecimalTextBox)textBox).BorderColor = color;
        }

        /// <summary>
        /// The value is a decimal, so an integer argument such as 0 converts implicitly to 0m at
        /// the call site.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDecimalTextBoxEditValue(object textBox, decimal value)
        {
            ((TzxDecimalTextBox)textBox).EditValue = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDecimalTextBoxTextAlign(object textBox, HorizontalAlignment alignment)
        {
            ((TzxDecimalTextBox)textBox).TextAlign = alignment;
        }

        /// <summary>
        /// The cast is to CheckBox, so any subclass is accepted. CheckedChanged fires on every
        /// change of Checked, including changes made from code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckedChanged(object checkBox, object handler)
        {
            ((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
        }

        /// <summary>
        /// The cast is to TextBoxBase, so both TextBox and RichTextBox are accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxBorderStyle(object textBox, BorderStyle borderStyle)
        {
            ((TextBoxBase)textBox).BorderStyle = borderStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        /// <summary>
        /// Transparent has an alpha of 0; see the note on SetControlBackColor about controls that
        /// reject it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkLabelTabStop(object linkLabel, bool tabStop)
        {
            ((LinkLabel)linkLabel).TabStop = tabStop;
        }

        /// <summary>
        /// LinkClicked fires when a link area of the label is clicked, and its event arguments
        /// identify which link was clicked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClicked(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        /// <summary>
        /// Tag can hold any object; WinForms stores it and does not read it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object control, object tag)
        {
            ((Control)control).Tag = tag;
        }

        /// <summary>
        /// With DateTimePickerFormat.Custom, the picker shows its CustomFormat string, which is not
        /// set here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDateTimePickerFormat(object picker, DateTimePickerFormat format)
        {
            ((DateTimePicker)picker).Format = format;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetHotTrackColor()
        {
            return SystemColors.HotTrack;
        }

        /// <summary>
        /// LinkColor is the color of links that have not been visited or activated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkColor(object linkLabel, Color color)
        {
            ((LinkLabel)linkLabel).LinkColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxFlatStyle(object groupBox, FlatStyle flatStyle)
        {
            ((GroupBox)groupBox).FlatStyle = flatStyle;
        }

        /// <summary>
        /// Margin is the space outside the control, which layout containers such as FlowLayoutPanel
        /// use when placing it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlMargin(object control, Padding margin)
        {
            ((Control)control).Margin = margin;
        }

        /// <summary>
        /// When Multiline is false, a TextBox's height is set by its font, so a taller size from
        /// SetControlSize does not hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxMultiline(object textBox, bool multiline)
        {
            ((TextBoxBase)textBox).Multiline = multiline;
        }

        /// <summary>
        /// With ComboBoxStyle.DropDownList the user can only pick items and cannot type free text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboBoxDropDownStyle(object comboBox, ComboBoxStyle style)
        {
            ((ComboBox)comboBox).DropDownStyle = style;
        }

        /// <summary>
        /// The cast is to ScrollableControl, so panels and forms are accepted. Scroll bars appear
        /// once children extend past the client area.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScroll(object control, bool autoScroll)
        {
            ((ScrollableControl)control).AutoScroll = autoScroll;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// The result is returned as object; SetCornerType casts its argument to ElementStyle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBackgroundStyle(object control)
        {
            return ((BaseItemControl)control).BackgroundStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCornerType(object style, eCornerType cornerType)
        {
            ((ElementStyle)style).CornerType = cornerType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelWordWrap(object label, bool wordWrap)
        {
            ((LabelX)label).WordWrap = wordWrap;
        }

        /// <summary>
        /// CheckState can be Checked, Unchecked or Indeterminate; only a TzxCheckBox passes the
        /// cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxCheckState(object checkBox, CheckState state)
        {
            ((TzxCheckBox)checkBox).CheckState = state;
        }

        /// <summary>
        /// LableText is the property name on TzxCheckBox as written, and the argument must be a
        /// string or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxLableText(object checkBox, object text)
        {
            ((TzxCheckBox)checkBox).LableText = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxLableTextFont(object checkBox, object font)
        {
            ((TzxCheckBox)checkBox).LableTextFont = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetDarkRedColor()
        {
            return Color.DarkRed;
        }

        /// <summary>
        /// Accessibility clients read AccessibleName as the control's spoken name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAccessibleName(object control, object name)
        {
            ((Control)control).AccessibleName = (string)name;
        }

        /// <summary>
        /// The TzxRoundedButton setters from here on accept only that type and pass their values
        /// through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRoundedButtonBaseColor(object button, Color color)
        {
            ((TzxRoundedButton)button).BaseColor = color;
        }

        /// <summary>
        /// This sets the border color of a flat button; the appearance object comes from
        /// GetFlatAppearance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatBorderColor(object appearance, Color color)
        {
            ((FlatButtonAppearance)appearance).BorderColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRoundedButtonHasArrow(object button, bool hasArrow)
        {
            ((TzxRoundedButton)button).HasArrow = hasArrow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRoundedButtonImageTextSpace(object button, int space)
        {
            ((TzxRoundedButton)button).ImageTextSpace = space;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRoundedButtonRadius(object button, int radius)
        {
            ((TzxRoundedButton)button).Radius = radius;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRoundedButtonTip(object button, object tip)
        {
            ((TzxRoundedButton)button).Tip = (string)tip;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRoundedButtonTipColor(object button, Color color)
        {
            ((TzxRoundedButton)button).TipColor = color;
        }

        /// <summary>
        /// MaxLength limits only what the user types; text assigned from code is not cut to this
        /// length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxMaxLength(object textBox, int maxLength)
        {
            ((TextBoxBase)textBox).MaxLength = maxLength;
        }

        /// <summary>
        /// The character '\0' turns masking off. A TextBox with Multiline set to true ignores
        /// PasswordChar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPasswordChar(object textBox, char passwordChar)
        {
            ((TextBox)textBox).PasswordChar = passwordChar;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxBorderStyle(object pictureBox, BorderStyle borderStyle)
        {
            ((PictureBox)pictureBox).BorderStyle = borderStyle;
        }

        /// <summary>
        /// With PictureBoxSizeMode.Zoom the image keeps its aspect ratio, while StretchImage fills
        /// the box and may distort it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxSizeMode(object pictureBox, PictureBoxSizeMode sizeMode)
        {
            ((PictureBox)pictureBox).SizeMode = sizeMode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxTabIndex(object pictureBox, int tabIndex)
        {
            ((PictureBox)pictureBox).TabIndex = tabIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureBoxTabStop(object pictureBox, bool tabStop)
        {
            ((PictureBox)pictureBox).TabStop = tabStop;
        }
    }
}
