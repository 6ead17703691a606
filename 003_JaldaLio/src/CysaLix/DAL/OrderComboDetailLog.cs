/*
 * Builds SQL for the component goods of combo items in an order, and reads the stored combo lines
 * back. AddOrderComboProduct runs nothing itself: it appends statements to the caller's ArrayList
 * as DictionaryEntry keys with null values and leaves execution to the caller. The two
 * GetOrderComboDetail overloads query the same table by order, one also filtering by combo.
 */
namespace JaldaLio.CysaLix.DAL {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.CompilerServices;
    using JaldaLio;
    using JaldaLio.CysaLix;
    using JaldaLio.CysaLix.DBUtility;
    using JaldaLio.CysaLix.IDAL;
    using JaldaLio.CysaLix.Model;

    public class OrderComboDetailLog : IOrderComboDetailLog {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddOrderComboProduct(ModelOrderDetail detail, List<ModelComboGoods> listComboProduct, ArrayList sqlcombo) {
            foreach (ModelComboGoods goods in listComboProduct) {
                // Only combo entries whose ComboCode equals the detail's GoodsCode produce
                // statements; a detail that is not a combo adds nothing.
                if (detail.GoodsCode == goods.ComboCode) {
                    // The quantity is the order count times the per-combo count; for example, 2
                    // combos of 3 units lower stock by 6, except for goods with GoodsType 1.
                    string key = "update hy_sp_t set [Number]=[Number]-" + (detail.Number * goods.Number) + " where GoodsCode='" + Escape(goods.GoodsCode) + "' and GoodsType <> 1";
                    sqlcombo.Add(new DictionaryEntry(key, null));
                    // Sales count rises by the same product, with no GoodsType filter.
                    key = "update hy_sp_t set SaleNumber=SaleNumber+" + (detail.Number * goods.Number) + " where GoodsCode='" + Escape(goods.GoodsCode) + "'";
                    sqlcombo.Add(new DictionaryEntry(key, null));
                    string str2 = "insert into hy_dd_tcsp_t(OrderCode,ComboCode,GoodsCode,Name,[Number],[Price])values('{0}','{1}','{2}','{3}',{4},{5}) ";
                    str2 = string.Format(str2, new object[] { Escape(detail.OrderCode), Escape(detail.GoodsCode), Escape(goods.GoodsCode), Escape(goods.Name), goods.Number, goods.Price });
                    sqlcombo.Add(new DictionaryEntry(str2, null));
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet GetOrderComboDetail(string OrderCode) {
            return DbHelperOleDb.Query(string.Format("select * from hy_dd_tcsp_t where OrderCode = '{0}'", Escape(OrderCode)).ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataSet GetOrderComboDetail(string OrderCode, string ComboCode) {
            return DbHelperOleDb.Query(string.Format("select * from hy_dd_tcsp_t where OrderCode = '{0}' and ComboCode = '{1}'", Escape(OrderCode), Escape(ComboCode)).ToString());
        }

        private static string Escape(object value) {
            // Doubles single quotes, so O'Neil becomes O''Neil inside a quoted literal; null stays
            // null.
            return value == null ? null : value.ToString().Replace("'", "''");
        }
    }
}
