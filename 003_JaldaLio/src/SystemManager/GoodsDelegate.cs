/*
 * Carries no data, so listeners learn only that a change happened.
 */
namespace JaldaLio.SystemManager
{
    public delegate void GoodsListRefreshHandler();     //在商品资料更改面板修改后通知界面重新加载数据库

}
