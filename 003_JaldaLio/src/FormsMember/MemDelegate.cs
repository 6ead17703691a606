using System.Collections.Generic;
using JaldaLio.CysaLix.Model;
using JaldaLio.Common;

namespace JaldaLio.FormsMember
{
    public delegate void RemindHandler();                                   // 温馨提示

    //为了实现界面和物理硬件分开，现约定一个接口来实现各种功能
    public interface IPrintCardOpera
    {
        /// <summary>
        /// 测试打印
        /// </summary>
        /// <returns></returns>
        int TestPrint();                                                    

        /// <summary>
        /// 测试打印
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        int TestPrint(int X, int Y);                                        

        /// <summary>
        /// 测试打印
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        int TestPrint(int X, int Y, string content);                        

        /// <summary>
        /// 打印方法
        /// </summary>
        /// <param name="pstr"></param>
        /// <returns></returns>
        int Print(string pstr);                                             

        /// <summary>
        /// 打印小票
        /// </summary>
        /// <returns></returns>
        int InCard();                                                       

        /// <summary>
        /// 结束打印
        /// </summary>
        /// <returns></returns>
        int ExitCard();                                                     

        /// <summary>
        /// 办卡时打印小票
        /// </summary>
        /// <param name="cardID"></param>
        /// <returns></returns>
        int BuildMemberCar(string cardID);
        /// <summary>
        /// Not documented. It takes no card id, unlike BuildMemberCar.
        /// </summary>
        int BuildMemberTest();

        /// <summary>
        /// 会员补打回执检测是否有回执
        /// </summary>
        /// <returns></returns>
        string VerifyAndReadPrintCard();

        /// <summary>
        /// 打印消费
        /// </summary>
        /// <param name="order"></param>
        /// <param name="listOrder"></param>
        /// <param name="memInfo"></param>
        /// <param name="payInfo"></param>
        /// <returns></returns>
        int PrintOrder(ModelOrderLog order, List<ConsumeProductTempOrde> listOrder, ModelMemCard memInfo, string payInfo);//25. 打印消费方法

        /// <summary>
        /// 打印注册小票
        /// </summary>
        /// <param name="memInfo"></param>
        /// <returns></returns>
        int PrintRegister(JaldaLio.CysaLix.Model.ModelMemCard memInfo);         

        /// <summary>
        /// 打印充值小票
        /// </summary>
        /// <param name="cardId"></param>
        /// <param name="name"></param>
        /// <param name="historyMonet"></param>
        /// <param name="inMoney"></param>
        /// <param name="giftMoney"></param>
        /// <param name="curMoney"></param>
        /// <param name="point"></param>
        /// <param name="level"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        int PrintRecharge(string cardId, string name, decimal historyMonet, decimal inMoney, decimal giftMoney, decimal curMoney, int point, string level, string time);

        /// <summary>
        /// 计次打印小票
        /// </summary>
        /// <param name="listCount"></param>
        /// <param name="memInfo"></param>
        /// <returns></returns>
        int PrintPayPerRecharge(List<TempCountInfo> listCount, JaldaLio.CysaLix.Model.ModelMemCard memInfo);

        /// <summary>
        /// 打印回收会员卡
        /// </summary>
        /// <returns></returns>
        int PrintCardRecycle();

        /// <summary>
        /// 打印连锁会员卡兑换积分小票
        /// </summary>
        /// <param name="memInfo"></param>
        /// <param name="exchangList"></param>
        /// <returns></returns>
        int PrintCash(JaldaLio.CysaLix.Model.ModelMemCard memInfo, List<ModelExchangLog> exchangList);

        /// <summary>
        /// 打印计次计时消费小票
        /// </summary>
        /// <param name="listOrder"></param>
        /// <param name="listCount"></param>
        /// <param name="memInfo"></param>
        /// <returns></returns>
        int PrintPayPer(ModelOrderLog order, List<ConsumeProductTempOrde> listOrder, List<TempOrderCountInfo> listCount, JaldaLio.CysaLix.Model.ModelMemCard memInfo);

        /// <summary>
        /// 检查读头连接状态
        /// </summary>
        /// <returns></returns>
        int CardState();

        /// <summary>
        /// 更改小票打印信息
        /// </summary>
        /// <param name="MemInfo"></param>
        /// <param name="p"></param>
        /// <param name="newPwd"></param>
        /// <returns></returns>
        int PrintChangeCard(ModelMemCard MemInfo, string p, string newPwd);

        /// <summary>
        /// 打印小票
        /// </summary>
        /// <param name="memInfo"></param>
        /// <param name="Money"></param>
        /// <returns></returns>
        int PrintSubMoney(ModelMemCard memInfo, decimal Money);

    }
}
