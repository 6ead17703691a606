namespace JaldaLio.Properties
{
    /// <summary>
    /// 系统管理的资源: the operator rights tree (SystemManager.OperatorAuthForm) and the SQL scripts
    /// of system initialisation (SystemManager.SysInitialize -> ContextAndReport.InitializeClearData:
    /// one statement a line, lines parted by "\r\n", "--" lines skipped).
    /// </summary>
    internal static partial class Resources
    {
        /// <summary>
        /// 操作员权限: groups (Text) of screens and actions (Code, Text); LoginAuthManager.isOwnerAuth
        /// and the forms check the codes.
        /// </summary>
        internal static string ZENRARENAuthSetting
        {
            get
            {
                return "<Auth>" +
                    "<Group Text=\"系统\"><Item Code=\"1-001\" Text=\"登录主界面\" /></Group>" +
                    "<Group Text=\"会员管理\">" +
                    "<Item Code=\"2-014\" Text=\"修改会员资料\" />" +
                    "<Item Code=\"2-015\" Text=\"删除会员\" />" +
                    "<Item Code=\"2-016\" Text=\"批量删除会员\" />" +
                    "<Item Code=\"2-017\" Text=\"导出会员资料\" />" +
                    "</Group></Auth>";
            }
        }

        /// <summary>业务记录: every log, order, record and message the program writes while in use.</summary>
        private static readonly string[] BusinessTables =
        {
            "hy_czjl_t", "hy_jc_xf_t", "hy_jfjl_t", "hy_zzjl_t", "hy_qd_t", "hy_dhjl_t", "hy_bktc_t",
            "hy_dd_t", "hy_dd_sp_t", "hy_dd_tcsp_t", "hy_dd_jsxf_t", "hy_sppd_t", "hy_cg_sp_t", "hy_cg_spxq_t",
            "hy_lpdh_t", "hy_txjl_t", "hy_xtrz_t", "hy_fj_xf_t", "cyvanortc_t", "sms_rzjl", "zenraren_zf_dd"
        };

        /// <summary>基础资料: goods, gifts, suppliers, rules and places (kept by the two business-data options).</summary>
        private static readonly string[] CatalogueTables =
        {
            "hy_sp_t", "hy_hplb_t", "hy_tcsp_t", "hy_spdz_t", "hy_sphk_t", "hy_gys_t", "hy_lp_t", "hy_hdgz_t",
            "hy_txgz_t", "hy_jr_t", "hy_jsgz_t", "hy_fj_lx_t", "hy_fj_zl_t", "hy_kt_xfgz_t", "hy_kt_xfgz_xfxq_t"
        };

        private static string DeleteScript(params string[][] groups)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("-- delete\r\n");
            foreach (string[] group in groups)
            {
                foreach (string table in group)
                {
                    sb.Append("DELETE FROM ").Append(table).Append("\r\n");
                }
            }
            return sb.ToString();
        }

        /// <summary>删除业务数据（保留会员列表）: business records only.</summary>
        internal static string access_delete_data_no_member_list { get { return DeleteScript(BusinessTables); } }

        /// <summary>删除业务数据（包含会员列表）: business records and the members.</summary>
        internal static string access_delete_data_and_member_list { get { return DeleteScript(BusinessTables, new[] { "hy_gl_zl" }); } }

        /// <summary>正式使用（清除所有数据）: records, members and the goods and rules; settings, levels,
        /// staff, operators and registration stay; the goods classes the screens name by ID (1 the root,
        /// 3 the combo class, seeded by TZXMEM.sql) are put back.</summary>
        internal static string access_clear
        {
            get
            {
                return DeleteScript(BusinessTables, new[] { "hy_gl_zl" }, CatalogueTables) +
                    "INSERT INTO hy_hplb_t (ID, ClassName, ParentID) VALUES (1, '商品', 0)\r\n" +
                    "INSERT INTO hy_hplb_t (ID, ClassName, ParentID) VALUES (3, '套餐', 0)\r\n";
            }
        }

        /// <summary>导入演示数据: everything access_clear removes, then a small sample shop.</summary>
        internal static string access_init_example
        {
            get
            {
                return access_clear +
                    "-- sample\r\n" +
                    "INSERT INTO hy_lx_t (LevelName, NeedPoint, Point, [Percent], LevelPastDay) SELECT '演示会员', '0', 1, 1, 0 WHERE NOT EXISTS (SELECT 1 FROM hy_lx_t)\r\n" +
                    "INSERT INTO hy_hplb_t (ClassName, ParentID) VALUES ('演示商品', 1)\r\n" +
                    "INSERT INTO hy_sp_t (GoodsCode, ClassID, [Name], NameCode, Unit, [Number], SaleNumber, Price, Point, MinPercent, GoodsType, IsPoint, CreateTime, BuyPrice, MoneyType, MoneyLimit, MemPrice) SELECT 'SP001', MAX(ID), '演示商品一', 'YSSPY', '个', 100, 0, 10, 1, 1, 0, 1, Now(), 6, 0, 0, 9 FROM hy_hplb_t\r\n" +
                    "INSERT INTO hy_sp_t (GoodsCode, ClassID, [Name], NameCode, Unit, [Number], SaleNumber, Price, Point, MinPercent, GoodsType, IsPoint, CreateTime, BuyPrice, MoneyType, MoneyLimit, MemPrice) SELECT 'SP002', MAX(ID), '演示服务', 'YSFW', '次', 0, 0, 50, 5, 1, 1, 1, Now(), 0, 0, 0, 45 FROM hy_hplb_t\r\n" +
                    "INSERT INTO hy_gl_zl (CardID, [Password], [Name], Sex, Mobile, LevelID, Point, [Money], TotalMoney, State, CreateTime, LastTime, PastTime, MasterID, EnableBirthday) SELECT '8001', '', '演示会员一', 0, '13800000001', MIN(ID), 100, 200, 200, 0, Now(), Now(), Now(), 0, 1 FROM hy_lx_t\r\n" +
                    "INSERT INTO hy_gl_zl (CardID, [Password], [Name], Sex, Mobile, LevelID, Point, [Money], TotalMoney, State, CreateTime, LastTime, PastTime, MasterID, EnableBirthday) SELECT '8002', '', '演示会员二', 1, '13800000002', MIN(ID), 50, 100, 100, 0, Now(), Now(), Now(), 0, 1 FROM hy_lx_t\r\n";
            }
        }
    }
}
