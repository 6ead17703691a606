/*
 * Counts classes that have goods in the class table, starting at a class ID and recursing into its
 * children, but not into the children of a class that already has goods. The count is an instance
 * field that the recursive calls share and that is never reset, so one instance adds up every
 * Exist call made on it.
 */
using System;
using System.Data;
using System.Text;
using JaldaLio.CysaLix.Model;
using JaldaLio.CysaLix.BLL;

namespace JaldaLio.FormsProduct
{
    /// <summary>
    /// 检查类型下是否有商品
    /// </summary>
    public class CheckHasGoods
    {
        /// <summary>
        /// Comma-separated child IDs of the last class expanded; each recursive level overwrites
        /// it.
        /// </summary>
        private string childClassList;
        private string[] childClassIds;
        private int goodsClassCount;

        public CheckHasGoods()
        {
            this.childClassList = "";
            this.childClassIds = new string[] { "" };
            this.goodsClassCount = 0;
        }

        /// <summary>
        /// 判断该类型是否有商品
        /// </summary>
        /// <param name="dtClass">从客户端加载来的类型集合</param>
        /// <param name="id">类型ID</param>
        /// <returns>返回数量</returns>
        public int Exist(DataTable dtClass, string id)
        {
            // A class with goods is counted, and its subtree is not searched.
            if (new GoodsClass().ExistGoods(int.Parse(id)))
            {
                this.goodsClassCount++;
                return this.goodsClassCount;
            }
            if (Program.CheckIsLowestClass(dtClass, id))
            {
                return this.goodsClassCount;
            }
            this.childClassList = Program.GetChildClassListStr(dtClass, id, new StringBuilder());
            this.childClassIds = this.childClassList.Split(new char[] { ',' });
            // A local copy is kept because the recursive calls below reassign childClassIds.
            string[] arrIds = this.childClassIds;
            for (int i = 0; i < arrIds.Length; i++)
            {
                string s = arrIds[i];
                this.Exist(dtClass, s);
            }
            return this.goodsClassCount;
        }
    }
}
