namespace JaldaLio.SystemManager
{
    //有"活动添加或修改成功"后的"查询促销活动设置"界面
    public delegate void ActivityAddedOrEditedHandler(string str);

//有"员工添加或删除成功"后的"查询促销活动设置"界面
    public delegate void StaffManagedHandler();
   
//有"修改系统设置成功"后的首页界面中的"时间点"(现金效率  servicedieler.exe界面)
    public delegate void SystemConfigSettingChangedHandler();   

//有"交接班设置成功"后"交接班"(现金效率  servicedieler.exe界面)
    public delegate void CashFormClosedHandler(string s);


}
