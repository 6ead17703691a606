/*
 * Builds and refreshes the area tabs of the pattern form. A background worker loads the area
 * classes and passes them to the form through a progress report; the progress handler rebuilds one
 * tab per class, or a single placeholder tab with an add link when there are none. After tabs
 * exist, loadRoomOfArea fills the selected class and status counts update. Mouse-down on an area
 * tile recolours it by status, a successful consumption reloads the areas, and AreaStop hands
 * status changes to the business layer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JaldaLio.ZENRARENControls;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.frmPattern
{
    public partial class PatternMain : KeyShortcutForm
    {
        #region 场地选择事件
        //消费
        private void tControl_MouseDown_1(object sender, MouseEventArgs e)
        {
            // Right and middle clicks are ignored, so only a left press marks a tile.
            if (e.Button != MouseButtons.Left) return;

            // Only tiles of type ZENRARENPatternItem whose Tag holds a ModelArea are handled;
            // anything else is ignored without error.
            ZENRARENPatternItem pitem = sender as ZENRARENPatternItem;
            if (pitem == null) return;
            ModelArea area = pitem.AreaModel as ModelArea;
            if (area == null) return;
            pitem.AreaModel = area;
            pitem.GetlblName.Text = string.Format("{0}({1})", area.AreaName, area.AreaCode);
            // Status 0 gets light green, 1 gets c_Zhanyong and 3 gets c_TingYong; status 2 and any
            // other value keep the current colour.
            switch (area.AreaStatus)
            {
                case 0:
                    pitem.GetPictureBox.BackColor = System.Drawing.Color.FromArgb(205, 255, 204);
                    break;
                case 1:
                    pitem.GetPictureBox.BackColor = c_Zhanyong;
                    break;
                case 2:
                    break;
                case 3:
                    pitem.GetPictureBox.BackColor = c_TingYong;
                    break;
            }
            // Each press moves the picture box one pixel right and down, and repeated presses add
            // up, e.g. three presses shift it by (3,3).
            pitem.GetPictureBox.Location = new Point(pitem.GetPictureBox.Location.X + 1, pitem.GetPictureBox.Location.Y + 1);
        }
        #endregion
        public void lnk_LinkAddSiteClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reuses the toolbar handler with tbtnArea as sender, so the link does whatever that
            // button does.
            tbtnArea_Click(tbtnArea, null);
        }
        #region 装载场地、生成场地样式标签
        private void TControl_TabIndexChanged(object sender, System.EventArgs e)
        {
            loadRoomOfArea();
        }
        #region 场地信息、分类(后台线程)
        private void backgroundWorker_0_DoWork(object sender, DoWorkEventArgs e)
        {
            List<ModelAreaClass> items = new CysaLix.BLL.AreaClass().GetAreaClassList();

            // The list goes out as UserState so the tabs are built in the ProgressChanged handler,
            // not inside DoWork.
            backgroundWorker1.ReportProgress(10, items);
        }
        public void lnk_LinkClickedAddAreaClass(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tbtnArea_Click(tsbtnAreaClass, null);
        }
        private void backgroundWorker_0_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // A missing or wrongly typed payload returns early and leaves the existing tabs
            // untouched.
            List<ModelAreaClass> list = e.UserState as List<ModelAreaClass>;
            if (list == null)
            {
                return;
            }
            // Tabs are cleared first so that repeated loads do not pile up duplicate pages.
            tcAreaClass.TabPages.Clear();
            TabPage tp;
            if (list.Count <= 0)
            {
                tp = new TabPage();
                tp.BackColor = System.Drawing.Color.Transparent;
                tp.Text = "无场地";
                tp.Name = "null";
                tcAreaClass.TabPages.Add(tp);
                //暂无场地 
                Label label = new Label();
                label.Text = "暂无场地";
                label.Location = new System.Drawing.Point(20,30);
                //添加场地
                LinkLabel lnk = new LinkLabel();
                lnk.LinkClicked +=lnk_LinkAddSiteClicked;
                lnk.Text = "添加场地";
                lnk.Location = new System.Drawing.Point(20,60);
                // After the clear the placeholder is the only page, so SelectedTab is that page.
                tcAreaClass.SelectedTab.Controls.Add(label);
                tcAreaClass.SelectedTab.Controls.Add(lnk);
                return;

            }

            foreach (var item in list)
            {
                // This loop runs once, so each class adds exactly one tab.
                for (int i = 0; i < 1; i++)
                {
                    tp = new TabPage();
                    tp.BackColor = System.Drawing.Color.Transparent;
                    tp.Text = item.AreaName;
                    // The class model is kept in Tag so later code can tell which class a tab
                    // stands for.
                    tp.Tag = item;

                    tcAreaClass.TabPages.Add(tp);
                }
            }
            // With three classes there are three tabs, and the first one is selected before its
            // areas are loaded.
            if (tcAreaClass.TabCount > 0)
            {
                //场地选中第一个
                tcAreaClass.SelectedIndex = 0;
                loadRoomOfArea();
                updateAreaStatusCount();
            }

        }
        #endregion
        #endregion
        #region 重新加载场地消费信息
        public void cAccount_CousumeOver(string orderCode,bool isOk)
        {
            // A failed consumption leaves the current area view and info as they are.
            if (!isOk) return;
            loadRoomOfArea();
            clearAreaInfo();
        } 
        #endregion
        #region 场地暂用
        public int AreaStop(int areaId, int status,int updateStatused)
        {
            CysaLix.BLL.Area bllArea = new CysaLix.BLL.Area();
            // Returns the business layer's result unchanged.
            return bllArea.UpdateStatus(areaId, status, updateStatused);
        }
        #endregion
    }
}
