/*
 * Reports this client's online status to a remote HTTP endpoint and returns whether the server
 * accepted it. zenrarenCloudShopOnline collects registration values, the assembly version, the MAC
 * address and machine details into a string dictionary. It serialises that dictionary to JSON,
 * posts it as the shopinfo form field and reads the reply as an HttpRespondResult. The three
 * static fields are joined to form the request URL.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using JaldaLio.Common;
using JaldaLio.SoftRegisterManager;
using JaldaLio.CysaLix.BLL;
using JaldaLio.CysaLix.Model;
using ZENRARENCommonFunction.Common;
using ZENRARENCommonFunction.Core;
using ZENRARENControlLibrary;

namespace JaldaLio.Modules
{
    class ZenrarenHttpAPI
    {
        private static object ZENRAREN_HTTP_API_PROTOCOL = "http";
        private static object ZENRAREN_HTTP_API_ADDRESS = "manager.shopcloud.example";
        private static object ZENRAREN_HTTP_API_PATH = "/api/";

        public static bool zenrarenCloudShopOnline(bool bLoginResult)
        {
            bool bSuccess = false;
            // The format is {0}://{1}{2}, so the path field must start and end with a slash for
            // shopOnline.do to join correctly.
            string curPostUrl = string.Format("{0}://{1}{2}shopOnline.do", ZENRAREN_HTTP_API_PROTOCOL, ZENRAREN_HTTP_API_ADDRESS, ZENRAREN_HTTP_API_PATH);
            Dictionary<string, string> dic_params = new Dictionary<string, string>();
            dic_params.Add("client_type", GRegisterHelper.后台管理);
            dic_params.Add("soft_version", Assembly.GetExecutingAssembly().GetName().Version.ToString());
            dic_params.Add("soft_type", GRegisterHelper.会员管理系统通用版);
            dic_params.Add("mac_address", GetSystemInfo.GetMacAddress());
            dic_params.Add("dog_id", GRegisterHelper.m_strDogID);
            // Longitude and latitude are always sent as empty strings.
            dic_params.Add("longitude", "");
            dic_params.Add("latitude", "");
            if (bLoginResult)
            {
                dic_params.Add("login_status", "1");
            }
            else
            {
                dic_params.Add("login_status", "0");
            }
            string computer_info_json = JsonHelper.ToJson(new Dictionary<string, string>
            {
                { "cpu_id", Computer.CpuID },
                { "disk_id", Computer.DiskID },
                { "ip_addr", Computer.IpAddress },
                { "user_name", Computer.LoginUserName },
                { "computer_name", Computer.ComputerName },
                { "system_type", Computer.SystemType },
                { "total_memory", Computer.TotalPhysicalMemory }
            });
            // Machine details are nested as a JSON string value and are left out when
            // serialisation gives null or empty.
            if (!string.IsNullOrEmpty(computer_info_json))
            {
                dic_params.Add("computer_info", computer_info_json);
            }
            String shopInfo = JsonHelper.ToJson(dic_params);
            // If serialisation fails, the method returns false without sending a request.
            if (string.IsNullOrEmpty(shopInfo))
            {
                return bSuccess;
            }
            String postData = "shopinfo=" + shopInfo;
            String postResult = HttpHelper.PostDataGetHtml(curPostUrl, postData, false, null);
            // Success needs a non-empty reply whose errcode is exactly "0"; any other code, or an
            // empty reply, leaves the result false.
            if (!string.IsNullOrEmpty(postResult))
            {
                if (JsonHelper.FromJson<HttpRespondResult>(postResult).errcode == "0")
                {
                    bSuccess = true;
                }
            }
            return bSuccess;
        }
    }
}
