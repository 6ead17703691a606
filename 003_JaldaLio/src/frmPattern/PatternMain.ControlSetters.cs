/*
 * Gives PatternMain small static helpers that each cast an untyped target to one concrete type and
 * then do one thing: write or read a single property, subscribe one event handler, add one list
 * item, or return a fixed color or resource image. Callers can build the form's setup entirely
 * from object-typed values. A getter such as GetPanelStyle or GetButtonFlatAppearance returns a
 * nested style object, and that object is then passed as the target of the matching setters. No
 * state is kept; each method works only on its arguments. A target of the wrong type throws
 * InvalidCastException at the cast, while a null target passes the cast and throws
 * NullReferenceException at the member access.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevComponents.DotNetBar;
using ZENRARENCommonFunction;
using ZENRARENControlLibrary.TextBoxEx;
using JaldaLio.Properties;
using System.Runtime.CompilerServices;
using JaldaLio.ZENRARENControls;
using ZENRARENControlLibrary.List.ListView;
namespace JaldaLio.frmPattern
{
    public partial class PatternMain : KeyShortcutForm
    {
        /// <summary>
        /// Returns the named color as a Color struct, which is not boxed because the return type is
        /// Color. It is meant as the value argument of the Color setters, such as
        /// SetToolStripItemForeColor. NoInlining keeps this and every other helper as a separate
        /// call instead of letting the JIT fold its body into the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        /// <summary>
        /// The cast is to ToolStripItem, so the target must be a strip or menu item rather than a
        /// Control. SetControlForeColor handles Control targets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemForeColor(object target, Color value)
        {
            ((ToolStripItem)target).ForeColor = value;
        }

        /// <summary>
        /// Returned as object so it can go straight into SetListItemImage, which casts it back to
        /// Image. The resource must therefore be an Image, or that later cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIdleImage()
        {
            return Resources.KT空闲24;
        }

        /// <summary>
        /// Same contract as GetIdleImage, but it returns a different embedded image for
        /// SetListItemImage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReturnImage()
        {
            return Resources.KT退货24;
        }

        /// <summary>
        /// SystemColors.Control follows the current Windows color settings, so unlike the fixed
        /// named colors here, the returned value can differ between machines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        /// <summary>
        /// This and the next two setters cast to PanelEx, so the target must be a PanelEx or a type
        /// derived from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelCanvasColor(object target, Color value)
        {
            ((PanelEx)target).CanvasColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelColorSchemeStyle(object target, eDotNetBarStyle value)
        {
            ((PanelEx)target).ColorSchemeStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelDisabledBackColor(object target, Color value)
        {
            ((PanelEx)target).DisabledBackColor = value;
        }

        /// <summary>
        /// Returns the panel's Style as object. The ItemStyle setters and getters below take this
        /// object as their target. They assign properties through a cast to ItemStyle, which
        /// compiles only if ItemStyle is a reference type. So changes made through them land on the
        /// panel's own style object, not on a copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPanelStyle(object target)
        {
            return ((PanelEx)target).Style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemStyleAlignment(object target, StringAlignment value)
        {
            ((DevComponents.DotNetBar.ItemStyle)target).Alignment = value;
        }

        /// <summary>
        /// Returns the style's BackColor1 as object. Passing it to SetColorExColor or
        /// SetColorExSchemePart changes that ColorEx, and the change shows on the style that holds
        /// it. The setter assignment through the cast compiles only if ColorEx is a reference type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemStyleBackColor1(object target)
        {
            return ((DevComponents.DotNetBar.ItemStyle)target).BackColor1;
        }

        /// <summary>
        /// Writes the Color of a ColorEx obtained from one of the ItemStyle getters. Writing it
        /// through the cast edits the object the style refers to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorExColor(object target, Color value)
        {
            ((DevComponents.DotNetBar.ColorEx)target).Color = value;
        }

        /// <summary>
        /// Same as GetItemStyleBackColor1, but for the second background color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemStyleBackColor2(object target)
        {
            return ((DevComponents.DotNetBar.ItemStyle)target).BackColor2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemStyleBorder(object target, eBorderType value)
        {
            ((DevComponents.DotNetBar.ItemStyle)target).Border = value;
        }

        /// <summary>
        /// The BorderColor object is another ColorEx target for the two ColorEx setters.
        /// SetItemStyleBorder chooses the border type, and this object carries its color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemStyleBorderColor(object target)
        {
            return ((DevComponents.DotNetBar.ItemStyle)target).BorderColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorExSchemePart(object target, eColorSchemePart value)
        {
            ((DevComponents.DotNetBar.ColorEx)target).ColorSchemePart = value;
        }

        /// <summary>
        /// The ForeColor object is handed back as object so the ColorEx setters can change the
        /// style's text color in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemStyleForeColor(object target)
        {
            return ((DevComponents.DotNetBar.ItemStyle)target).ForeColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemStyleGradientAngle(object target, int value)
        {
            ((DevComponents.DotNetBar.ItemStyle)target).GradientAngle = value;
        }

        /// <summary>
        /// Typed on Control, so it works on any control, including TabPage and GroupBox targets
        /// that also have their own helpers below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object target, int value)
        {
            ((Control)target).TabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitContainerBorderStyle(object target, System.Windows.Forms.BorderStyle value)
        {
            ((SplitContainer)target).BorderStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitContainerDock(object target, DockStyle value)
        {
            ((SplitContainer)target).Dock = value;
        }

        /// <summary>
        /// FixedPanel keeps the chosen panel's size when the container is resized, so the other
        /// panel absorbs the whole change. With FixedPanel.None, both panels scale.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitContainerFixedPanel(object target, FixedPanel value)
        {
            ((SplitContainer)target).FixedPanel = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitContainerOrientation(object target, System.Windows.Forms.Orientation value)
        {
            ((SplitContainer)target).Orientation = value;
        }

        /// <summary>
        /// Panel1MinSize is in pixels along the split direction, so its meaning depends on
        /// Orientation. With Vertical, the panels sit side by side and it limits the left panel's
        /// width. With Horizontal, it limits the top panel's height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitContainerPanel1MinSize(object target, int value)
        {
            ((SplitContainer)target).Panel1MinSize = value;
        }

        /// <summary>
        /// ItemSize and PageBorderColor are reached through a cast to ZENRARENTabControl, while
        /// SetTabControlPadding needs only a plain TabControl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabControlItemSize(object target, Size value)
        {
            ((ZENRARENTabControl)target).ItemSize = value;
        }

        /// <summary>
        /// TabControl.Padding is a Point that hides Control.Padding and sets the space around each
        /// tab's caption. Passing the same TabControl to SetControlPadding would set the inherited
        /// Padding of type Padding instead, which is a different property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabControlPadding(object target, Point value)
        {
            ((TabControl)target).Padding = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabControlPageBorderColor(object target, Color value)
        {
            ((ZENRARENTabControl)target).PageBorderColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object target, Point value)
        {
            ((TabPage)target).Location = value;
        }

        /// <summary>
        /// Sets Control.Padding, the inner spacing a container keeps between its edge and its child
        /// controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object target, System.Windows.Forms.Padding value)
        {
            ((Control)target).Padding = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageTabIndex(object target, int value)
        {
            ((TabPage)target).TabIndex = value;
        }

        /// <summary>
        /// When this is true and visual styles are enabled, the page paints with the themed
        /// background rather than its BackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageUseVisualStyleBackColor(object target, bool value)
        {
            ((TabPage)target).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// TabStop decides whether the Tab key can land on the group box itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxTabStop(object target, bool value)
        {
            ((GroupBox)target).TabStop = value;
        }

        /// <summary>
        /// Every SetListView helper casts to ZenrarenGridListViewExBottom and passes its value
        /// through unchanged, so any range or validation rule is the control's own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewBorderColor(object target, Color value)
        {
            ((ZenrarenGridListViewExBottom)target).BorderColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewBottomHeight(object target, int value)
        {
            ((ZenrarenGridListViewExBottom)target).BottomHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewHasBottomBorder(object target, bool value)
        {
            ((ZenrarenGridListViewExBottom)target).HasBottomBorder = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewHasDashBottomLine(object target, bool value)
        {
            ((ZenrarenGridListViewExBottom)target).HasDashBottomLine = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewHasLeftBorder(object target, bool value)
        {
            ((ZenrarenGridListViewExBottom)target).HasLeftBorder = value;
        }

        /// <summary>
        /// Sets the HasMore flag as given. No other helper reads it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewHasMore(object target, bool value)
        {
            ((ZenrarenGridListViewExBottom)target).HasMore = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewHasRightBorder(object target, bool value)
        {
            ((ZenrarenGridListViewExBottom)target).HasRightBorder = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewHasSub1HeaderText(object target, bool value)
        {
            ((ZenrarenGridListViewExBottom)target).HasSub1HeaderText = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewHasSub2HeaderText(object target, bool value)
        {
            ((ZenrarenGridListViewExBottom)target).HasSub2HeaderText = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewHasTopBorder(object target, bool value)
        {
            ((ZenrarenGridListViewExBottom)target).HasTopBorder = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewItemBackColor(object target, Color value)
        {
            ((ZenrarenGridListViewExBottom)target).ItemBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewItemBorderColor(object target, Color value)
        {
            ((ZenrarenGridListViewExBottom)target).ItemBorderColor = value;
        }

        /// <summary>
        /// The font arrives as object and is cast to Font. Null passes the cast and reaches the
        /// control as null, while any non-Font value throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewItemHeaderFont(object target, object value)
        {
            ((ZenrarenGridListViewExBottom)target).ItemHeaderFont = (Font)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewItemHeaderForeColor(object target, Color value)
        {
            ((ZenrarenGridListViewExBottom)target).ItemHeaderForeColor = value;
        }

        /// <summary>
        /// The SetListItem helpers work on a single ZenrarenGridListViewItem rather than on the
        /// list view. String values arrive as object and are cast with (string), so null is stored
        /// as null and a non-string throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListItemBottomText(object target, object value)
        {
            ((ZenrarenGridListViewItem)target).bottomText = (string)value;
        }

        /// <summary>
        /// Data is the only item member assigned without a cast, so any object, including null, can
        /// be attached to an item and read back later as its payload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListItemData(object target, object value)
        {
            ((ZenrarenGridListViewItem)target).Data = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListItemHasSubhander2(object target, bool value)
        {
            ((ZenrarenGridListViewItem)target).HasSubhander2 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListItemColor(object target, Color value)
        {
            ((ZenrarenGridListViewItem)target).ItemColor = value;
        }

        /// <summary>
        /// Expects the object returned by GetIdleImage or GetReturnImage. Null is assigned as null,
        /// and a non-Image throws at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListItemImage(object target, object value)
        {
            ((ZenrarenGridListViewItem)target).ItemImage = (Image)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListItemSelectedColor(object target, Color value)
        {
            ((ZenrarenGridListViewItem)target).ItemSelectedColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListItemSub1TopHeaderBackColor(object target, Color value)
        {
            ((ZenrarenGridListViewItem)target).ItemSub1TopHeaderBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListItemSub2TopHeaderBackColor(object target, Color value)
        {
            ((ZenrarenGridListViewItem)target).ItemSub2TopHeaderBackColor = value;
        }

        /// <summary>
        /// SelectedStatus and Status are plain ints with no range check here. Whatever number is
        /// passed reaches the item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListItemSelectedStatus(object target, int value)
        {
            ((ZenrarenGridListViewItem)target).SelectedStatus = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListItemStatus(object target, int value)
        {
            ((ZenrarenGridListViewItem)target).Status = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListItemSub1HeaderText(object target, object value)
        {
            ((ZenrarenGridListViewItem)target).Sub1HeaderText = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListItemSub1TopHeaderText(object target, object value)
        {
            ((ZenrarenGridListViewItem)target).Sub1TopHeaderText = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListItemSub2HeaderText(object target, object value)
        {
            ((ZenrarenGridListViewItem)target).Sub2HeaderText = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListItemSub2TopHeaderText(object target, object value)
        {
            ((ZenrarenGridListViewItem)target).Sub2TopHeaderText = (string)value;
        }

        /// <summary>
        /// Both arguments are cast, so items must be the item collection itself, not the list view,
        /// and item must be a ZenrarenGridListViewItem. The int that the collection's Add returns
        /// is passed back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddListItem(object items, object item)
        {
            return ((ZenrarenGridListViewItemCollection)items).Add((ZenrarenGridListViewItem)item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewItemSize(object target, Size value)
        {
            ((ZenrarenGridListViewExBottom)target).ItemSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewItemSub1HeaderFont(object target, object value)
        {
            ((ZenrarenGridListViewExBottom)target).ItemSub1HeaderFont = (Font)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewItemSub1HeaderForeColor(object target, Color value)
        {
            ((ZenrarenGridListViewExBottom)target).ItemSub1HeaderForeColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewItemSub2HeaderFont(object target, object value)
        {
            ((ZenrarenGridListViewExBottom)target).ItemSub2HeaderFont = (Font)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewItemSub2HeaderForeColor(object target, Color value)
        {
            ((ZenrarenGridListViewExBottom)target).ItemSub2HeaderForeColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewMulSelectedItem(object target, bool value)
        {
            ((ZenrarenGridListViewExBottom)target).MulSelectedItem = value;
        }

        /// <summary>
        /// PageIndex and SelectedIndex are not bounds-checked here. For example, -1 or a value past
        /// the last page goes straight to the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewPageIndex(object target, int value)
        {
            ((ZenrarenGridListViewExBottom)target).PageIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewSelectedHeaderColor(object target, Color value)
        {
            ((ZenrarenGridListViewExBottom)target).SelectedHeaderColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewSelectedIndex(object target, int value)
        {
            ((ZenrarenGridListViewExBottom)target).SelectedIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewSelectedItemBackColor(object target, Color value)
        {
            ((ZenrarenGridListViewExBottom)target).SelectedItemBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewSelectedShadowBorderColor(object target, Color value)
        {
            ((ZenrarenGridListViewExBottom)target).SelectedShadowBorderColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewSelectedShadowColor(object target, Color value)
        {
            ((ZenrarenGridListViewExBottom)target).SelectedShadowColor = value;
        }

        /// <summary>
        /// Another fixed color, returned by value for the Color setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewSelectedSub1HeaderColor(object target, Color value)
        {
            ((ZenrarenGridListViewExBottom)target).SelectedSub1HeaderColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewSelectedSub2HeaderColor(object target, Color value)
        {
            ((ZenrarenGridListViewExBottom)target).SelectedSub2HeaderColor = value;
        }

        /// <summary>
        /// Looks up a named resource. ResourceManager.GetObject returns null when no resource of
        /// that name exists for the current culture or its fallbacks, so a misspelled name yields
        /// null, not an exception. That null then flows into whichever setter receives the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resourceManager, object name)
        {
            return ((System.Resources.ResourceManager)resourceManager).GetObject((string)name);
        }

        /// <summary>
        /// The value must be a Hashtable or null. Any other object throws at the cast before the
        /// list view is touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewStateColorTable(object target, object value)
        {
            ((ZenrarenGridListViewExBottom)target).StateColorTable = (Hashtable)value;
        }

        /// <summary>
        /// Hiding a control with Visible = false also removes it from docking and layout in its
        /// parent until it is shown again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object target, bool value)
        {
            ((Control)target).Visible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewWordWrap(object target, bool value)
        {
            ((ZenrarenGridListViewExBottom)target).WordWrap = value;
        }

        /// <summary>
        /// Each call adds another subscription with +=. Calling it twice with the same delegate
        /// makes the handler run twice per item click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddListViewItemClickHandler(object target, object handler)
        {
            ((ZenrarenGridListViewExBottom)target).OnListviewItemClick += (ListviewItemClick)handler;
        }

        /// <summary>
        /// With AutoSize on, the control resizes to fit its content, which can override a size set
        /// earlier.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object target, bool value)
        {
            ((Control)target).AutoSize = value;
        }

        /// <summary>
        /// Cast to ButtonBase, so it covers buttons, check boxes and radio buttons alike.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonUseVisualStyleBackColor(object target, bool value)
        {
            ((ButtonBase)target).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Order matters with SetRadioButtonChecked, because CheckedChanged fires only when the
        /// value actually changes. If the handler is attached first, setting Checked to true runs
        /// it once. With AutoCheck on, checking one button also unchecks its siblings in the same
        /// container, which raises their CheckedChanged as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRadioButtonCheckedChangedHandler(object target, object handler)
        {
            ((RadioButton)target).CheckedChanged += (EventHandler)handler;
        }

        /// <summary>
        /// Setting the value a button already has raises no CheckedChanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioButtonChecked(object target, bool value)
        {
            ((RadioButton)target).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioButtonTabStop(object target, bool value)
        {
            ((RadioButton)target).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetYellowColor()
        {
            return Color.Yellow;
        }

        /// <summary>
        /// Sets Control.ForeColor. Child controls that have no ForeColor of their own inherit this
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object target, Color value)
        {
            ((Control)target).ForeColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetDimGrayColor()
        {
            return Color.DimGray;
        }

        /// <summary>
        /// The SetTextBox helpers cast to ZenrarenTextBoxEx. NullText and NullTextFont follow the
        /// same cast rules as the list helpers: null passes through, and a wrong type throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxBorderColor(object target, Color value)
        {
            ((ZenrarenTextBoxEx)target).BorderColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxHasBorder(object target, bool value)
        {
            ((ZenrarenTextBoxEx)target).HasBorder = value;
        }

        /// <summary>
        /// ItemHeight is passed through as an int with no range check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxItemHeight(object target, int value)
        {
            ((ZenrarenTextBoxEx)target).ItemHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxNullText(object target, object value)
        {
            ((ZenrarenTextBoxEx)target).NullText = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxNullTextFont(object target, object value)
        {
            ((ZenrarenTextBoxEx)target).NullTextFont = (Font)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxNullTextForeColor(object target, Color value)
        {
            ((ZenrarenTextBoxEx)target).NullTextForeColor = value;
        }

        /// <summary>
        /// AccessibleRole changes only what accessibility clients report for the control, not how
        /// it draws or behaves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAccessibleRole(object target, AccessibleRole value)
        {
            ((Control)target).AccessibleRole = value;
        }

        /// <summary>
        /// Returns the button's FlatAppearance as object to be the target of the two setters below.
        /// Those colors take effect only while the button's FlatStyle is Flat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonFlatAppearance(object target)
        {
            return ((ButtonBase)target).FlatAppearance;
        }

        /// <summary>
        /// Sets the background shown while the mouse button is held down on a flat button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatAppearanceMouseDownBackColor(object target, Color value)
        {
            ((FlatButtonAppearance)target).MouseDownBackColor = value;
        }

        /// <summary>
        /// Sets the background shown while the pointer is over a flat button. It is replaced by
        /// MouseDownBackColor during a press.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatAppearanceMouseOverBackColor(object target, Color value)
        {
            ((FlatButtonAppearance)target).MouseOverBackColor = value;
        }
    }
}
