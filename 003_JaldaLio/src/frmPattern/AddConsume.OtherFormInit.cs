/*
 * Sets up the consumption form: the constructor builds the designer controls, hides picBelongTo
 * and initialises the equipment grid. Once the form is shown, Managerfrm_Shown passes dtClass and
 * goodsList to any ProductTreeInvoke subscribers so they can set up their controls. resetFocus
 * returns focus to tabItem1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using JaldaLio.CysaLix.DAL;
using JaldaLio.CysaLix.Model;
using System.Management;
using ZENRARENControlLibrary;
using JaldaLio.CysaLix.DBUtility;

namespace JaldaLio.frmPattern
{
    public partial class AddConsume : KeyShortcutForm
    {
        #region 窗体初始化方法
        /// <summary>
        /// 窗体初始化方法
        /// </summary>
        public AddConsume()
        {
            // InitializeComponent must run first, because the following lines use controls it
            // creates and would otherwise hit null fields.
            InitializeComponent();
            picBelongTo.Visible = false;
            //初始化gdc表格
            InitEquipment();
        }
        #endregion

        #region 声明事件
        /// <summary>
        /// 声明构建商品树完成后的事件
        /// </summary>
        /// <param name="dtClass">商品分类</param>
        /// <param name="goodsList">商品信息</param>
        public delegate void ProductTreeInvokHandler(DataTable dtClass, List<ModelGoods> goodsList);
        /// <summary>
        /// 声明构建商品树完成后的事件
        /// </summary>
        public event ProductTreeInvokHandler ProductTreeInvoke;
        #endregion

        #region 初始化完毕事件
        /// <summary>
        /// 初始化完毕事件，调用相关界面的控件设置方法
        /// </summary>
        private void Managerfrm_Shown(object sender, EventArgs e)
        {
            // Skips raising the event when nothing has subscribed, since invoking a null delegate
            // would throw.
            if (ProductTreeInvoke != null)
                this.ProductTreeInvoke(dtClass, goodsList);
        }
        #endregion

        /// <summary>
        /// 重置焦点
        /// </summary>
        public void resetFocus()
        {
            tabItem1.Focus();
        }

    }
}
