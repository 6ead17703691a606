using System.Data;
using System.Collections.Generic;
using System.Collections;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层IGoods
    /// </summary>
    public interface IGoods
    {
        /// <summary>
        /// 添加组合商品
        /// </summary>
        bool AddCombo(ModelGoods model, List<ModelComboGoods> productList, List<ModelProductKickback> ProductKickbackList);

        /// <summary>
        /// 修改组合商品
        /// </summary>
        bool UpdateCombo(ModelGoods model, List<ModelComboGoods> productList, List<ModelProductKickback> ProductKickbackList);

        /// <summary>
        /// 删除组合商品
        /// </summary>
        bool Delete(int ID, string ComboCode);

        /// <summary>
        /// 是否存在该商品编号
        /// </summary>
        bool Exists(string goodsCode);

        /// <summary>
        /// 商品资料添加
        /// </summary>
        bool Add(ModelGoods model, Hashtable customHash);

        /// <summary>
        /// 商品资料修改
        /// </summary>
        bool Update(ModelGoods model, Hashtable customHash);

        /// <summary>
        /// 商品资料删除
        /// </summary>
        int Delete(int ID);

        /// <summary>
        /// 删除日志
        /// </summary>
        void Delete(string deleteLog);

        /// <summary>
        /// 按ID得到商品信息
        /// </summary>
        DataSet GetItem(int ID);

        /// <summary>
        /// 按商品编号得到商品信息
        /// </summary>
        DataSet GetItem(string goodsCode);

        /// <summary>
        /// 按ID得到商品及自定义字段信息
        /// </summary>
        DataSet GetItemAll(int ID);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 按排序获得前若干条数据
        /// </summary>
        DataSet GetList(int number, string sort, bool isAsc, string strWhere);

        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        DataSet GetList(int PageSize, int PageIndex, string[] strWhere, ref int resCount);

        /// <summary>
        /// 按名称或编号获得商品列表
        /// </summary>
        DataSet GetListByNameCode(string nameCode);

        /// <summary>
        /// 报表查询
        /// </summary>
        DataSet GetReportList(string[] condition);

        /// <summary>
        /// 得到所有商品
        /// </summary>
        DataSet GetGoods();

        /// <summary>
        /// 更新商品数量
        /// </summary>
        void UpdateNum(ModelGoods ginfo);

        /// <summary>
        /// 按商品分类获得商品列表
        /// </summary>
        DataSet GetList(int classId);

        /// <summary>
        /// 修改订单时更新商品数量
        /// </summary>
        bool UpdateGoodsNumberByEditOrder(List<ModelOrderDetail> modelList);
    }
}
