/*
 * Shows departments in a tree on the left and their staff in a grid on the right, and runs add,
 * edit and delete actions for both. Each tree node's Name holds a department ID as "class_" plus
 * the ID; the loaders build that format and the handlers parse it back. Right-click handlers
 * select the clicked node or row and then show a context menu. Menu items and buttons either
 * delete through the BLL and reload, or open StaffDepartmentSet with refreshStaff attached to its
 * StaffManaged event, so the tree and grid reload after changes made in that dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.Modules;
using JaldaLio.frmReport;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.SystemManager
{
    public partial class StaffManager : KeyShortcutForm
    {
        public StaffManager()
        {
            InitializeComponent();
        }

        //部门和员工管理窗体

        //------------------------员工管理窗体-------------------------------
        private void StaffManager_Load(object sender, EventArgs e)
        {
            // The tree is built first because loadStaffOfClass reads its selected node; with no
            // node selected, classID stays 0 and every employee is listed.
            loadAllStaffClass();//读取数据库
            loadStaffOfClass();//读取数据库
        }

        //加载全部部门
        private void loadAllStaffClass()
        {
            //创建新节点对象
            TreeNode node;

            //新建一个全部节点
            node = new TreeNode();//创建全部节点
            node.Text = "全部部门";
            // ID 0 marks the "all" node: loadStaffOfClass treats 0 as no filter, and the
            // right-click and delete handlers use it to block editing or deleting this node.
            node.Name = "class_0";
            node.Expand();
            node.Checked = true;
            //加载全部部门，作为全部节点的子节点
            DataRowCollection r = new CysaLix.BLL.StaffClass().GetList("").Rows;
            foreach (DataRow row in r)
            {
                TreeNode classNode = new TreeNode();
                classNode.Text = row["ClassName"].ToString();
                // An ID of 5 gives "class_5"; the readers strip "class_" and parse 5 back, so the
                // name must keep this exact form.
                classNode.Name = "class_"+row["ID"].ToString();
                node.Nodes.Add(classNode);
            }

            //将树形控件予以清空
            treeViewStaffClass.Nodes.Clear();
            treeViewStaffClass.Nodes.Add(node);
        }

        //加载某部门的员工
        private void loadStaffOfClass()
        {
            int classID = 0;
            List<cyvanor> ygList;
            //数据查询条件：
            if (treeViewStaffClass.SelectedNode != null)
            {
                //将节点的名字转换为ID
                classID = int.Parse(treeViewStaffClass.SelectedNode.Name.Replace("class_", ""));
            }

            if (classID != 0)
            {
                ygList = CysaLix.BLL.EmployeeManager.Instance.getYGModelList(classID);
            }
            //查所有员工
            else
            {
                ygList = CysaLix.BLL.EmployeeManager.Instance.getAllYGModelList();
            }
            //将列表予以清空

            dataGridView_List.Rows.Clear();

            //绑定数据list
            foreach (cyvanor yg in ygList)
            {
                // Values must follow the designer's column order (ID, v_no, name, sex, phone,
                // address, remark), because handlers read the primary key back from the hidden
                // Column_ID cell by name.
                dataGridView_List.Rows.Add(yg.pk.ToString(), yg.v_no, yg.v_name, yg.v_sex, yg.v_phone, yg.v_address, yg.v_remark);
            }
            
        }

        //刷新部门和员工界面
        private void refreshStaff()
        {
            loadAllStaffClass();
            loadStaffOfClass();
        }

        //右键单击列表菜单 ，菜单项点击时间
        private void ToolStripMenuItem_AddClas_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender; 
            // This reads the node selected by treeView_Class_NodeMouseClick before it opened this
            // menu; the ID and name are read even for Add, where they go unused.
            int classID = int.Parse(treeViewStaffClass.SelectedNode.Name.Replace("class_", ""));
            string className = (string)treeViewStaffClass.SelectedNode.Text;

            string itemName; 
            if ((itemName = item.Name) == null)
            {

            }
            else if (itemName == "ToolStripMenuItem_AddClass")
            {
                StaffDepartmentSet pass = new StaffDepartmentSet();
                // Subscribing refreshStaff lets the dialog reload this form's tree and grid when
                // it raises StaffManaged.
                pass.StaffManaged += new StaffManagedHandler(refreshStaff);
                // AddType 1 opens the dialog for a new department; the staff handlers use 2 for a
                // new employee.
                pass.AddType = 1;
                pass.ShowDialog();

            }

            else if (itemName == "ToolStripMenuItem_EditClass")
            {
                StaffDepartmentSet pass = new StaffDepartmentSet();
                pass.StaffManaged += new StaffManagedHandler(refreshStaff);
                // Setting CurrentClassID rather than AddType opens the dialog on the chosen
                // department for editing.
                pass.CurrentClassID = classID;
                pass.ShowDialog();

            }

            else if (itemName == "ToolStripMenuItem_DeleteClass")
            {
                // The root node parses to 0, so it can never be deleted here even if the menu item
                // is enabled.
                if (classID != 0)
                {
                    if (MessageBox.Show("您确定要删除此部门么？删除部门的同时将删除此部门下的全部员工，以及员工提成记录。", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // The message, log entry and reload happen only when Delete returns true;
                        // on false nothing is shown.
                        if (new CysaLix.BLL.StaffClass().Delete(classID))
                        {
                            MessageBox.Show("部门删除成功");
                            SystemLogManager.writeOperationLog("员工管理", ManagerType.ManagerDelete, "删除部门：" + className + "，以及该部门相关的数据");
                            loadAllStaffClass();
                            loadStaffOfClass();
                        }
                    }
                }
            }


        }

        //右键单击员工列表菜单 ，菜单项点击时间
        private void ToolStripMenuItem_StaffAdd_Click(object sender, EventArgs e)
        {
            int staffPK = 0;
            string staffName = "";
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // Only Add works without a row; the other items read the row selected by
            // dataGridView_List_CellMouseClick before it opened this menu.
            if (item.Name != "ToolStripMenuItem_Add")
            {
                staffPK = int.Parse(dataGridView_List.SelectedRows[0].Cells["Column_ID"].Value.ToString());
                staffName = dataGridView_List.SelectedRows[0].Cells["Column_Name"].Value.ToString();
            }

            string itemName; 
            if ((itemName = item.Name) == null)
            {

            }
            else if (itemName == "ToolStripMenuItem_Delete")
            {
                if (staffPK != 0)
                {
                    if (MessageBox.Show("您确定要删除此员工，以及该员工的提成记录？", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // The employee record is deleted first and then any login account tied to
                        // the same primary key.
                        CysaLix.BLL.EmployeeManager.Instance.ygDelete(staffPK);
                        LoginManager.Instance.deleteAccountByYgpk(staffPK);
                        MessageBox.Show("员工删除成功");
                        SystemLogManager.writeOperationLog("员工管理", ManagerType.ManagerDelete, "删除员工：" + staffName + "，以及该员工相关的数据");

                        // Both the tree and the grid are reloaded so the list no longer shows the
                        // deleted employee.
                        loadAllStaffClass();
                        loadStaffOfClass();
                    }
                }
            }
            else if (itemName == "ToolStripMenuItem_Edit")
            {
                StaffDepartmentSet pass = new StaffDepartmentSet();
                pass.StaffManaged += new StaffManagedHandler(refreshStaff);
                pass.CurrentStaffID = staffPK;
                pass.ShowDialog();
            }
            else if (itemName == "ToolStripMenuItem_Add")
            {
                StaffDepartmentSet pass = new StaffDepartmentSet();
                pass.StaffManaged += new StaffManagedHandler(refreshStaff);
                pass.AddType = 2;
                pass.ShowDialog();
            }

            else if (itemName == "ToolStripMenuItem_Money")
            {
                //查看员工提成
                StaffMoneyReport smr = new StaffMoneyReport();
                // The report is given the employee's name, not the primary key.
                smr.CurrentStaffName = staffName;
                smr.ShowDialog();
            }

        }

        /// <summary>
        /// Does the same as the staff menu's Add item: the dialog opens with AddType 2.
        /// </summary>
        private void myButton_AddStaff_Click(object sender, EventArgs e)
        {
            StaffDepartmentSet pass = new StaffDepartmentSet();
            pass.StaffManaged += new StaffManagedHandler(refreshStaff);
            pass.AddType = 2;
            pass.ShowDialog();
        }

        /// <summary>
        /// Does the same as the department menu's Add item: the dialog opens with AddType 1.
        /// </summary>
        private void myButton_AddStaffClass_Click(object sender, EventArgs e)
        {
            StaffDepartmentSet pass = new StaffDepartmentSet();
            pass.StaffManaged += new StaffManagedHandler(refreshStaff);
            pass.AddType = 1;
            pass.ShowDialog();
        }

        //树形控件选择节点后事件 
        private void treeView_Class_AfterSelect(object sender, TreeViewEventArgs e)
        {
            //加载所选部门的员工
            loadStaffOfClass();
        }


        private void treeView_Class_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The clicked node is selected before the menu opens so
                // ToolStripMenuItem_AddClas_Click acts on it; the selection also fires
                // AfterSelect, which reloads the grid for that department.
                treeViewStaffClass.SelectedNode = e.Node;
                // Converting the screen cursor position into tree coordinates places the menu at
                // the mouse pointer.
                Point p = treeViewStaffClass.PointToClient(System.Windows.Forms.Cursor.Position);
                contextMenuStrip_Class.Show(treeViewStaffClass, p);

                // Edit and delete are disabled for the "all" node and enabled for every department
                // node.
                if (e.Node.Name.Equals("class_0"))
                {
                    ToolStripMenuItem_EditClass.Enabled = false;
                    ToolStripMenuItem_DeleteClass.Enabled = false;
                }
                else
                {
                    ToolStripMenuItem_EditClass.Enabled = true;
                    ToolStripMenuItem_DeleteClass.Enabled = true;
                }
            }
        }

        private void dataGridView_List_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // RowIndex is -1 for the column header, so right-clicking the header opens no
                // menu.
                if (e.RowIndex != -1)
                {
                    // The menu handlers read SelectedRows[0]; with MultiSelect off, selecting this
                    // row makes it that first row.
                    dataGridView_List.Rows[e.RowIndex].Selected = true;
                    Point p = dataGridView_List.PointToClient(System.Windows.Forms.Cursor.Position);
                    contextMenuStrip_Staff.Show(dataGridView_List, p);
                }
            }
        }

        private void dataGridView_List_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The check keeps a double click on an empty grid from indexing a missing row;
            // otherwise the selected employee opens in the dialog for editing.
            if (dataGridView_List.SelectedRows.Count != 0)
            {
                int pk = int.Parse(dataGridView_List.SelectedRows[0].Cells["Column_ID"].Value.ToString());
                StaffDepartmentSet pass = new StaffDepartmentSet();
                pass.StaffManaged += new StaffManagedHandler(refreshStaff);
                pass.CurrentStaffID = pk;
                pass.ShowDialog();
            }
        }
    }
}
