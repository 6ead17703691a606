/*
 * Runs a consumption entry form for a point-of-sale screen: it fills a goods tree and a
 * name-filtered results node, turns the enabled rows of the order grid into order detail models,
 * and reloads saved detail rows from a DataTable. Grid rows and the m_OrderDetail list are matched
 * by position. Built details are collected in m_lsOrderDetailOCache, which AddDetailData and
 * GetDetailData append to and DeleteDetailOneRow removes from by detail code. Prices, discounts
 * and percentages depend on whether MemCard marks a member order and on the factory discount
 * checkbox, and the order code comes from strOrderCode.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using TZXDBOpration;
using ZENRARENCommonAttribute;
using System.DirectoryServices;
using FastReport;
using JaldaLio;
using JaldaLio.CysaLix.Model;
using CysaLix.DAL;
using JaldaLio.MemberControl;
using JaldaLio.CysaLix.DAL.SQLite;
using JaldaLio.Helper;
using QuadeLio.Core.ExceptionHandler;

namespace JaldaLio
{
    namespace frmPattern
    {
        public partial class AddConsume : KeyShortcutForm
        {
            #region 变量
            /// <summary>
            /// 操作类型
            /// </summary>
            private OperateStatus m_enOperateType = OperateStatus.Init;
            private bool m_blEdit = true;

            ModelMember memberModel = null;
            /// <summary>
            /// 判断是否为快速收银 记录消费的时间是否有检验
            /// </summary>
            bool isQuickCounter = false;
            #endregion

            #region 事件
            /// <summary>
            /// Being static, this event and AddConsume_Submit are shared by every AddConsume
            /// instance, and a subscriber stays referenced until it is removed.
            /// </summary>
            public static event EventHandler LastTimeMemberConsume_Click;
            /// <summary>
            /// 结账事件
            /// </summary>
            public static event EventHandler AddConsume_Submit;
            #endregion

            public AddConsume()
            {
                // Must run first so that the designer controls exist before the style and user
                // configuration calls below.
                InitializeComponent();
                // Double buffering with all painting done in WM_PAINT cuts flicker, and
                // ResizeRedraw repaints the whole form whenever its size changes.
                this.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
                //获取系统用户权限个性化
                CommonFunction.GetUserConfiguration();
            }

            #region 方法

            /// <summary>
            /// 添加商品信息到TreeView控件上
            /// </summary>
            /// <param name="p_goods"></param>
            private void AddGoodsToTreeView(List<ModelGoods> p_goods)
            {
                // A null list is treated as empty, so the method then adds nothing instead of
                // throwing.
                if (p_goods == null)
                {
                    p_goods = new List<ModelGoods>();
                }
                TreeNode newNode;
                if (p_goods != null && p_goods.Count > 0)
                {
                    TreeNode[] treeNode = new TreeNode[p_goods.Count];
                    string strPyCode = string.Empty;
                    string strGoodsCode = string.Empty;
                    for (int i = 0; i < p_goods.Count; i++)
                    {
                        newNode = new TreeNode();

                        // The node Name holds the goods' class ID, and the goods ID itself is
                        // carried in the Tag.
                        newNode.Name = p_goods[i].ClassID.ToString();
                        newNode.Text = p_goods[i].Name;
                        newNode.ForeColor = Color.FromArgb(6, 79, 129);

                        // The Tag is the literal prefix "1" followed by the ID digits, so goods ID
                        // 25 gives "125".
                        newNode.Tag = "1" + p_goods[i].ID.ToString();
                        treeNode[i] = newNode;
                    }
                    // All goods go under one top-level node keyed "_1", titled from category "1"
                    // of m_dicCharacterCategory; a missing "1" key throws, and repeated calls add
                    // further "_1" nodes because tree keys may repeat.
                    tvSelectItem.Nodes.Add("_1", m_dicCharacterCategory["1"].ClassName, treeNode);
                }

            }


            /// <summary>
            /// 消费商品个数
            /// </summary>
            [WTradeAuthorityAttribute(DependOn = "MAXGOODSNUMBER", DisplayName = "AddConsume_TextBoxControl1_CheckFormat", EName = "AddConsume_TextBoxControl1_CheckFormat")]
            string maxNumber;
            /// <summary>
            /// 消费商品价格
            /// </summary>
            [WTradeAuthorityAttribute(DependOn = "MAXGOODSPRICE", DisplayName = "AddConsume_TextBoxControl2_CheckFormat", EName = "AddConsume_TextBoxControl2_CheckFormat")]
            string maxPrice;

            /// <summary>
            /// 消费商品折扣率
            /// </summary>
            [WTradeAuthorityAttribute(DependOn = "MAXGOODSPERCENT", DisplayName = "AddConsume_TextBoxControl3_CheckFormat", EName = "AddConsume_TextBoxControl3_CheckFormat")]
            string maxPercent;

            /// <summary>
            /// 添加交易明细
            /// </summary>
            /// <returns></returns>
            private bool AddDetailData()
            {
                // Any exception is passed to the UI exception policy and turned into false, so the
                // caller sees the same result as a failed validation.
                try
                {
                    DataGridViewRow dgvr;
                    // If CheckData fails, nothing is built and the cache is left unchanged.
                    if (!CheckData()) return false;
                    if (m_OrderDetail == null) m_OrderDetail = new List<ModelOrderDetail>();
                    ModelOrderDetail m_orderDetail;
                    #region 验证是否与数据库中交易数据confuse
                    List<ModelOrderDetail> lisOrderDetail = new List<ModelOrderDetail>();
                    for (int i = 0; i < m_OrderDetail.Count; i++)
                    {
                        lisOrderDetail.Add(m_OrderDetail[i]);
                    }
                    #endregion
                    // The index i is used for both dgvOrder.Rows and m_OrderDetail, so the list
                    // must hold one entry per grid row, in the same order.
                    for (int i = 0; i < dgvOrder.Rows.Count; i++)
                    {

                        // Rows whose F_IsEnable cell is false produce no detail and are not
                        // cached.
                        if (!(bool)dgvOrder.Rows[i].Cells["F_IsEnable"].Value) continue;
                        m_orderDetail = new ModelOrderDetail();
                        m_orderDetail.OrderCode = strOrderCode;
                        // GoodsID comes from the list entry, while the code, name, price and
                        // number come from the grid cells.
                        m_orderDetail.GoodsID = (int)m_OrderDetail[i].GoodsID;
                        m_orderDetail.GoodsCode = dgvOrder.Rows[i].Cells["GoodsCode"].Value.ToString();
                        m_orderDetail.GoodsName = (string)dgvOrder.Rows[i].Cells["GoodsName"].Value;
                        m_orderDetail.Price = (decimal)dgvOrder.Rows[i].Cells["Price"].Value;
                        m_orderDetail.Number = (decimal)dgvOrder.Rows[i].Cells["Number"].Value;
                        //判断是否只是数量改为0  则该模型中的折扣为0 后面判断都是否折扣大于0 
                        if (m_orderDetail.Number == 0 && m_OrderDetail[i].Percent > 0)
                        {
                            MessageBox.Show(@"n砐1ㄓ计q计1矗[v 嗓ぱ [笱 ［1{计^喱H!!!");
                            // The row's number is reset to "1" and false is returned at once;
                            // details already built for earlier rows stay in
                            // m_lsOrderDetailOCache.
                            dgvOrder.Rows[i].Cells["Number"].Value = "1";
                            MemberConsumeHelper.NewOrUpdateData_3(progressBar1);
                            return false;
                        }
                        // This grid value is the default and is overwritten in the member branch.
                        m_orderDetail.DiscountPrice = (decimal)dgvOrder.Rows[i].Cells["DiscountPrice"].Value;
                        if (MemCard.IsMemberOrder)
                        {
                            m_orderDetail.User2ID = CardID;
                            m_orderDetail.CardLevel = MemCard.CardLevel;
                            // Every member row records the card-level price, whichever discount
                            // branch follows.
                            m_orderDetail.CardLevelDiscountPrice = MemCard.CardLevelDiscountPrice(m_OrderDetail[i].Price, MemCard.CardLevel);

                            //单品折扣, 参考会员卡折扣, 会员价, 特殊定价
                            if (m_OrderDetail[i].Price == MemCard.MemCardTransFavorable(m_OrderDetail[i].Price))
                            {

                                // When the member favourable price equals the plain price, the
                                // checkbox decides the discount: checked keeps the grid value,
                                // unchecked uses the card-level price; both set Percent to 0.
                                if (cbFactoryDiscount.Checked)
                                {
                                    m_orderDetail.DiscountPrice = (decimal)dgvOrder.Rows[i].Cells["DiscountPrice"].Value;
                                }
                                else
                                {
                                    m_orderDetail.DiscountPrice = MemCard.CardLevelDiscountPrice(m_OrderDetail[i].Price, MemCard.CardLevel);
                                }
                                m_orderDetail.Percent = 0;
                            }
                            else
                            {
                                // Otherwise the member favourable price applies; it is computed
                                // from the grid price, while the test above uses the list price.
                                m_orderDetail.DiscountPrice = MemCard.MemCardTransFavorable(m_orderDetail.Price);
                                m_orderDetail.Percent = 0;
                            }
                        }

                        else
                        {
                            // Example: grid price 20 and list number 3 give 60; with a list
                            // discount price of 45, 60 > 45, so Percent = grid discount price /
                            // (price × number), for example 45 / 60 = 0.75.
                            if (m_orderDetail.Price * m_OrderDetail[i].Number
                                > m_OrderDetail[i].DiscountPrice)
                            {
                                m_orderDetail.Price = m_OrderDetail[i].Price;
                                m_orderDetail.DiscountPrice = (decimal)dgvOrder.Rows[i].Cells["DiscountPrice"].Value;
                                m_orderDetail.Percent = m_orderDetail.DiscountPrice / (m_orderDetail.Price * m_orderDetail.Number);
                            }
                            else
                            {
                                // In this branch the percent comes from the grid's Percent cell
                                // text, unless the list discount price is above its card-level
                                // price.
                                m_orderDetail.Price = m_OrderDetail[i].Price;
                                string strPercent = dgvOrder.Rows[i].Cells["Percent"].Value.ToString();
                                if (m_OrderDetail[i].DiscountPrice - m_OrderDetail[i].CardLevelDiscountPrice > 0)
                                    strPercent = (m_OrderDetail[i].DiscountPrice - m_OrderDetail[i].CardLevelDiscountPrice) / m_OrderDetail[i].Price + "";

                                // Empty or non-numeric text throws here, and the outer catch turns
                                // that into false.
                                m_orderDetail.Percent = decimal.Parse(strPercent);
                                m_orderDetail.DiscountPrice = (decimal)dgvOrder.Rows[i].Cells["DiscountPrice"].Value;
                            }
                        }
                        // The same memo text is stored on every row of the order.
                        m_orderDetail.Remark = memoEdit1.Text;
                        m_orderDetail.CreateTime = DateTime.Now;
                        m_orderDetail.OperateNO = CommonFunction.OperaterNo;
                        m_orderDetail.BranchID = CommonFunction.BranchID;

                        // tbArea.Tag must hold an integer string; a null or non-numeric tag ends
                        // the method with false.
                        m_orderDetail.AreaID = int.Parse(tbArea.Tag.ToString());

                        m_orderDetail.GoodsType = (int)m_OrderDetail[i].GoodsType;
                        // A GoodsType of 1 is what marks the row as a service item.
                        m_orderDetail.IsServiceGoods = m_OrderDetail[i].GoodsType == 1;
                        m_orderDetail.Unit = "个";
                        
                        // These order-level fields are rewritten on each row, and all rows carry
                        // the same strOrderCode.
                        OrderCode = m_orderDetail.OrderCode;
                        OrderFromType = 0;
                        // The factory scaling step may return a different model, so its result is
                        // the one stored in the row and the cache.
                        m_orderDetail = AddOrderDetailFactoryScaling(m_orderDetail);

                        dgvr = dgvOrder.Rows[i];
                        // The grid row Tag and the cache entry refer to the same model object, so
                        // a change made through one is seen through the other.
                        dgvr.Tag = m_orderDetail;

                        // There is no duplicate check, so each successful call appends another set
                        // of details.
                        m_lsOrderDetailOCache.Add(m_orderDetail);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    ExceptionHandler.HandleException(ExceptionPolicyType.UI_POLICY, ex);
                    return false;
                }
            }

            /// <summary>
            /// 删除该条记录
            /// </summary>
            /// <param name="strOldOrderDetailCode"></param>
            private void DeleteDetailOneRow(string strOldOrderDetailCode)
            {
                // An empty code matches nothing, so the method returns without scanning.
                if (strOldOrderDetailCode == "") return;
                int len = m_lsOrderDetailOCache.Count;
                for (int i = 0; i < len; i++)
                {
                    if (m_lsOrderDetailOCache[i].OrderDetailCode == strOldOrderDetailCode)
                    {
                        // Only the first match is removed, and returning right away means the
                        // shifted indexes after RemoveAt are never used.
                        m_lsOrderDetailOCache.RemoveAt(i);
                        return;
                    }
                }
            }


            /// <summary>
            /// 获得消费明细订单部分字段
            /// </summary>
            /// <param name="dtOrderDetail"></param>
            /// <returns></returns>
            public bool GetDetailData(ref DataTable dtOrderDetail)
            {
                // m_OrderDetail is reloaded for strOrderCode before the table is checked, so even
                // a null or empty table refreshes it.
                m_OrderDetail = MemberOrderbll.GetMemberOrderDetail(strOrderCode);
                if (dtOrderDetail == null || dtOrderDetail.Rows.Count == 0)
                    return false;
                for (int i = 0; i < dtOrderDetail.Rows.Count; i++)
                {
                    ModelOrderDetail m_orderDetail = new ModelOrderDetail();
                    // Required columns are read through ToString and Parse, so a DBNull in any of
                    // them throws, and this method has no catch.
                    m_orderDetail.OrderDetailCode = dtOrderDetail.Rows[i]["F_OrderDetailCode"].ToString();
                    m_orderDetail.OrderCode = dtOrderDetail.Rows[i]["F_OrderCode"].ToString();
                    m_orderDetail.GoodsID = int.Parse(dtOrderDetail.Rows[i]["F_GoodsID"].ToString());
                    m_orderDetail.GoodsName = dtOrderDetail.Rows[i]["Name"].ToString();
                    m_orderDetail.Price = decimal.Parse(dtOrderDetail.Rows[i]["F_Price"].ToString());
                    m_orderDetail.Number = decimal.Parse(dtOrderDetail.Rows[i]["F_Number"].ToString());
                    m_orderDetail.DiscountPrice = decimal.Parse(dtOrderDetail.Rows[i]["F_DiscountPrice"].ToString());
                    if (dtOrderDetail.Rows[i]["F_Percent"] != DBNull.Value)
                        m_orderDetail.Percent = decimal.Parse(dtOrderDetail.Rows[i]["F_Percent"].ToString());
                    if (dtOrderDetail.Rows[i]["F_Empowerment"] != DBNull.Value)
                        m_orderDetail.Empowerment = (int)dtOrderDetail.Rows[i]["F_Empowerment"];
                    m_orderDetail.CreateTime = (DateTime)dtOrderDetail.Rows[i]["F_CreateTime"];
                    m_orderDetail.OperateNO = dtOrderDetail.Rows[i]["F_OperateNO"].ToString();
                    if (dtOrderDetail.Rows[i]["F_User2ID"] != System.DBNull.Value)
                        m_orderDetail.User2ID = int.Parse(dtOrderDetail.Rows[i]["F_User2ID"].ToString());
                    if (dtOrderDetail.Rows[i]["F_CardLevel"] != DBNull.Value)
                        m_orderDetail.CardLevel = int.Parse(dtOrderDetail.Rows[i]["F_CardLevel"].ToString());
                    if (dtOrderDetail.Rows[i]["F_CardLevelDiscountPrice"] != DBNull.Value)
                        m_orderDetail.CardLevelDiscountPrice = decimal.Parse(dtOrderDetail.Rows[i]["F_CardLevelDiscountPrice"].ToString());
                    m_orderDetail.GoodsType = int.Parse(dtOrderDetail.Rows[i]["F_GoodsType"].ToString());
                    m_orderDetail.Unit = dtOrderDetail.Rows[i]["F_Unit"].ToString();
                    if (dtOrderDetail.Rows[i]["F_AreaID"] != System.DBNull.Value)
                    {
                        m_orderDetail.AreaID = int.Parse(dtOrderDetail.Rows[i]["F_AreaID"].ToString());
                    }
                    if (dtOrderDetail.Rows[i]["F_Remark"] != System.DBNull.Value)
                    {
                        m_orderDetail.Remark = dtOrderDetail.Rows[i]["F_Remark"].ToString();
                    }
                    // The branch ID comes from the current session, not from the stored row.
                    m_orderDetail.BranchID = CommonFunction.BranchID;
                    m_orderDetail.IsBirthdayOrder = dtOrderDetail.Rows[i]["F_IsBirthdayOrder"].ToString();
                    // Rows rejected by GetDeductionCard are left out of the cache.
                    if (GetDeductionCard(dtOrderDetail.Rows[i]["F_IsDeductionCard"].ToString(), m_orderDetail))
                    {
                        m_lsOrderDetailOCache.Add(m_orderDetail);
                    }
                }
                return true;
            }

            /// <summary>
            /// Stores the deduction flag on the model; only rows whose flag equals the string form
            /// of IsDeductionCards.True need a card lookup by detail code, and a card ID of 0 or
            /// less returns false so the caller drops the row; every other row returns true.
            /// </summary>
            private bool GetDeductionCard(string IsDeductionCard, ModelOrderDetail m_orderDetail)
            {
                m_orderDetail.IsDeductionCard = IsDeductionCard;
                if (IsDeductionCard == Convert.ToString((int)IsDeductionCards.True))
                {
                    m_orderDetail.DeductionCardID = MemberOrderbll.SearchDeductionCardID(m_orderDetail.OrderDetailCode);
                    if (m_orderDetail.DeductionCardID <= 0) return false;
                }
                return true;

            }

            /// <summary>
            /// 把物品列表添加到treenode中
            /// </summary>
            private void AddGoodsToTreeNode(List<ModelGoods> goods)
            {
                TreeNode newNode;
                if (goods.Count > 0)
                {
                    TreeNode[] treeNode = new TreeNode[goods.Count];
                    string strPyCode = string.Empty;
                    string strGoodsCode = string.Empty;
                    for (int i = 0; i < goods.Count; i++)
                    {
                        newNode = new TreeNode();
                        newNode.Name = goods[i].ClassID.ToString();
                        newNode.Text = goods[i].Name;
                        newNode.ForeColor = Color.FromArgb(6, 79, 129);

                        // The Tag prefix is the integer value of ModelNodeTypeInTree.GOODS written
                        // before the ID digits, as opposed to the literal "1" used in
                        // AddGoodsToTreeView.
                        newNode.Tag = (int)ModelNodeTypeInTree.GOODS + goods[i].ID.ToString();
                        treeNode[i] = newNode;
                    }
                    // This uses the same "_1" key and category title as AddGoodsToTreeView, so
                    // calling both adds two such nodes.
                    tvSelectItem.Nodes.Add("_1", m_dicCharacterCategory["1"].ClassName, treeNode);
                }

            }



            /// <summary>
            /// 检查计次卡的扣值是否正确
            /// </summary>
            /// <param name="id"></param>
            /// <param name="row"></param>
            /// <returns></returns>
            private bool checkTimesCard(decimal id, decimal row)
            {
                return true;
            }

            /// <summary>
            /// 添加item列表
            /// </summary>
            /// <param name="filterStr"></param>
            private void AddItems(string filterStr, frmPattern.POSTradeForm parentForm)
            {
                // An empty filter adds nothing, not even the results node.
                if (filterStr != "")
                {
                    TreeNode newNode;
                    // The first table of the parent form's goods DataSet must have Name, ClassID
                    // and ID columns; the escaped text is wrapped in % wildcards for a contains
                    // match.
                    DataRow[] dr = parentForm.dsGoods.Tables[0].Select("Name like '%" + EscapeFilterValue(filterStr) + "%'");
                    // The results node is added even when nothing matches, so an empty result
                    // still shows a node.
                    tvSelectItem.Nodes.Add("FilterNode", "查询结果", 0);
                    if (dr.Length > 0)
                    {
                        // The icon is swapped before the matching nodes are added, so they are
                        // shown with the current type's image.
                        getWhichImage();
                        foreach (DataRow row in dr)
                        {
                            newNode = new TreeNode();
                            newNode.Name = row["ClassID"].ToString();
                            newNode.Text = row["Name"].ToString();
                            newNode.ForeColor = Color.FromArgb(6, 79, 129);

                            // The Tag uses the same "1" + ID form as AddGoodsToTreeView, for
                            // example "125" for ID 25.
                            newNode.Tag = "1" + row["ID"].ToString();
                            // The key indexer returns the first node named "FilterNode", so if an
                            // earlier results node is still present, new matches go under that
                            // one.
                            tvSelectItem.Nodes["FilterNode"].Nodes.Add(newNode);
                        }
                    }
                }
            }

            /// <summary>
            /// 转义筛选表达式中的特殊字符
            /// </summary>
            /// <param name="value"></param>
            /// <returns></returns>
            private static string EscapeFilterValue(string value)
            {
                // Null becomes empty, which turns the pattern into '%%' and matches every row with
                // a non-null Name.
                if (value == null) return string.Empty;
                StringBuilder sb = new StringBuilder(value.Length);
                foreach (char c in value)
                {
                    // Wildcards and brackets are wrapped in brackets so the DataColumn expression
                    // takes them literally; for example "50%" becomes "50[%]".
                    if (c == '*' || c == '%' || c == '[' || c == ']')
                        sb.Append('[').Append(c).Append(']');
                    else if (c == '\'')
                        sb.Append("''");
                    else
                        sb.Append(c);
                }
                return sb.ToString();
            }

            private void getWhichImage()
            {
                // The combo box text picks the icon for image slot 0, which every node using index
                // 0 shares; text matching no case leaves the image unchanged.
                switch (comboBoxEx1.Text)
                {
                    case "服务":
                        imageList_Right.Images[0] = Properties.Resources.ico_service;
                        break;
                    case "商品":
                        imageList_Right.Images[0] = Properties.Resources.ico_goods;
                        break;
                    case "套餐":
                        imageList_Right.Images[0] = Properties.Resources.ico_combined;
                        break;
                    case "计次":
                        imageList_Right.Images[0] = Properties.Resources.ico_counter;
                        break;
                }
            }
            #endregion

            /// <summary>
            /// 获得消费标记
            /// </summary>
            /// <param name="consumeLogo"></param>
            /// <returns></returns>
            private string GetConsumeLogo(List<int> consumeLogo)
            {
                string strLogo;
                for (int i = 0; i < consumeLogo.Count; i++)
                {
                    strLogo = "," + i;
                }
                return "";
            }

        }
    }
}
