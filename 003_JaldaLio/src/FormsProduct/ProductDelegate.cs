/*
 * Callback signatures that the goods forms raise to tell other windows about changed units, a
 * closed class form, or a selected goods record or code.
 */
using JaldaLio.CysaLix.Model;

namespace JaldaLio.FormsProduct
{
    #region 发往类型界面的委托

    public delegate void DictionaryChangedHandler(string units);    // 商品单位已经修改，需要通知其他界面变化

    public delegate void ClassFormClosedHandler(string s);          // 商品分类模块中关闭还原界面的委托

    #endregion


    #region 将属性选择界面发往商品资料管理界面的委托

    // 属性选择选择完毕后的事件
    public delegate void SearchGoodsSelectedHandler(ModelGoods goods);

    /// <summary>
    /// Passes only the goods code, unlike the neighbouring handlers that pass the whole goods
    /// record.
    /// </summary>
    public delegate void SelectGoodsSelectedHandler(string goodsCode);

    // 修改进销存单次选择商品数据
    public delegate void GoodsRefreshList(ModelGoods goods, string buyPrice, string number, string sumMoney);

    // 修改进销存单次多选商品之修改属性选择的事件
    public delegate void GoodsModifyList(ModelGoods goods, string buyPrice, string number, string sumMoney);

    // 进销存商品列表刷新委托
    public delegate void GoodsListRefreshHandler();

    #endregion
}
