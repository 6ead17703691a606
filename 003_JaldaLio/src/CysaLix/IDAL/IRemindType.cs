/*
 * Data-access contract for remind-type records: existence check, add, update, delete by ID or ID
 * list, fetch and filtered listing.
 */
using System.Data;
using JaldaLio.CysaLix.Model;

namespace JaldaLio.CysaLix.IDAL
{
    public interface IRemindType
    {
        bool Exists(int ID);
        void Add(ModelRemindType model);
        bool Update(ModelRemindType model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        ModelRemindType GetModel(int ID);
        DataSet GetList(string strWhere);
    }
}
