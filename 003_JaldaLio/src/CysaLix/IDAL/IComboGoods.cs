using System.Data;
using System.Collections;
using JaldaLio.CysaLix.Model;//Please add references

namespace JaldaLio.CysaLix.IDAL
{
    /// <summary>
    /// 接口层IComboGoods
    /// </summary>
    public interface IComboGoods
    {
        #region  函数注释
        /// <summary>
        /// 商品资料添加功能实现方法
        /// </summary>
        /// <param name="model">商品数据实体类</param>
        /// <param name="customHash">自定义字段Hash表</param>
        /// <returns></returns>
        bool Add(ModelGoods model, Hashtable customHash);

        /// <summary>
        /// 商品资料修改功能实现方法
        /// </summary>
        /// <param name="model">商品数据实体类</param>
        /// <param name="customHash">自定义字段Hash表</param>
        /// <returns></returns>
        bool Update(ModelGoods model, Hashtable customHash);

        /// <summary>
        /// 商品资料删除功能实现方法
        /// </summary>
        /// <param name="ID">商品ID号</param>
        /// <returns></returns>
        int Delete(int ID);

        /// <summary>
        /// 根据组合商品编号，获得自定义字段信息
        /// </summary>
        /// <param name="comboCode"></param>
        /// <returns></returns>
        DataSet GetItemAll(string comboCode);

        /// <summary>
        /// 根据组合商品编号，获得组合商品信息
        /// </summary>
        /// <param name="goodsCode"></param>
        /// <returns></returns>
        DataSet GetModelList(string goodsCode);

        /// <summary>
        /// 查询活动商品组合查询列表，用于查询控件显示功能实现方法
        /// </summary>
        /// <param name="PageSize">每页显示的条目数量，该参数大于0时才起分页作用</param>
        /// <param name="PageIndex">当前页码索引，该参数大于0时才起分页作用</param>
        /// <param name="strWhere">多条查询条件值</param>
        /// <param name="resCount">总共查询到的结果条数</param>
        DataSet GetList(int PageSize, int PageIndex, string[] strWhere, ref int resCount);
        #endregion
    }
}
