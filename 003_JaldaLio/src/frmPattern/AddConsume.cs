/*
 * Lets the user pick goods for one consumption order, tied to an area and a member card, and keeps
 * a running total in lblMoney. On load it reads the goods classes and goods and builds a tree:
 * class nodes nest by parentID, and each goods leaf carries its ModelGoods in Tag. FindGoods works
 * on the order grid. When an item already has a row, it raises that row's quantity by one after
 * the stock and combo-component checks. It then recomputes the line's discount total and points
 * and adds one discounted unit to Money. Subscribers attach to ConsumeChangeEvent through
 * lock-free add and remove accessors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using JaldaLio.CysaLix;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using System.Threading;
using DevComponents.DotNetBar;

namespace JaldaLio.frmPattern
{
    /// <summary>
    /// 添加消费商品窗口
    /// </summary>
    public partial class AddConsume : KeyShortcutForm
    {
        /// <summary>
        /// Load reads AreaCode from this area, so it must be set before the form is shown.
        /// </summary>
        ModelArea consumeArea;//消费区域
        /// <summary>
        /// CardID "0" marks the walk-in card, whose lines earn zero points in FindGoods; any other
        /// card has points divided by CardLevel.Point.
        /// </summary>
        ModelMemCard consumeMemCard;//消费会员

        ConsumeChange consumeChange;//选择商品触发事件

        private string orderCode;   //消费单号
        /// <summary>
        /// FindGoods adds Price × Percent to this for each added unit, rather than re-adding the
        /// recomputed line total.
        /// </summary>
        private decimal money = 0.00M;  //显示消费总金额
        public int CurrentGoodsNumber = 0;  //当前所选单位商品总数
        public decimal CurrentGoodsPrice = 0;   //当前所选单位商品单价
        public decimal CurrentGoodsPercent = 0; //当前所选单位商品折扣
        public int CurrentGoodsPoint = 0;       //当前所选单位商品积分

        /// <summary>
        /// 消费单号
        /// </summary>
        public string OrderCode
        {
            get { return orderCode; }
            set { orderCode = value; }
        }

        /// <summary>
        /// 消费区域
        /// </summary>
        public ModelArea ConsumeArea
        {
            get { return consumeArea; }
            set { consumeArea = value; }
        }

        /// <summary>
        /// 消费会员
        /// </summary>
        public ModelMemCard ConsumeMemCard
        {
            get { return consumeMemCard; }
            set { consumeMemCard = value; }
        }
        string[] goodsColumns;      //用于存储列头名称
        private int goodsClassID = 0;   //当前大类ID
        private int goodsItemID = 0;    //当前小类ID

        /// <summary>
        /// 显示消费金额
        /// </summary>
        public decimal Money
        {
            get { return money; }
            set { money = value; }
        }

        /// <summary>
        /// 初始化构造函数
        /// </summary>
        public AddConsume(string orderCode, ModelArea area, ModelMemCard memCard)
        {
            InitializeComponent();
            this.orderCode = orderCode;
            this.consumeArea = area;
            // A walk-in order (card "0") whose card row is not stored yet is served as the walk-in card.
            this.consumeMemCard = memCard ?? new ModelMemCard { CardID = "0", Name = "散客消费" };
        }

        /// <summary>
        /// 窗体载入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddConsume_Load(object sender, EventArgs e)
        {
            btnSubmit.Focus();
            // Only the last Focus call takes effect, so the key box ends up focused.
            textBox_Key.Focus();
            dgvGoods.AllowUserToAddRows = false; //设置不在最后一行显示星号
            // Only indexes 0 to 6 are styled, so any column after the seventh keeps its default
            // header colour.
            dgvGoods.Columns[0].HeaderCell.Style.BackColor = Color.White;
            dgvGoods.Columns[1].HeaderCell.Style.BackColor = Color.White;
            dgvGoods.Columns[2].HeaderCell.Style.BackColor = Color.White;
            dgvGoods.Columns[3].HeaderCell.Style.BackColor = Color.White;
            dgvGoods.Columns[4].HeaderCell.Style.BackColor = Color.White;
            dgvGoods.Columns[5].HeaderCell.Style.BackColor = Color.White;
            dgvGoods.Columns[6].HeaderCell.Style.BackColor = Color.White;
            lblAreaName.Text = ConsumeArea.AreaCode;
            // The tree is built during Load itself, so the form waits for both data reads before
            // it is usable.
            LoadProductTree();
        }

        /// <summary>
        /// 载入商品树
        /// </summary>
        private void LoadProductTree()
        {
            // The first table must hold the ID, parentID and ClassName columns that the tree
            // builders select and read.
            DataTable classTable = new CysaLix.BLL.GoodsClass().GetListByCache().Tables[0];
            List<ModelGoods> goodsList = new CysaLix.BLL.Goods().GetGoods();
            // Invoke runs getProductTree on the form's own thread; when called from Load it runs
            // at once and returns after the tree is built.
            Invoke(new ProductTreeInvokHandler(getProductTree), new object[] { classTable, goodsList });
        }

        /// <summary>
        /// 读取商品资料
        /// </summary>
        /// <param name="classTable">分类表</param>
        /// <param name="goodsList"></param>
        private void getProductTree(DataTable classTable, List<ModelGoods> goodsList)
        {
            // Clearing first keeps a repeated load from duplicating every node.
            tvwGoods.Nodes.Clear();
            // Only top-level classes (parentID 0) start here; each one pulls in its own subtree.
            foreach (DataRow dr in classTable.Select("parentID=0"))
            {
                TreeNode node = new TreeNode();
                node.Text = dr["ClassName"].ToString();
                node.Name = "class_" + dr["ID"].ToString();
                node.ForeColor = Color.FromArgb(64, 0, 0);
                // Sub-class nodes are added before the class's own goods, so at each level
                // sub-classes are listed above goods.
                getChildNodes(ref node, classTable, ref goodsList, dr["ID"].ToString());
                getRootNodesGoods(ref node, ref goodsList, dr["ID"].ToString());
                tvwGoods.Nodes.Add(node);
            }
            tvwGoods.ExpandAll();
            label_Tree_load.Visible = false;
        }
        /// <summary>
        /// 获取分类信息
        /// </summary>
        /// <param name="parentNode">节点信息</param>
        /// <param name="classTable">分类表</param>
        /// <param name="goodsList">商品列表</param>
        /// <param name="itemID">类目ID</param>
        private void getChildNodes(ref TreeNode parentNode, DataTable classTable, ref List<ModelGoods> goodsList, string itemID)
        {
            // With no goods at all, no sub-class nodes are built, and only the top-level class
            // nodes remain.
            if (goodsList == null || goodsList.Count == 0) return;
            // The filter is built from the parent's ID text, for example "parentID=5" for itemID
            // "5". The recursion stops only at classes with no children, so parentID links must
            // not form a cycle.
            foreach (DataRow row in classTable.Select("parentID=" + itemID + ""))
            {
                TreeNode childNode = new TreeNode();
                childNode.Name = "class_" + row["ID"].ToString();
                childNode.Text = row["ClassName"].ToString();
                childNode.ForeColor = Color.FromArgb(64, 0, 0);
                // The child's subtree is finished before the child is attached and before its
                // goods are appended.
                getChildNodes(ref childNode, classTable, ref goodsList, row["ID"].ToString());
                parentNode.Nodes.Add(childNode);
                getRootNodesGoods(ref childNode, ref goodsList, row["ID"].ToString());
            }
        }

        /// <summary>
        /// 读取商品信息
        /// </summary>
        /// <param name="parentNode">节点信息</param>
        /// <param name="goodsList">商品列表</param>
        /// <param name="itemID">类目ID</param>
        private void getRootNodesGoods(ref TreeNode parentNode, ref List<ModelGoods> goodsList, string itemID)
        {
            // This guard matches the one in getChildNodes, so an empty list leaves the class node
            // without goods.
            if (goodsList == null || goodsList.Count == 0) return;
            // Every class node scans the whole goods list, so the work grows with classes times
            // goods.
            foreach (ModelGoods modelInfo in goodsList)
            {
                if (modelInfo.ClassID == Convert.ToInt32(itemID))
                {
                    TreeNode subNode = new TreeNode();
                    // For example, a price of 12.5 shows as "(12.50)" after the name.
                    subNode.Text = modelInfo.Name + "(" + modelInfo.Price.ToString("0.00") + ")";
                    subNode.Name = "goods_" + modelInfo.ID.ToString();
                    // Keeping the ModelGoods on the node lets the item be read back from the
                    // selection without another lookup.
                    subNode.Tag = modelInfo;
                    parentNode.Nodes.Add(subNode);
                }
            }
        }

        #region 方法
        /// <summary>
        /// 验证库存与套餐商品的数量，并计算总收银额和消费积分
        /// </summary>
        /// <param name="modelGoods">商品</param>
        /// <returns></returns>
        private int FindGoods(ModelGoods modelGoods)
        {
            // Each grid row's Tag is read as the ModelOrderDetail for that line.
            foreach (DataGridViewRow dr in this.dgvGoods.Rows)
            {
                ModelOrderDetail modelOrder = dr.Tag as ModelOrderDetail;
                //判断商品ID是否已经存在列表中,如果存在,则叠加数量,否则直接添加
                if (modelOrder.GoodsID == modelGoods.ID || modelOrder.GoodsName.Contains(modelGoods.Name))
                {
                    decimal GoodsNumber = modelGoods.Number; //判断商品库存是否小于消费数量，则不允许添加改商品
                    decimal GoodsItemNumner = modelOrder.Number + 1;
                    // The stock check applies only to GoodsType 0; other types are never blocked by
                    // Stock here. Example: Stock 3 with 3 already listed gives 4 > 3 and the
                    // increment is refused.
                    if (GoodsNumber < GoodsItemNumner && modelGoods.GoodsType == 0)//库存不足 的消息提醒
                    {
                        string mess = "库存不足";
                        MessageBoxEx.Show(mess + GoodsItemNumner, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return 2;
                    }
                    // GoodsType 3 is a set whose components come from ComboGoods by GoodsCode.
                    // Each component needs the new set count × its per-set Number within its own
                    // stock. Example: 2 sets × 3 per set = 6 against a stock of 5 is refused.
                    if (modelGoods.GoodsType == 3)
                    {
                        foreach (ModelComboGoods modelComboGoods in new ComboGoods().GetItemAll(modelGoods.GoodsCode))
                        {
                            // Components with GoodsType other than 0 pass regardless of stock.
                            if (GoodsItemNumner * modelComboGoods.Number > new Goods().GetModel(modelComboGoods.GoodsCode).Number && new Goods().GetModel(modelComboGoods.GoodsCode).GoodsType == 0)
                            {
                                MessageBoxEx.Show("套餐类商品不足", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return 2;
                            }
                        }
                    }
                    {
                        // The new quantity is written to both the model and the cell before the
                        // totals are recomputed from it.
                        modelOrder.Number = GoodsItemNumner;
                        dr.Cells["number"].Value = GoodsItemNumner;
                        try
                        {
                            // DiscountPrice covers the whole line. Example: Price 10 × Number 4 ×
                            // Percent 0.8 gives 32. The catch covers a decimal overflow in this
                            // product.
                            modelOrder.DiscountPrice = modelOrder.Price * modelOrder.Number * modelOrder.Percent;
                        }
                        catch (Exception)
                        {
                            MessageBoxEx.Show("折扣总额计算遇到错误，请检查你选择的产品参数是否合理", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return 2;
                        }
                        try
                        {
                            // A member card with CardID "0" earns no points. Otherwise points are
                            // the line total divided by the level's Point and rounded by Convert.ToInt32,
                            // which rounds halves to even. Example: 80 / 10 gives 8.
                            dr.Cells["point"].Value = ConsumeMemCard.CardID == "0" ? 0 : Convert.ToInt32(modelOrder.DiscountPrice / ConsumeMemCard.CardLevel.Point);
                        }
                        catch (Exception)
                        {
                            MessageBoxEx.Show("积分计算错误，请检查会员计费兑换比例是否为零,如果为零请修改", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            dgvGoods.Rows.Remove(dr);
                        }
                        // Only one unit is added here. Example: Price 10 and Percent 0.8 add 8,
                        // whereas the line total above is recomputed in full.
                        Money += modelOrder.Price * modelOrder.Percent;
                        lblMoney.Text = Money.ToString(JaldaLio.Common.StringConstant.moneyFormat2);
                        dr.Cells["DiscountTotal"].Value = modelOrder.DiscountPrice.ToString(JaldaLio.Common.StringConstant.moneyFormat2);
                    }
                    // 0 means an existing row was incremented, 2 means the increment was refused
                    // or failed, and 1 means no row matched the goods yet.
                    return 0;
                }
            }
            return 1;
        }

        #endregion

        #region 发送事件

        /// <summary>
        /// 发送选择商品属性
        /// </summary>
        public event ConsumeChange ConsumeChangeEvent
        {
            // The add accessor reads the delegate, combines it with the new handler and swaps it
            // in only if the field is unchanged; otherwise it retries. Concurrent subscriptions
            // therefore never drop each other.
            add
            {
                ConsumeChange original;
                ConsumeChange current = this.consumeChange;
                do
                {
                    original = current;
                    ConsumeChange combined = (ConsumeChange)Delegate.Combine(original, value);
                    current = Interlocked.CompareExchange<ConsumeChange>(ref this.consumeChange, combined, original);
                }
                while (current != original);
            }
            // The remove accessor uses the same compare-and-swap loop with Delegate.Remove, so
            // unsubscribing is also safe without a lock.
            remove
            {
                ConsumeChange original;
                ConsumeChange current = this.consumeChange;
                do
                {
                    original = current;
                    ConsumeChange reduced = (ConsumeChange)Delegate.Remove(original, value);
                    current = Interlocked.CompareExchange<ConsumeChange>(ref this.consumeChange, reduced, original);
                }
                while (current != original);
            }
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx buttonX1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// FindGoods reads this grid's cells by the names "number", "point" and "DiscountTotal", so
        /// those columns' Name values must stay as they are.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvGoods;
        private System.Windows.Forms.DataGridViewTextBoxColumn GoodsID;
        private System.Windows.Forms.DataGridViewTextBoxColumn goodsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.DataGridViewTextBoxColumn point;
        private System.Windows.Forms.DataGridViewTextBoxColumn Discount;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiscountTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn stock;
        private System.Windows.Forms.Label lblMoney;
        private System.Windows.Forms.Label label2;
        private JaldaLio.ZENRARENControls.ZENRARENGroupBox groupBox5;
        private System.Windows.Forms.Label label_Tree_load;
        private System.Windows.Forms.TreeView tvwGoods;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblAreaName;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteGoods;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnSubmit;
        private ZENRARENControlLibrary.TextBoxEx.ZenrarenTextBoxEx textBox_Key;
        private System.Windows.Forms.Label label3;
        private ZENRARENControlLibrary.ButtonEx.ZenrarenButtonEx btnSel;
    }
}
