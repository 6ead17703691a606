/*
 * Static helpers that take their targets as object, cast each one to the Windows Forms type it
 * expects, and then do a single thing: set one property, attach one handler, return one collection
 * or call one layout method. The parameterless getters each return one image from Resources. An
 * argument of the wrong type throws InvalidCastException at the cast, and a null target throws
 * when its member is touched. The nested ExportContext connects a MemberList to a form: Run wires
 * the list's background worker to the export handlers, starts it, waits on a modal dialog, and
 * then closes the stored form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using JaldaLio.Properties;
using ZENRARENControlLibrary;

namespace JaldaLio.FormsMember
{
    public partial class MemberList : KeyShortcutForm
    {
        /// <summary>
        /// Casting the delegate argument fails unless it is a LinkLabelLinkClickedEventHandler, so
        /// a plain EventHandler cannot be passed here even if it has the same shape; a null
        /// delegate adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClicked(object a, object b)
        {
            ((LinkLabel) a).LinkClicked += (LinkLabelLinkClickedEventHandler) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackColor(object a, Color b)
        {
            ((ToolStrip) a).BackColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGripStyle(object a, ToolStripGripStyle b)
        {
            ((ToolStrip) a).GripStyle = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object a)
        {
            // The collection is returned as object, and it is meant to be fed to
            // AddToolStripItems, which casts it back to ToolStripItemCollection.
            return ((ToolStrip) a).Items;
        }

        /// <summary>
        /// The second argument must be a ToolStripItem array and not a List or a single item.
        /// AddRange appends the items in array order, so the toolbar shows them left to right in
        /// that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object a, object b)
        {
            ((ToolStripItemCollection) a).AddRange((ToolStripItem[]) b);
        }

        /// <summary>
        /// This and the other parameterless getters below each read one property of Resources and
        /// return it as object, so a caller can pass the result straight to SetItemImage, whose
        /// cast to Image then checks the type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAddMemberImage()
        {
            return Resources.增加会员24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemImage(object a, object b)
        {
            ((ToolStripItem) a).Image = (Image) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemImageScaling(object a, ToolStripItemImageScaling b)
        {
            ((ToolStripItem) a).ImageScaling = b;
        }

        /// <summary>
        /// Pairs with SetItemImageTransparentColor: once an item's transparent color is set to
        /// Magenta (255, 0, 255), pixels of exactly that color in its image are drawn as
        /// transparent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetMagenta()
        {
            return Color.Magenta;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemImageTransparentColor(object a, Color b)
        {
            ((ToolStripItem) a).ImageTransparentColor = b;
        }

        /// <summary>
        /// The cast of null to string succeeds, so a null name is stored as null rather than
        /// throwing; the same holds for SetItemText and SetControlName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemName(object a, object b)
        {
            ((ToolStripItem) a).Name = (string) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object a, Size b)
        {
            ((ToolStripItem) a).Size = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemText(object a, object b)
        {
            ((ToolStripItem) a).Text = (string) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItemClick(object a, object b)
        {
            ((ToolStripItem) a).Click += (EventHandler) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditMemberImage()
        {
            return Resources.修改会员24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDeleteMemberImage()
        {
            return Resources.删除会员24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRechargeImage()
        {
            return Resources.充值24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRechargeTimesImage()
        {
            return Resources.充次24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBulkMessageImage()
        {
            return Resources.信息群发24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFieldDisplaySettingsImage()
        {
            return Resources.字段显示设置24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExportPrintImage()
        {
            return Resources.导出打印24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBatchImportImage()
        {
            return Resources.批量数据导入24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBatchExportImage()
        {
            return Resources.批量导出24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectAllImage()
        {
            return Resources.hy全选24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInvertSelectionImage()
        {
            return Resources.hy反选24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDeleteImage()
        {
            return Resources.hy删除24;
        }

        /// <summary>
        /// Passing false removes the empty image column on the left of a drop-down menu, so items
        /// whose image is unset do not leave a blank gap.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowImageMargin(object a, bool b)
        {
            ((ToolStripDropDownMenu) a).ShowImageMargin = b;
        }

        /// <summary>
        /// AutoScaleDimensions records the font or DPI size the layout was designed at. When
        /// AutoScaleMode is Font or Dpi, the form scales its children by the ratio of the current
        /// size to this value, so a form designed at 6x12 and shown at 7x14 grows by about 7/6.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object a, SizeF b)
        {
            ((ContainerControl) a).AutoScaleDimensions = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object a, AutoScaleMode b)
        {
            ((ContainerControl) a).AutoScaleMode = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object a, Size b)
        {
            ((Form) a).ClientSize = b;
        }

        /// <summary>
        /// Returns the control's child collection as object. It is a live collection, so adding to
        /// it reparents a control onto this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object a)
        {
            return ((Control) a).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object a, bool b)
        {
            ((Form) a).MaximizeBox = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object a, object b)
        {
            ((Control) a).Name = (string) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object a, FormStartPosition b)
        {
            ((Form) a).StartPosition = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWindowState(object a, FormWindowState b)
        {
            ((Form) a).WindowState = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddActivated(object a, object b)
        {
            ((Form) a).Activated += (EventHandler) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoad(object a, object b)
        {
            ((Form) a).Load += (EventHandler) b;
        }

        /// <summary>
        /// ResumeLayout(true) runs any layout that is pending at once, while false only lifts the
        /// suspension and leaves layout for the next trigger. ResumeFormLayout below makes the same
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object a, bool b)
        {
            ((Control) a).ResumeLayout(b);
        }

        /// <summary>
        /// Ends the batch initialisation that BeginInit started on a component implementing
        /// ISupportInitialize. The cast throws if the object does not implement that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInit(object a)
        {
            ((ISupportInitialize) a).EndInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object a)
        {
            ((Control) a).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object a, bool b)
        {
            ((Control) a).ResumeLayout(b);
        }

        /// <summary>
        /// Holds the state that one export run needs, so that Run can execute later with no
        /// parameters, for example as a callback.
        /// </summary>
        private sealed class ExportContext
        {
            /// <summary>
            /// The form that Run closes once the modal dialog returns. It is typed as object, so a
            /// non-Form value only fails inside the guarded close.
            /// </summary>
            public object frm;
            /// <summary>
            /// The owning MemberList. Run casts it directly, so anything else throws before any
            /// work begins.
            /// </summary>
            public object cs;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void Run()
            {
                MemberList owner = (MemberList) cs;
                // Runs before the worker is wired up and started, so whatever it prepares on the
                // owner is in place when ExportExcel begins.
                owner.method_20();
                // All three handlers must be attached before RunWorkerAsync, because DoWork is
                // raised as soon as the worker starts. The handlers are added on each call and
                // never removed, so a second Run on the same worker would attach them again.
                AddDoWork(owner.backgroundWorker_0, new DoWorkEventHandler(owner.ExportExcel));
                AddProgressChanged(owner.backgroundWorker_0,
                    new ProgressChangedEventHandler(owner.ExportProgress));
                AddRunWorkerCompleted(owner.backgroundWorker_0,
                    new RunWorkerCompletedEventHandler(owner.ExportFinish));
                // ReportProgress throws InvalidOperationException unless this flag is true, so it
                // has to be set before the worker starts and before ExportExcel reports anything
                // to ExportProgress.
                SetWorkerReportsProgress(owner.backgroundWorker_0, true);
                // Starts DoWork on a thread-pool thread and returns at once. It throws
                // InvalidOperationException if this worker is already busy.
                RunWorkerAsync(owner.backgroundWorker_0);
                // ShowDialog blocks this call until that form is closed. The worker meanwhile runs
                // in the background, and its ProgressChanged and RunWorkerCompleted events reach
                // ExportProgress and ExportFinish on the UI thread.
                ShowDialog(owner.formStateDiagram_0);
                try
                {
                    // Any exception from closing is swallowed, including the InvalidCastException
                    // raised when frm is not a Form, so Run finishes without error once the dialog
                    // returns.
                    CloseForm(frm);
                }
                catch
                {
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void AddDoWork(object a, object b)
            {
                ((BackgroundWorker) a).DoWork += (DoWorkEventHandler) b;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void AddProgressChanged(object a, object b)
            {
                ((BackgroundWorker) a).ProgressChanged += (ProgressChangedEventHandler) b;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void AddRunWorkerCompleted(object a, object b)
            {
                ((BackgroundWorker) a).RunWorkerCompleted += (RunWorkerCompletedEventHandler) b;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetWorkerReportsProgress(object a, bool b)
            {
                ((BackgroundWorker) a).WorkerReportsProgress = b;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void RunWorkerAsync(object a)
            {
                ((BackgroundWorker) a).RunWorkerAsync();
            }

            /// <summary>
            /// The result of ShowDialog is returned to Run, but Run does not read it; the call is
            /// used only to block until the dialog closes.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DialogResult ShowDialog(object a)
            {
                return ((Form) a).ShowDialog();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CloseForm(object a)
            {
                ((Form) a).Close();
            }
        }
    }
}
