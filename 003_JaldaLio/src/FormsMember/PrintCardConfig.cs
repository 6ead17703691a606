/*
 * Holds the member card printing settings as static properties, loaded once from the "config"
 * section of an INI file and written back on demand. The static constructor reads every key
 * through a single INIFile instance. It turns '|'-separated lists into bool arrays and "x|y" into
 * the print start point. SavaConfig serializes the same properties back under the same keys.
 * Callers change the properties in memory and then call SavaConfig to persist them; only the
 * static constructor ever reads the file.
 */
using System;
using System.Drawing;
using JaldaLio.Common;

namespace JaldaLio.FormsMember
{
    public class PrintCardConfig
    {
        /// <summary>
        /// Shared by the static constructor, which creates it, and SavaConfig, which writes through
        /// it. The runtime runs the static constructor before any static member is used, so
        /// SavaConfig always finds it set.
        /// </summary>
        private static INIFile inifile = null;

        public static string RegAD { get; set; }
        public static string ShopAD { get; set; }
        public static string RecAD { get; set; }
        public static string CastAD { get; set; }
        private static bool _enablePrintCard;
        public static bool EnablePrintCard
        {
            get { return _enablePrintCard; }
            set { _enablePrintCard = value; }
        }
        public static Point PrintPoint { get; set; }
        public static bool IsHorizontal { get; set; }
        public static bool IsPrintDoubleColumn { get; set; }

        /// <summary>
        /// Each flag array mirrors one '|'-separated INI value, position by position. Its length is
        /// whatever the stored list had, and SavaConfig writes back exactly that many entries.
        /// </summary>
        public static bool[] RegItem { get; set; }
        public static bool[] ShopItem { get; set; }
        public static bool[] ShopPayPerItem { get; set; }
        public static string PayPerAD { get; set; }
        public static bool[] RechargeItem { get; set; }
        public static bool[] PayPerRechargeItem { get; set; }
        public static string PayPerRechargeAD { get; set; }
        public static bool[] SubMoneyItem { get; set; }
        public static string SubMoneyAD { get; set; }
        public static bool[] CastItem { get; set; }
        public static string SpPassword { get; set; }
        public static string PrintType { get; set; }
        /// <summary>
        /// Runs once, on first use of the type. Any bool.Parse or int.Parse failure here propagates
        /// out of the constructor, which the runtime reports as TypeInitializationException, and
        /// the type then stays unusable for the rest of the process.
        /// </summary>
        static PrintCardConfig()
        {
            inifile = new INIFile();

            // Only the raw strings are read here; EnablePrintCard, IsHorizontal and
            // IsPrintDoubleColumn are parsed further down, after all the lists.
            string EnablePrintCards = (string)inifile.IniReadValue("config", "EnablePrintCard");
            string strIsHorizontal = (string)inifile.IniReadValue("config", "IsHorizontal");
            string strIsPrintDoubleColumn = (string)inifile.IniReadValue("config", "IsPrintDoubleColumn");
            // Example: "true|false|True" splits into three parts and yields {true, false, true},
            // since bool.Parse ignores case. An empty value still splits into one empty element,
            // which bool.Parse rejects with FormatException.
            string[] RegPanel = ((string)inifile.IniReadValue("config", "Register")).Split('|');
            bool[] _regitem = new bool[RegPanel.Length];
            for (int i = 0; i < RegPanel.Length; i++)
            {
                _regitem[i] = bool.Parse(RegPanel[i]);
            }
            RegAD = (string)inifile.IniReadValue("config", "RegAD");
            string[] _shop = ((string)inifile.IniReadValue("config", "Shop")).Split('|');
            bool[] _shopitem = new bool[_shop.Length];
            for (int i = 0; i < _shop.Length; i++)
            {
                _shopitem[i] = bool.Parse(_shop[i]);
            }
            ShopAD = (string)inifile.IniReadValue("config", "ShopAD");
            RecAD = (string)inifile.IniReadValue("config", "RecAD");
            string[] _payPerShop = ((string)inifile.IniReadValue("config", "PayPer")).Split('|');
            bool[] _payPerShopItem = new bool[_payPerShop.Length];
            for (int i = 0; i < _payPerShop.Length; i++)
            {
                _payPerShopItem[i] = bool.Parse(_payPerShop[i]);
            }
            PayPerAD = (string)inifile.IniReadValue("config", "PayPerAD");
            string[] _rechargeShop = ((string)inifile.IniReadValue("config", "Recharge")).Split('|');
            bool[] _rechargeShopItem = new bool[_rechargeShop.Length];
            for (int i = 0; i < _rechargeShop.Length; i++)
            {
                _rechargeShopItem[i] = bool.Parse(_rechargeShop[i]);
            }
            string[] _payPerRechargeShop = ((string)inifile.IniReadValue("config", "PayPerRecharge")).Split('|');
            bool[] _payPerRechargeShopItem = new bool[_payPerRechargeShop.Length];
            for (int i = 0; i < _payPerRechargeShop.Length; i++)
            {
                _payPerRechargeShopItem[i] = bool.Parse(_payPerRechargeShop[i]);
            }
            PayPerRechargeAD = (string)inifile.IniReadValue("config", "PayPerRechargeAD");
            string[] _subMoneyShop = ((string)inifile.IniReadValue("config", "subMoney")).Split('|');
            bool[] _subMoneyShopItem = new bool[_subMoneyShop.Length];
            for (int i = 0; i < _subMoneyShop.Length; i++)
            {
                _subMoneyShopItem[i] = bool.Parse(_subMoneyShop[i]);
            }
            SubMoneyAD = (string)inifile.IniReadValue("config", "subMoneyAD");
            // CastItem and CastAD are stored under the keys "Cash" and "CashAD"; SavaConfig writes
            // them back under the same keys.
            string[] _cast = ((string)inifile.IniReadValue("config", "Cash")).Split('|');
            bool[] _castItem = new bool[_cast.Length];
            for (int i = 0; i < _cast.Length; i++)
            {
                _castItem[i] = bool.Parse(_cast[i]);
            }
            CastAD = (string)inifile.IniReadValue("config", "CashAD");
            SpPassword = (string)inifile.IniReadValue("config", "SpPassword");
            PrintType = (string)inifile.IniReadValue("config", "PrintCardType");


            // Expected as "x|y"; for "10|25" the start point becomes (10, 25). Fewer than two
            // parts makes temp[1] throw IndexOutOfRangeException, and non-integer parts make
            // int.Parse throw.
            string[] temp = ((string)inifile.IniReadValue("config", "StartPoint")).Split('|');
            // EnablePrintCard is the one setting with a default: a missing or empty value means
            // false instead of an exception.
            if (!string.IsNullOrEmpty(EnablePrintCards))
            {
                EnablePrintCard = bool.Parse(EnablePrintCards);
            }
            else
            {
                EnablePrintCard = false;
            }
            PrintPoint = new Point(int.Parse(temp[0]), int.Parse(temp[1]));
            // Unlike EnablePrintCard, these two have no default, so an empty value throws
            // FormatException here.
            IsHorizontal = bool.Parse(strIsHorizontal);
            IsPrintDoubleColumn = bool.Parse(strIsPrintDoubleColumn);
            // The locally built arrays are assigned to the properties only after every parse above
            // has succeeded.
            RegItem = _regitem;
            ShopItem = _shopitem;
            ShopPayPerItem = _payPerShopItem;
            RechargeItem = _rechargeShopItem;
            PayPerRechargeItem = _payPerRechargeShopItem;
            CastItem = _castItem;
            SubMoneyItem = _subMoneyShopItem;

        }

        /// <summary>
        /// 保存设置
        /// </summary>
        public static void SavaConfig()
        {
            // s1 to s7 accumulate the '|'-joined flag lists. The numbering follows their
            // declaration order, not the order in which keys are written: s6 and s7 are filled
            // before s5.
            string s1 = string.Empty;
            string s2 = string.Empty;
            string s3 = string.Empty;
            string s4 = string.Empty;
            string s5 = string.Empty;
            string s6 = string.Empty;
            string s7 = string.Empty;

            // bool.ToString writes "True" or "False", while the list loops write lowercase. Both
            // read back correctly because bool.Parse is case-insensitive.
            inifile.IniWriteValue("config", "EnablePrintCard", EnablePrintCard.ToString());

            // The separator goes before every element except the first, so {true, false} becomes
            // "true|false", and an empty array produces an empty string.
            for (int i = 0; i < RegItem.Length; i++)
            {
                if (i > 0)
                {
                    s1 += "|" + (RegItem[i] ? "true" : "false");
                }
                else
                {
                    s1 += (RegItem[i] ? "true" : "false");
                }
            }
            // PrintPoint is written as "X|Y", the same form the static constructor splits on.
            inifile.IniWriteValue("config", "StartPoint", PrintPoint.X.ToString() + "|" + PrintPoint.Y.ToString());
            inifile.IniWriteValue("config", "IsHorizontal", IsHorizontal.ToString());
            inifile.IniWriteValue("config", "IsPrintDoubleColumn", IsPrintDoubleColumn.ToString());
            inifile.IniWriteValue("config", "Register", s1);
            inifile.IniWriteValue("config", "RegAD", RegAD);
            for (int i = 0; i < ShopItem.Length; i++)
            {
                if (i > 0)
                {
                    s2 += "|" + (ShopItem[i] ? "true" : "false");
                }
                else
                {
                    s2 += (ShopItem[i] ? "true" : "false");
                }
            }
            inifile.IniWriteValue("config", "Shop", s2);
            inifile.IniWriteValue("config", "ShopAD", ShopAD);
            inifile.IniWriteValue("config", "RecAD", RecAD);
            for (int i = 0; i < ShopPayPerItem.Length; i++)
            {
                if (i > 0)
                {
                    s3 += "|" + (ShopPayPerItem[i] ? "true" : "false");
                }
                else
                {
                    s3 += (ShopPayPerItem[i] ? "true" : "false");
                }
            }
            inifile.IniWriteValue("config", "PayPer", s3);
            inifile.IniWriteValue("config", "PayPerAD", PayPerAD);
            // Uses the same joining as above, with the separator folded into the literal: the
            // first element gets no '|', and every later one gets a leading '|'.
            for (int i = 0; i < RechargeItem.Length; i++)
            {
                if (i == 0)
                {
                    s4 += RechargeItem[i] ? "true" : "false";
                }
                else
                {
                    s4 += RechargeItem[i] ? "|true" : "|false";
                }
            }
            inifile.IniWriteValue("config", "Recharge", s4);
            for (int i = 0; i < PayPerRechargeItem.Length; i++)
            {
                if (i == 0)
                {
                    s6 += PayPerRechargeItem[i] ? "true" : "false";
                }
                else
                {
                    s6 += PayPerRechargeItem[i] ? "|true" : "|false";
                }
            }
            inifile.IniWriteValue("config", "PayPerRecharge", s6);
            inifile.IniWriteValue("config", "PayPerRechargeAD", PayPerRechargeAD);
            // SubMoneyItem goes to the lowercase key "subMoney", matching the key the static
            // constructor reads.
            for (int i = 0; i < SubMoneyItem.Length; i++)
            {
                if (i == 0)
                {
                    s7 += SubMoneyItem[i] ? "true" : "false";
                }
                else
                {
                    s7 += SubMoneyItem[i] ? "|true" : "|false";
                }
            }
            inifile.IniWriteValue("config", "subMoney", s7);
            inifile.IniWriteValue("config", "subMoneyAD", SubMoneyAD);
            for (int i = 0; i < CastItem.Length; i++)
            {
                if (i > 0)
                {
                    s5 += "|" + (CastItem[i] ? "true" : "false");
                }
                else
                {
                    s5 += (CastItem[i] ? "true" : "false");
                }
            }
            inifile.IniWriteValue("config", "Cash", s5);
            inifile.IniWriteValue("config", "CashAD", CastAD);
            // SpPassword and PrintType are written as held, under the keys read at startup;
            // PrintType maps to "PrintCardType".
            inifile.IniWriteValue("config", "SpPassword", SpPassword);
            inifile.IniWriteValue("config", "PrintCardType", PrintType);

        }
    }
}
