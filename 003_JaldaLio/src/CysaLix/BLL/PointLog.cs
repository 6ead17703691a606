namespace JaldaLio.CysaLix.BLL
{
    using JaldaLio.CysaLix.Model;

    /// <summary>
    /// 积分记录: business wrapper over the points-log data access.
    /// </summary>
    public class PointLog
    {
        private readonly JaldaLio.CysaLix.DAL.PointLog dal = new JaldaLio.CysaLix.DAL.PointLog();

        public void Add(ModelPointLog model)
        {
            this.dal.Add(model);
        }
    }
}
