/*
 * Holds the chosen station and its open order from construction, and fills the list with free
 * stations only when the form loads. The OK button and a double-click on the list both run
 * btnOk_Click. It sends the old station id, the new station id and the order code to
 * AreaInfo.ChangeArea. Only when that succeeds does it raise changeEvent and close the form. A
 * missing selection or a failed change leaves the form open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.frmPattern
{
    /// <summary>
    /// 换台: moves an open station's order to a free station of the same area class; on success
    /// changeEvent reports the old station, the new one and the order's area info.
    /// </summary>
    public class ChangeArea : KeyShortcutForm
    {
        /// <summary>
        /// Station being left; both fields may be null, which ChangeArea_Load checks before
        /// anything else uses them.
        /// </summary>
        private readonly ModelArea parArea;
        private readonly ModelAreaInfo areaInfo;
        private Label lblFrom;
        private ListBox lstArea;
        private Button btnOk;
        private Button btnCancel;

        /// <summary>
        /// 换台完成
        /// </summary>
        public event changeEventHander changeEvent;

        public ChangeArea(ModelArea parArea, ModelAreaInfo areaInfo)
        {
            this.parArea = parArea;
            this.areaInfo = areaInfo;
            InitializeComponent();
            // Hooked after InitializeComponent, so the list exists when the free stations are
            // added.
            this.Load += new EventHandler(this.ChangeArea_Load);
        }

        private void InitializeComponent()
        {
            this.lblFrom = new Label();
            this.lstArea = new ListBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblFrom.Location = new Point(10, 10);
            this.lblFrom.Size = new Size(300, 20);
            this.lstArea.Location = new Point(10, 35);
            this.lstArea.Size = new Size(300, 200);
            this.lstArea.DisplayMember = "AreaCode";
            this.lstArea.DoubleClick += new EventHandler(this.btnOk_Click);
            this.btnOk.Text = "确定";
            this.btnOk.Location = new Point(150, 245);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(235, 245);
            this.btnCancel.Click += delegate { this.Close(); };
            this.ClientSize = new Size(320, 280);
            this.Controls.AddRange(new Control[] { this.lblFrom, this.lstArea, this.btnOk, this.btnCancel });
            this.Name = "ChangeArea";
            this.Text = "换台";
            this.ResumeLayout(false);
        }

        private void ChangeArea_Load(object sender, EventArgs e)
        {
            // Without a station and its order info there is nothing to move, so the form closes
            // before any list is filled.
            if (parArea == null || areaInfo == null)
            {
                MessageBox.Show("该包间未开台", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
                return;
            }
            this.lblFrom.Text = "当前包间: " + parArea.AreaName + "    请选择空闲包间:";
            // A null result leaves the list empty, so btnOk_Click can only show its selection
            // prompt.
            List<ModelArea> leisure = new Area().GetLeisureAreaByAreaClassId(parArea.AreaClassID);
            if (leisure != null)
            {
                foreach (ModelArea area in leisure)
                {
                    // Whole ModelArea objects are added; DisplayMember shows their AreaCode, and
                    // btnOk_Click casts SelectedItem back to read the id.
                    this.lstArea.Items.Add(area);
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ModelArea area = this.lstArea.SelectedItem as ModelArea;
            if (area == null)
            {
                MessageBox.Show("请选择要换到的包间", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // On false the form stays open, so another station can be tried.
            if (!new AreaInfo().ChangeArea(parArea.ID, area.ID, areaInfo.OrderCode))
            {
                MessageBox.Show("换台失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (changeEvent != null)
            {
                // Raised before Close, so handlers run while this form is still open.
                changeEvent(parArea, area, areaInfo);
            }
            this.Close();
        }
    }
}
