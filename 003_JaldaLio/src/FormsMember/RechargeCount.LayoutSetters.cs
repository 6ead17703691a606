/*
 * Provides static one-line helpers that each set or read one property, or attach one event
 * handler, on a Windows Forms, DotNetBar or ZENRARENControlLibrary object passed in as plain
 * object. Each helper casts its argument to the concrete type it needs, so the wrong type throws
 * InvalidCastException and a null target throws NullReferenceException at the member access. Some
 * getters return objects that feed other helpers: GetPanelStyle yields the ItemStyle used by the
 * style setters, GetControls yields the collection for AddControl, and GetFlatAppearance yields
 * the object for the mouse colour setters. Every helper is marked NoInlining, so the JIT keeps
 * each one as its own call frame.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace JaldaLio.FormsMember
{
    public partial class RechargeCount : KeyShortcutForm
    {
        #region 面板设置
        /// <summary>
        /// Sets the background colour DotNetBar paints behind the panel's own styled area; the
        /// argument must be a PanelEx.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCanvasColor(object panel, Color color)
        {
            ((PanelEx)panel).CanvasColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorSchemeStyle(object panel, eDotNetBarStyle style)
        {
            ((PanelEx)panel).ColorSchemeStyle = style;
        }

        /// <summary>
        /// Colour the panel uses while disabled, separate from the colours in its ItemStyle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDisabledBackColor(object panel, Color color)
        {
            ((PanelEx)panel).DisabledBackColor = color;
        }

        /// <summary>
        /// Returns the panel's ItemStyle boxed as object; pass the result to the style helpers
        /// below, which cast it back to ItemStyle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPanelStyle(object panel)
        {
            return ((PanelEx)panel).Style;
        }
        #endregion

        #region 样式设置
        /// <summary>
        /// Sets how text is aligned inside the styled area, using the System.Drawing
        /// StringAlignment values Near, Center and Far.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleAlignment(object style, StringAlignment alignment)
        {
            ((ItemStyle)style).Alignment = alignment;
        }

        /// <summary>
        /// Returns the style's first background colour object; it can be passed to SetColorExColor
        /// or SetColorSchemePart, which cast it to ColorEx.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBackColor1(object style)
        {
            return ((ItemStyle)style).BackColor1;
        }

        /// <summary>
        /// Second background colour object of the style, paired with BackColor1 when a gradient is
        /// drawn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBackColor2(object style)
        {
            return ((ItemStyle)style).BackColor2;
        }

        /// <summary>
        /// Chooses the border kind DotNetBar draws around the styled area from the eBorderType
        /// values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleBorder(object style, eBorderType border)
        {
            ((ItemStyle)style).Border = border;
        }

        /// <summary>
        /// Returns the border colour object, to be filled in through the ColorEx setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBorderColor(object style)
        {
            return ((ItemStyle)style).BorderColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleForeColor(object style)
        {
            return ((ItemStyle)style).ForeColor;
        }

        /// <summary>
        /// Sets the gradient direction in degrees between the two background colours, for example
        /// 90 gives a vertical gradient instead of the 0 degree horizontal one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGradientAngle(object style, int angle)
        {
            ((ItemStyle)style).GradientAngle = angle;
        }

        /// <summary>
        /// Writes a fixed colour into a ColorEx taken from one of the style getters above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorExColor(object colorEx, Color color)
        {
            ((ColorEx)colorEx).Color = color;
        }

        /// <summary>
        /// Links the ColorEx to a named part of the DotNetBar colour scheme through the
        /// eColorSchemePart value passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorSchemePart(object colorEx, eColorSchemePart part)
        {
            ((ColorEx)colorEx).ColorSchemePart = part;
        }
        #endregion

        #region 颜色
        /// <summary>
        /// Builds an opaque colour with alpha 255; each component must lie in 0 to 255, otherwise
        /// Color.FromArgb throws ArgumentException, so CreateColor(255, 128, 0) works but
        /// CreateColor(256, 0, 0) fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color CreateColor(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// Transparent has alpha 0, so a control using it shows its parent's background where the
        /// control supports that.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparent()
        {
            return Color.Transparent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlack()
        {
            return Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetDimGray()
        {
            return Color.DimGray;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetRed()
        {
            return Color.Red;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhite()
        {
            return Color.White;
        }
        #endregion

        #region 控件设置
        /// <summary>
        /// Returns the control's child collection boxed as object so it can be handed to
        /// AddControl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adds the child to the collection, which also makes the collection's owner the child's
        /// parent; the order of these calls sets the z-order that docking follows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        /// <summary>
        /// Docked siblings are laid out one after another in z-order, so the order of AddControl
        /// calls decides which control claims an edge first and what is left for Fill.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        /// <summary>
        /// The name is cast to string, so any other object type throws InvalidCastException, while
        /// null simply clears the name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        /// <summary>
        /// Sets the position in the Tab key focus order among the control's siblings, with lower
        /// numbers reached first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        /// <summary>
        /// When true, controls that support it size themselves to their content, so a size set
        /// through SetSize may not hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool autoSize)
        {
            ((Control)control).AutoSize = autoSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        /// <summary>
        /// Sets the role reported to accessibility tools, which does not change how the control
        /// looks or behaves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAccessibleRole(object control, AccessibleRole role)
        {
            ((Control)control).AccessibleRole = role;
        }
        #endregion

        #region 文本框设置
        /// <summary>
        /// The ZenrarenTextBoxEx helpers below require that exact type; a plain TextBox passed to
        /// them throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxBorderColor(object textBox, Color color)
        {
            ((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)textBox).BorderColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHasBorder(object textBox, bool hasBorder)
        {
            ((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)textBox).HasBorder = hasBorder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemHeight(object textBox, int height)
        {
            ((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)textBox).ItemHeight = height;
        }

        /// <summary>
        /// Sets the hint text the ZenrarenTextBoxEx property NullText holds; its font and colour
        /// are set separately by the next two helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNullText(object textBox, object text)
        {
            ((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)textBox).NullText = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNullTextFont(object textBox, object font)
        {
            ((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)textBox).NullTextFont = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNullTextForeColor(object textBox, Color color)
        {
            ((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)textBox).NullTextForeColor = color;
        }

        /// <summary>
        /// Casts only to TextBoxBase, so unlike the helpers above it accepts any standard text box
        /// as well as the Zenraren one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiline(object textBox, bool multiline)
        {
            ((TextBoxBase)textBox).Multiline = multiline;
        }
        #endregion

        #region 按钮设置
        /// <summary>
        /// On a form shown with ShowDialog, clicking a button whose DialogResult is not None sets
        /// the form's DialogResult to that value and closes the form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object button, DialogResult result)
        {
            ((Button)button).DialogResult = result;
        }

        /// <summary>
        /// Returns the button's FlatAppearance, which the next two helpers cast back to
        /// FlatButtonAppearance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFlatAppearance(object button)
        {
            return ((ButtonBase)button).FlatAppearance;
        }

        /// <summary>
        /// FlatAppearance colours only take effect when the button's FlatStyle is Flat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMouseDownBackColor(object appearance, Color color)
        {
            ((FlatButtonAppearance)appearance).MouseDownBackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMouseOverBackColor(object appearance, Color color)
        {
            ((FlatButtonAppearance)appearance).MouseOverBackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageTextSpace(object button, int space)
        {
            ((ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx)button).ImageTextSpace = space;
        }

        /// <summary>
        /// When true, the button draws with the visual style background and ignores its BackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool use)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = use;
        }
        #endregion

        #region 事件绑定
        /// <summary>
        /// Each call adds one more subscription, so registering the same handler twice makes it run
        /// twice per click; a null handler adds nothing, while a delegate of another type throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckedChangedHandler(object radioButton, object handler)
        {
            ((RadioButton)radioButton).CheckedChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTextChangedHandler(object control, object handler)
        {
            ((Control)control).TextChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEnterHandler(object control, object handler)
        {
            ((Control)control).Enter += (EventHandler)handler;
        }

        /// <summary>
        /// Needs a KeyPressEventHandler rather than a plain EventHandler, because KeyPress passes
        /// KeyPressEventArgs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddKeyPressHandler(object control, object handler)
        {
            ((Control)control).KeyPress += (KeyPressEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLeaveHandler(object control, object handler)
        {
            ((Control)control).Leave += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChangedHandler(object comboBox, object handler)
        {
            ((ComboBox)comboBox).SelectedIndexChanged += (EventHandler)handler;
        }

        /// <summary>
        /// LinkClicked needs a LinkLabelLinkClickedEventHandler, which receives the clicked link in
        /// its event arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClickedHandler(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }
        #endregion

        #region 下拉框 链接 单选
        /// <summary>
        /// With DropDownList the user can only pick existing items, while DropDown also allows
        /// typed text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownStyle(object comboBox, ComboBoxStyle style)
        {
            ((ComboBox)comboBox).DropDownStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object listControl, bool enabled)
        {
            ((ListControl)listControl).FormattingEnabled = enabled;
        }

        /// <summary>
        /// A false TabStop makes the Tab key skip the control, though it can still be clicked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkLabelTabStop(object linkLabel, bool tabStop)
        {
            ((LinkLabel)linkLabel).TabStop = tabStop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioButtonTabStop(object radioButton, bool tabStop)
        {
            ((RadioButton)radioButton).TabStop = tabStop;
        }
        #endregion

        #region 窗体布局
        /// <summary>
        /// Records the font or DPI size the layout was designed for; with a design value of
        /// SizeF(6F, 12F) and a runtime font measuring 7 by 14, Font scaling grows widths by 7/6
        /// and heights by 14/12.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        /// <summary>
        /// The mode chooses what AutoScaleDimensions is compared against at runtime, the font or
        /// the screen DPI.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        /// <summary>
        /// Does the same as GetControls and returns the same child collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Does the same as SetControlName, including the string cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// Lifts a layout suspension; with performLayout true any pending layout runs at once, with
        /// false it does not and PerformControlLayout is needed afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Forces the control to lay out its children now, which matters after a
        /// ResumeLayout(false) call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Same call as ResumeControlLayout, applied here to the form itself once its children are
        /// set up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }
        #endregion
    }
}
