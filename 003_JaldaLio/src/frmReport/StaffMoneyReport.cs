/*
 * Shows one staff member's commission records from the cyvanortc_t table for a chosen date range,
 * binds them to a grid and totals the Money column. The constructor presets the range, Load runs
 * the first query, and btnQuery_Click re-runs it with the current pickers. The internal static
 * helpers each cast an untyped argument to a WinForms or control-library type and read or set one
 * member; a wrong argument type throws InvalidCastException.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using JaldaLio.CysaLix.DBUtility;
using ZENRARENControlLibrary;

namespace JaldaLio.frmReport
{
    public partial class StaffMoneyReport : KeyShortcutForm 
    {
        /// <summary>员工姓名：报表按姓名查提成</summary>
        public string CurrentStaffName { get; set; }

        /// <summary>
        /// Presets the range to the current month so far, e.g. on the 17th AddDays(1 - 17) moves
        /// back 16 days to the 1st.
        /// </summary>
        public StaffMoneyReport()
        {
            InitializeComponent();
            dtpStart.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            dtpEnd.Value = DateTime.Today;
        }

        /// <summary>
        /// CurrentStaffName must be assigned before the form loads, or the title shows no name and
        /// the query matches StaffName equal to an empty string.
        /// </summary>
        private void StaffMoneyReport_Load(object sender, EventArgs e)
        {
            Text = "员工提成 - " + CurrentStaffName;
            // Runs the query once so the grid is filled on opening.
            btnQuery_Click(sender, e);
        }

        /// <summary>
        /// OleDb binds ? placeholders by position, not by the @ names, so the three parameters must
        /// stay in the same order as the placeholders in the SQL text.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            DataTable dt = DbHelperOleDb.Query("select CreateTime,OrderCode,GoodsName,ClassName,MoneyLimit,[Money],Remark from cyvanortc_t where StaffName=? and CreateTime>=? and CreateTime<? order by CreateTime",
                new OleDbParameter("@n", CurrentStaffName ?? ""), new OleDbParameter("@s", dtpStart.Value.Date), new OleDbParameter("@e", dtpEnd.Value.Date.AddDays(1))).Tables[0];
            dataGridView1.DataSource = dt;
            decimal total = 0;
            // Rows whose Money is DBNull count as zero instead of failing in Convert.ToDecimal; an
            // empty result leaves total at 0.
            foreach (DataRow r in dt.Rows) total += r["Money"] == DBNull.Value ? 0 : Convert.ToDecimal(r["Money"]);
            // Shows the row count and the total to two decimals, e.g. 12.5 becomes "12.50".
            lblTotal.Text = "笔数：" + dt.Rows.Count + "  提成合计：" + total.ToString("0.00");
        }

        /// <summary>
        /// Returns the grid's row template as object so SetRowHeight can cast it back to
        /// DataGridViewRow.
        /// </summary>
        internal static object GetRowTemplate(object f) { return ((DataGridView)f).RowTemplate; }
		internal static void SetRowHeight(object f, int x) { ((DataGridViewRow)f).Height = x; }
		internal static void SetSelectionMode(object c, DataGridViewSelectionMode d) { ((DataGridView)c).SelectionMode = d; }
		internal static void SetColumnAutoSizeMode(object e, DataGridViewAutoSizeColumnMode f) { ((DataGridViewColumn)e).AutoSizeMode = f; }
		/// <summary>
		/// The value argument is cast to string; a null value passes the cast and is assigned as
		/// null.
		/// </summary>
		internal static void SetColumnHeaderText(object c, object s) { ((DataGridViewColumn)c).HeaderText = (string)s; }
		internal static void SetColumnName(object a, object ss) { ((DataGridViewColumn)a).Name = (string)ss; }
		internal static void SetBandReadOnly(object s, bool k) { ((DataGridViewBand)s).ReadOnly = k; }
		internal static void SetColumnWidth(object j, int l) { ((DataGridViewColumn)j).Width = l; }
		internal static void SetBandVisible(object g, bool p) { ((DataGridViewBand)g).Visible = p; }
		internal static void SetCellStyleAlignment(object m, DataGridViewContentAlignment c) { ((DataGridViewCellStyle)m).Alignment = c; }
		internal static void SetCellStyleFormat(object r, object format) { ((DataGridViewCellStyle)r).Format = (string)format; }
		internal static void SetCellStylePadding(object u, System.Windows.Forms.Padding g) { ((DataGridViewCellStyle)u).Padding = g; }
		/// <summary>
		/// The style argument must be a DataGridViewCellStyle, as built up through the SetCellStyle
		/// helpers.
		/// </summary>
		internal static void SetBandDefaultCellStyle(object a, object b) { ((DataGridViewBand)a).DefaultCellStyle = (DataGridViewCellStyle)b; }
		internal static Color GetDimGray() { return Color.DimGray; }
		internal static void SetTextBoxBorderColor(object a, Color b) { ((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)a).BorderColor = b; }
		internal static void SetTextBoxHasBorder(object g, bool h) { ((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)g).HasBorder = h; }
		internal static void SetTextBoxItemHeight(object t, int u) {  ((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)t).ItemHeight = u; }
		internal static void SetTextBoxNullText(object e, object f) { ((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)e).NullText = (string)f ; }
		internal static void SetTextBoxNullTextFont(object k, object l) {((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)k).NullTextFont = (Font)l ; }
		internal static void SetTextBoxNullTextForeColor(object h, Color i) {((ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx)h).NullTextForeColor = i ; }
		internal static void SetAccessibleRole(object z, AccessibleRole ss) {((Control)z).AccessibleRole = ss; }
		/// <summary>
		/// Returns the button's FlatAppearance, which is the object SetMouseDownBackColor and
		/// SetMouseOverBackColor expect.
		/// </summary>
		internal static object GetFlatAppearance(object t) { return ((ButtonBase)t).FlatAppearance; }
		internal static void SetMouseDownBackColor(object a, Color b) { ((FlatButtonAppearance)a).MouseDownBackColor = b; }
		internal static void SetMouseOverBackColor(object o, Color z) { ((FlatButtonAppearance)o).MouseOverBackColor = z; }
		internal static void SetForeColor(object u, Color ts) { ((Control)u).ForeColor = ts; }
		internal static void SetImageTextSpace(object k, int l) { ((ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx)k).ImageTextSpace = l; }
		/// <summary>
		/// Adds rather than replaces, so calling it twice with the same handler makes it run twice
		/// per click.
		/// </summary>
		internal static void AddClickHandler(object w, object df) { ((Control)w).Click += (EventHandler)df; }
		internal static void SetDialogResult(object d, DialogResult r) { ((Button)d).DialogResult = r; }
		internal static void SetDropDownStyle(object hny, ComboBoxStyle hgv) { ((ComboBox)hny).DropDownStyle = hgv; }
		internal static void SetFormattingEnabled(object vcfr, bool ytr) { ((ListControl)vcfr).FormattingEnabled = ytr; }
		/// <summary>
		/// Needs an object array; a string[] also casts through array covariance.
		/// </summary>
		internal static void AddComboBoxItems(object der, object ser) { ((ComboBox.ObjectCollection)der).AddRange((object[])ser); }
		internal static void SetDateTimePickerFormat(object picker, DateTimePickerFormat erfgv) { ((DateTimePicker)picker).Format = erfgv;}
		internal static void SetShowCheckBox(object c, bool q) { ((DateTimePicker)c).ShowCheckBox = q; }
		internal static void SetDateTimePickerValue(object po, DateTime dfp) { ((DateTimePicker)po).Value = dfp; }
		internal static void SetAutoScaleDimensions(object dra, SizeF dfgav) { ((ContainerControl)dra).AutoScaleDimensions = dfgav; }
		internal static void SetAutoScaleMode(object dr, AutoScaleMode dwe) { ((ContainerControl)dr).AutoScaleMode = dwe; }
		internal static void SetClientSize(object ytu, Size vbh) { ((Form)ytu).ClientSize = vbh ; }
		internal static object GetControls(object cx) { return ((Control)cx).Controls ;}
		internal static void SetFormBorderStyle(object v, FormBorderStyle b) { ((Form)v).FormBorderStyle = b;}
		/// <summary>
		/// ResourceManager.GetObject returns null when the key is absent, so SetFormIcon would then
		/// receive null.
		/// </summary>
		internal static object GetResourceObject(object us, object vf) { return ((ResourceManager)us).GetObject((string)vf);}
		internal static void SetFormIcon(object yt, object ftcv) { ((Form)yt).Icon = (Icon)ftcv ; }
		internal static void SetMaximizeBox(object ac, bool s) { ((Form)ac).MaximizeBox = s ; }
		internal static void SetMinimizeBox(object r, bool g) { ((Form)r).MinimizeBox = g ; }
		internal static void SetControlName(object er, object dv) { ((Control)er).Name = (string)dv ; }
		internal static void AddLoadHandler(object yhg, object rfb) { ((Form)yhg).Load += (EventHandler)rfb ; }
		internal static void ResumeControlLayout(object sew, bool dsf) { ((Control)sew).ResumeLayout(dsf) ; }
		internal static void PerformControlLayout(object cbx) { ((Control)cbx).PerformLayout() ;}
		/// <summary>
		/// Ends the batch initialisation of the control passed in, which must implement
		/// ISupportInitialize.
		/// </summary>
		internal static void EndInitialize(object cfd) { ((ISupportInitialize)cfd).EndInit() ;}
		/// <summary>
		/// Does the same as ResumeControlLayout, casting to Control and calling ResumeLayout with
		/// the given flag.
		/// </summary>
		internal static void ResumeFormLayout(object sd, bool sf) { ((Control)sd).ResumeLayout(sf);}}
}
