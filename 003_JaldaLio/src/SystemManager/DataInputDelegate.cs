/*
 * Callbacks for data input: an integer status flag and error text.
 */
namespace JaldaLio.SystemManager
{
    public delegate void DataInputHandler(int flag);            // 数据输入状态的事件

    public delegate void DataInputErrHandler(string msg);       // 数据输入出错的事件

}
