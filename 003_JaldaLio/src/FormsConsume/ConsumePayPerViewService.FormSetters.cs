/*
 * Supplies the payment form with a nested job that sends the form's current order and member card
 * data to a card printer, two delegate types for fingerprint device results, and a set of
 * stateless static helpers. Each helper takes its target as object, casts it to the WinForms type
 * that owns the property, event or method, and applies one setting. A target of the wrong type
 * throws InvalidCastException at the cast, before anything is changed.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using NickLee.Common;
using JaldaLio;
using JaldaLio.FormsMember;
using System.Runtime.CompilerServices;

namespace JaldaLio.FormsConsume {
    //收费模块
    public partial class ConsumePayPerViewService : 
        KeyShortcutForm
    {
        /// <summary>
        /// Holds the print job's state as plain objects. PrintPayPer casts opera to IPrintCardOpera and form
        /// to ConsumePayPerViewService, so a wrong type throws InvalidCastException and a null
        /// opera throws NullReferenceException.
        /// </summary>
        private sealed class PrintPayPerJob
        {
            /// <summary>
            /// Receives the PrintPayPer call and must implement IPrintCardOpera by the time the job
            /// runs.
            /// </summary>
            public object opera;
            
            /// <summary>
            /// The form whose fields are read at print time, so it must be a
            /// ConsumePayPerViewService.
            /// </summary>
            public object form;

            /// <summary>
            /// Both fields stay null until the creator assigns them.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public PrintPayPerJob()
            {
            }

            /// <summary>
            /// The order log, order list, m_tempOrderCountInfoList and member card are read from the form when PrintPayPer
            /// runs, not when PrintPayPerJob is filled. Any change made to them before that is what gets
            /// printed.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void PrintPayPer()
            {
                ((JaldaLio.FormsMember.IPrintCardOpera)opera).PrintPayPer(((ConsumePayPerViewService)form).m_modelOrderLog, ((ConsumePayPerViewService)form).listOrder, ((ConsumePayPerViewService)form).m_tempOrderCountInfoList, ((ConsumePayPerViewService)form).m_modelMemberCardInfo);
            }
        }

        /// <summary>
        /// Matches a handler that receives the open result code reported for the fingerprint
        /// device.
        /// </summary>
        private delegate void OpenFingerprintDeviceCompleteDelegate(JaldaLio.Modules.FingerReaderManager.FingerprintDeviceOpenCode openCode);

        /// <summary>
        /// Delivers the verification outcome, the identified fingerprint as a Base64 string and its
        /// match score in a single call.
        /// </summary>
        private delegate void SendFingerprintVerificationCompleteToUIDelegate(bool bVerificationSuccess, string strIdentifyFingerprintBase64, int nIdentifyScore);

        /// <summary>
        /// Anchor flags combine with bitwise OR; for example, Top | Right keeps the control's
        /// distance to those two edges when the parent resizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, System.Windows.Forms.AnchorStyles anchor)
        {
            ((System.Windows.Forms.Control)control).Anchor = anchor;
        }

        /// <summary>
        /// The cast needs a ComboBox, so passing a ListBox throws even though both are list
        /// controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownStyle(object comboBox, System.Windows.Forms.ComboBoxStyle style)
        {
            ((System.Windows.Forms.ComboBox)comboBox).DropDownStyle = style;
        }

        /// <summary>
        /// Accepts any ListControl, so it works for ComboBox and ListBox alike.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object listControl, bool enabled)
        {
            ((System.Windows.Forms.ListControl)listControl).FormattingEnabled = enabled;
        }

        /// <summary>
        /// Adds rather than replaces, so subscribing the same handler twice makes it run twice on
        /// each change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChangedHandler(object comboBox, object handler)
        {
            ((System.Windows.Forms.ComboBox)comboBox).SelectedIndexChanged += (System.EventHandler)handler;
        }

        /// <summary>
        /// With AutoScaleMode.Font, this is the font size the layout was designed for, and controls
        /// are scaled by the ratio of the current font size to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, System.Drawing.SizeF dimensions)
        {
            ((System.Windows.Forms.ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        /// <summary>
        /// The mode decides whether AutoScaleDimensions is measured in font units or DPI.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, System.Windows.Forms.AutoScaleMode mode)
        {
            ((System.Windows.Forms.ContainerControl)container).AutoScaleMode = mode;
        }

        /// <summary>
        /// ClientSize excludes the border and title bar, so the outer form ends up larger than this
        /// size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Form)form).ClientSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            // This is the live collection, returned as object, so adding to it changes the
            // control's children.
            return ((System.Windows.Forms.Control)control).Controls;
        }

        /// <summary>
        /// The name is cast to string, so a non-string value throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        /// <summary>
        /// Activated fires every time the form gains focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddActivatedHandler(object form, object handler)
        {
            ((System.Windows.Forms.Form)form).Activated += (System.EventHandler)handler;
        }

        /// <summary>
        /// Unlike Activated, Load fires once, before the form is first shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object form, object handler)
        {
            ((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler;
        }

        /// <summary>
        /// Passing true runs layout right away for pending changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }
        
        /// <summary>
        /// Forces the layout logic to run now for the control and its children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }

        /// <summary>
        /// Ends the batch of settings begun by BeginInit, after which the component applies them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndComponentInit(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Has the same body as ResumeControlLayout and accepts any Control, not only forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }
    }
}
