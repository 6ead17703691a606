/*
 * Static helpers for the form's setup code: each one takes its target as object, casts it to a
 * concrete Windows Forms, DataGridView, DotNetBar or ZenrarenButtonEx type, and then sets one
 * property, attaches one handler, or returns one value. The getters feed the setters:
 * GetRowTemplate's result goes to SetRowHeight, GetBackgroundStyle's to SetCornerType, the color
 * getters to the color setters, and the resource image getters to the image setters. No state is
 * kept between calls. A target of the wrong type throws InvalidCastException. A null target gets
 * through the cast and then throws NullReferenceException at the member access. NoInlining stops
 * the JIT from folding any helper into its caller.
 */
using DevComponents.DotNetBar;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace JaldaLio.frmPattern
{
  public partial class PatternMain : KeyShortcutForm
  {
    /// <summary>
    /// The target must be a ZenrarenButtonEx; passing any other button type fails at the cast, not
    /// quietly.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetImageTextSpace(object target, int value)
    {
      ((ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx) target).ImageTextSpace = value;
    }

    /// <summary>
    /// Handlers stack: calling this twice with the same delegate makes it run twice per click. A
    /// null handler adds nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddClickHandler(object target, object handler)
    {
      ((Control) target).Click += (EventHandler) handler;
    }

    /// <summary>
    /// With false, the grid shows no blank new-row line at the bottom, so rows can only come from
    /// code or binding.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAllowUserToAddRows(object target, bool value)
    {
      ((DataGridView) target).AllowUserToAddRows = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAllowUserToDeleteRows(object target, bool value)
    {
      ((DataGridView) target).AllowUserToDeleteRows = value;
    }

    /// <summary>
    /// Controls only whether the user can drag row heights. Heights set in code through
    /// SetRowHeight still apply.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAllowUserToResizeRows(object target, bool value)
    {
      ((DataGridView) target).AllowUserToResizeRows = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetGridBackgroundColor(object target, System.Drawing.Color value)
    {
      ((DataGridView) target).BackgroundColor = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetGridBorderStyle(object target, BorderStyle value)
    {
      ((DataGridView) target).BorderStyle = value;
    }

    /// <summary>
    /// The style's NotSet values are filled in from the grid's parent styles when cells are
    /// painted.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetCellStyleAlignment(object target, DataGridViewContentAlignment value)
    {
      ((DataGridViewCellStyle) target).Alignment = value;
    }

    /// <summary>
    /// The value must be a Font or null. Null clears the style's own font so the inherited one is
    /// used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetCellStyleFont(object target, object value)
    {
      ((DataGridViewCellStyle) target).Font = (System.Drawing.Font) value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static System.Drawing.Color GetWindowTextColor()
    {
      // SystemColors values follow the user's current Windows color scheme, so cells track the
      // theme instead of a fixed color.
      return System.Drawing.SystemColors.WindowText;
    }

    /// <summary>
    /// Pairs with GetWindowTextColor, which gives the usual text color for the cell style.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetCellStyleForeColor(object target, System.Drawing.Color value)
    {
      ((DataGridViewCellStyle) target).ForeColor = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static System.Drawing.Color GetHighlightColor()
    {
      // The color Windows uses for selected items, meant for SetCellStyleSelectionBackColor.
      return System.Drawing.SystemColors.Highlight;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetCellStyleSelectionBackColor(object target, System.Drawing.Color value)
    {
      ((DataGridViewCellStyle) target).SelectionBackColor = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static System.Drawing.Color GetHighlightTextColor()
    {
      // Text color for selected items, meant for SetCellStyleSelectionForeColor so selected text
      // stays readable on the Highlight background.
      return System.Drawing.SystemColors.HighlightText;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetCellStyleSelectionForeColor(object target, System.Drawing.Color value)
    {
      ((DataGridViewCellStyle) target).SelectionForeColor = value;
    }

    /// <summary>
    /// True wraps long cell text onto more lines; NotSet leaves the choice to the inherited style.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetCellStyleWrapMode(object target, DataGridViewTriState value)
    {
      ((DataGridViewCellStyle) target).WrapMode = value;
    }

    /// <summary>
    /// The grid keeps the style object it is given, so changes made to that object later can still
    /// affect the headers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetColumnHeadersDefaultCellStyle(object target, object value)
    {
      ((DataGridView) target).ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle) value;
    }

    /// <summary>
    /// With AutoSize, header height follows the header contents and ColumnHeadersHeight can no
    /// longer be set by hand.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetColumnHeadersHeightSizeMode(object target, DataGridViewColumnHeadersHeightSizeMode value)
    {
      ((DataGridView) target).ColumnHeadersHeightSizeMode = value;
    }

    /// <summary>
    /// The columns object must cast to DataGridViewColumn[]. Array covariance also lets an array of
    /// a derived column type pass the cast.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddColumnRange(object target, object columns)
    {
      ((DataGridViewColumnCollection) target).AddRange((DataGridViewColumn[]) columns);
    }

    /// <summary>
    /// The strip opens on right-click over the target control.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetContextMenuStrip(object target, object value)
    {
      ((Control) target).ContextMenuStrip = (ContextMenuStrip) value;
    }

    /// <summary>
    /// Works together with SetSelectionMode: with false, a full-row grid lets only one row be
    /// selected at a time.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetMultiSelect(object target, bool value)
    {
      ((DataGridView) target).MultiSelect = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetRowHeadersVisible(object target, bool value)
    {
      ((DataGridView) target).RowHeadersVisible = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetRowHeadersWidth(object target, int value)
    {
      ((DataGridView) target).RowHeadersWidth = value;
    }

    /// <summary>
    /// Returns the row whose settings new rows copy. Passing it to SetRowHeight gives every later
    /// row that height.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetRowTemplate(object target)
    {
      return ((DataGridView) target).RowTemplate;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetRowHeight(object target, int value)
    {
      ((DataGridViewRow) target).Height = value;
    }

    /// <summary>
    /// ColumnHeaderSelect and FullColumnSelect throw InvalidOperationException while any column
    /// still has automatic sorting.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetSelectionMode(object target, DataGridViewSelectionMode value)
    {
      ((DataGridView) target).SelectionMode = value;
    }

    /// <summary>
    /// A handler attached here can set e.Cancel to true to stop the edit before the editing control
    /// appears.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddCellBeginEditHandler(object target, object handler)
    {
      ((DataGridView) target).CellBeginEdit += (DataGridViewCellCancelEventHandler) handler;
    }

    /// <summary>
    /// Raised after a cell leaves edit mode, so handlers see the committed value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddCellEndEditHandler(object target, object handler)
    {
      ((DataGridView) target).CellEndEdit += (DataGridViewCellEventHandler) handler;
    }

    /// <summary>
    /// Weights only matter for columns in Fill auto-size mode and must be above zero. Example: two
    /// fill columns with weights 30 and 70 split the free width 30:70.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetColumnFillWeight(object target, float value)
    {
      ((DataGridViewColumn) target).FillWeight = value;
    }

    /// <summary>
    /// DataGridViewBand covers both rows and columns, so this accepts either kind of band.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBandDefaultCellStyle(object target, object value)
    {
      ((DataGridViewBand) target).DefaultCellStyle = (DataGridViewCellStyle) value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static System.Drawing.Color GetTransparentColor()
    {
      // A constant, unlike the SystemColors getters, so it does not change with the theme.
      return System.Drawing.Color.Transparent;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetToolStripBackColor(object target, System.Drawing.Color value)
    {
      ((ToolStrip) target).BackColor = value;
    }

    /// <summary>
    /// Hidden removes the drag handle, so the user cannot move the strip by it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetToolStripGripStyle(object target, ToolStripGripStyle value)
    {
      ((ToolStrip) target).GripStyle = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetRefreshImage()
    {
      // Returns the resource as object. Callers pass it on to an image setter, which casts it
      // back.
      return JaldaLio.Properties.Resources.刷新24;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static System.Drawing.Color GetMagentaColor()
    {
      // Used with SetImageTransparentColor: pixels of exactly this color in a tool strip item
      // image are drawn see-through.
      return System.Drawing.Color.Magenta;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetImageTransparentColor(object target, System.Drawing.Color value)
    {
      ((ToolStripItem) target).ImageTransparentColor = value;
    }

    /// <summary>
    /// An anchored control keeps its distance to the named parent edges on resize. Example: Top and
    /// Right keep a fixed gap to the right edge while the form widens.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAnchor(object target, AnchorStyles value)
    {
      ((Control) target).Anchor = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetBackgroundStyle(object target)
    {
      // Hands back the DotNetBar control's background style object, which SetCornerType expects as
      // an ElementStyle.
      return ((BaseItemControl) target).BackgroundStyle;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetCornerType(object target, eCornerType value)
    {
      ((ElementStyle) target).CornerType = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPictureBoxImage(object target, object value)
    {
      ((PictureBox) target).Image = (System.Drawing.Image) value;
    }

    /// <summary>
    /// InitialImage is only shown while an image is loading asynchronously. It is not a fallback
    /// for a null Image.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPictureBoxInitialImage(object target, object value)
    {
      ((PictureBox) target).InitialImage = (System.Drawing.Image) value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPictureBoxSizeMode(object target, PictureBoxSizeMode value)
    {
      ((PictureBox) target).SizeMode = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPictureBoxTabIndex(object target, int value)
    {
      ((PictureBox) target).TabIndex = value;
    }

    /// <summary>
    /// With false, the Tab key skips the picture box even though it has a TabIndex.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPictureBoxTabStop(object target, bool value)
    {
      ((PictureBox) target).TabStop = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetVenueManagementImage()
    {
      return JaldaLio.Properties.Resources.场地管理;
    }

    /// <summary>
    /// None draws the image at its own size instead of scaling it to the strip's ImageScalingSize.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetImageScaling(object target, ToolStripItemImageScaling value)
    {
      ((ToolStripItem) target).ImageScaling = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetRoomManagementImage()
    {
      return JaldaLio.Properties.Resources.包间管理;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetVenueBillingRuleImage()
    {
      return JaldaLio.Properties.Resources.场地计费规则管理;
    }

    /// <summary>
    /// The value must be a string or null. Any other object throws InvalidCastException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetToolTipText(object target, object value)
    {
      ((ToolStripItem) target).ToolTipText = (string) value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetNewMemberImage()
    {
      return JaldaLio.Properties.Resources.办理会员;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetConsumptionHistoryImage()
    {
      return JaldaLio.Properties.Resources.消费历史记录;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetMemberRechargeImage()
    {
      return JaldaLio.Properties.Resources.会员充值;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetStatisticsImage()
    {
      return JaldaLio.Properties.Resources.综合统计;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetGlobalSettingsImage()
    {
      return JaldaLio.Properties.Resources.系统全局设置;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetCountConsumptionImage()
    {
      return JaldaLio.Properties.Resources.计次消费;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetExitImage()
    {
      return JaldaLio.Properties.Resources.退出24;
    }

    /// <summary>
    /// With Font scaling, these are the font dimensions the form was designed at. Example: designed
    /// at 6x12 and run at 7x14, controls scale by 7/6 in width and 14/12 in height.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAutoScaleDimensions(object target, System.Drawing.SizeF value)
    {
      ((ContainerControl) target).AutoScaleDimensions = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAutoScaleMode(object target, AutoScaleMode value)
    {
      ((ContainerControl) target).AutoScaleMode = value;
    }

    /// <summary>
    /// Sets the inner area, leaving out border and title bar, so the outer window ends up larger
    /// than this size.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetClientSize(object target, System.Drawing.Size value)
    {
      ((Form) target).ClientSize = value;
    }

    /// <summary>
    /// Returns the live control collection, so adding to it puts controls on the form.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetControls(object target)
    {
      return ((Control) target).Controls;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFormBorderStyle(object target, FormBorderStyle value)
    {
      ((Form) target).FormBorderStyle = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetIcon(object target, object value)
    {
      ((Form) target).Icon = (System.Drawing.Icon) value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetMaximizeBox(object target, bool value)
    {
      ((Form) target).MaximizeBox = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetMinimizeBox(object target, bool value)
    {
      ((Form) target).MinimizeBox = value;
    }

    /// <summary>
    /// The name is the key that lookups by name in a control collection match against.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetName(object target, object value)
    {
      ((Control) target).Name = (string) value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWindowState(object target, FormWindowState value)
    {
      ((Form) target).WindowState = value;
    }

    /// <summary>
    /// Raised each time the form regains focus, not only once, so the handler must cope with
    /// repeated calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddActivatedHandler(object target, object handler)
    {
      ((Form) target).Activated += (EventHandler) handler;
    }

    /// <summary>
    /// Handlers can set e.Cancel to keep the form open. FormClosed, attached below, runs only if no
    /// handler cancels.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddFormClosingHandler(object target, object handler)
    {
      ((Form) target).FormClosing += (FormClosingEventHandler) handler;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddFormClosedHandler(object target, object handler)
    {
      ((Form) target).FormClosed += (FormClosedEventHandler) handler;
    }

    /// <summary>
    /// Raised once, before the form is first shown, after the setup steps above have been applied.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddLoadHandler(object target, object handler)
    {
      ((Form) target).Load += (EventHandler) handler;
    }

    /// <summary>
    /// Must follow an earlier SuspendLayout on the same control. False resumes without an immediate
    /// layout pass.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ResumeControlLayout(object target, bool performLayout)
    {
      ((Control) target).ResumeLayout(performLayout);
    }

    /// <summary>
    /// Closes an earlier BeginInit on the same component. Setup work held back between the two
    /// calls runs now.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void EndInit(object target)
    {
      ((System.ComponentModel.ISupportInitialize) target).EndInit();
    }

    /// <summary>
    /// Forces a layout pass right away, usually after ResumeLayout(false), so layout runs once for
    /// the whole setup.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void PerformControlLayout(object target)
    {
      ((Control) target).PerformLayout();
    }

    /// <summary>
    /// Same call as ResumeControlLayout, used for the form itself, usually as the last resume in
    /// the setup.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ResumeFormLayout(object target, bool performLayout)
    {
      ((Control) target).ResumeLayout(performLayout);
    }
  }
}
