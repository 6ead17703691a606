/*
 * Decides at startup whether the program may run by reading a GZip-compressed licence file from
 * the startup folder. It checks the expiry date and network adapter MAC address stored in that
 * file. CheckRegister calls CheckLic, which uses DecompressByGZipStream to unpack the file and
 * GetLANMAC to fill the shared _HashMac table with local adapter addresses. CheckLic also uses
 * WriteCurDate to keep a date inside a marker file next to the program. That marker file carries a
 * recorded date at a fixed byte offset and fixed timestamps, and CheckLic compares both on each
 * run. Failures inside CheckLic end in a false result, and some also show a message box.
 */
using System;
using System.Text;
using Microsoft.Win32;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.Collections;
using ZENRARENCommonFunction.Common;
using JaldaLio.Common.DEncrypt;
using System.IO.Compression;

namespace JaldaLio.SoftRegisterManager
{
    class RegisterSoftManager
    {
        /// <summary>
        /// Holds the result of the last CheckLic call, stored by CheckRegister; it starts as true
        /// before any check runs.
        /// </summary>
        private bool m_bHasLic = true;
        /// <summary>
        /// Local adapter MAC addresses added by GetLANMAC under the keys "0", "1" and so on;
        /// CheckLic walks these keys by counting up from zero, so they must stay consecutive.
        /// </summary>
        private Hashtable _HashMac = new Hashtable();

        /// <summary>
        /// 验证程序是否授权
        /// </summary>
        /// <returns></returns>
        public bool CheckRegister()
        {
            bool licCheck = false, dogCheck = false;
            string mydogdate = "";

            // The process is shut down only when licCheck has been set and either the dog check or
            // CheckLic fails; otherwise true is returned and the licence outcome is left in
            // m_bHasLic.
            dogCheck = CheckDog();
            if (!dogCheck)
            {
                InitRegInfo();
                if (string.IsNullOrEmpty(mydogdate) || !(DateTime.Now > Convert.ToDateTime(mydogdate)))
                {
                    GRegisterHelper.m_strRegInfo = "【试用版】若需正版请联系经销商。";
                }
                else
                {
                    licCheck = true;
                }
            }
            if (licCheck && !dogCheck)
            {
                // Environment.Exit ends the process, so the return after it is not reached.
                Environment.Exit(0);
                return false;
            }
            m_bHasLic = CheckLic();
            if (licCheck && !m_bHasLic)
            {
                Environment.Exit(0);
                return false;
            }
            return true;
        }

        private void InitRegInfo()
        {
            string untilserver;
            DateTime now;
            string xiyiserver;
            // Today's date at midnight plus ten days is encrypted into a string for the system
            // table row; for example, a call at 15:30 on the 1st gives the 11th at 00:00.
            now = DateTime.Now;
            now = now.Date;
            now = now.AddDays(10);
            untilserver = (String)(DESEncrypt.Encrypt(now.ToString(), "TZXWANGL"));
            xiyiserver = (String)(DESEncrypt.Encrypt("W", "TZXWANGL"));
            string sql = "insert into t_System(untilserver,xiyiserver,servernum,beiyong,beiyong2)values('"
                + untilserver + "','" + xiyiserver + "','" + xiyiserver + "','" + "本店店名" + "','"
                + "本店所在地址" + "')";
        }

        private bool CheckLic()
        {
            string licfile;
            RegistryKey key = null;
            String dt;
            DateTime realdate;

            realdate = DateTime.Now;
            dt = realdate.ToString("YYYY-mm-DD");
            // Past a fixed cutoff date the licence is refused before the file is even opened.
            if (DateTime.Now > Convert.ToDateTime("2018-06-30"))
            {
                MessageBox.Show("许可无效。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            {
                licfile = Application.StartupPath + "\\Licence.lic";
            }
            if (File.Exists(licfile))
            {
                key = null;
                try
                {
                    // The file is unpacked fully into memory, and the file stream is closed here
                    // because DecompressByGZipStream leaves its input open.
                    FileStream fsLic = new FileStream(licfile, FileMode.Open, FileAccess.Read, FileShare.Read);
                    MemoryStream mem = new MemoryStream();
                    DecompressByGZipStream(fsLic, mem, 1024 * 10);
                    fsLic.Close();
                    Byte[] tmp = mem.ToArray();
                    mem.Close();

                    // The byte at offset 1975 gives the payload length, so the payload holds at
                    // most 255 bytes, starting at offset 2003; a file too short for these offsets
                    // throws, and the outer catch turns that into a rejection.
                    int nLen = tmp[1975];
                    Byte[] byteUser = new Byte[nLen];

                    Array.Copy(tmp, 2003, byteUser, 0, nLen);

                    // Each payload byte is shifted down by 9 with byte wraparound; for example,
                    // 0x3A becomes 0x31 and 0x05 becomes 0xFC.
                    for (int i = 0; i < byteUser.Length; i++)
                    {
                        int j = byteUser[i] - 9;
                        byteUser[i] = (byte)j;
                    }

                    // 转换
                    String strDateMac = Encoding.Default.GetString(byteUser);

                    // 分割日期与MAC
                    if (strDateMac.IndexOf("|") < 0)
                    {
                        return false;
                    }

                    // The payload is expected in the form date|MAC, with exactly one separator.
                    String[] strs = strDateMac.Split(new Char[] { '|' });

                    if (strs.Length != 2)
                    {
                        return false;
                    }
                    DateTime dateValue;
                    // Either field may be empty but not both; a present date must parse, and a
                    // present MAC must be 17 characters, the length of six hex pairs with
                    // separators such as 00:1A:2B:3C:4D:5E.
                    if (strs[0] != "" && !DateTime.TryParse(strs[0], out dateValue))
                    {
                        return false;
                    }
                    if (strs[1] != "" && strs[1].Length != 17)
                    {
                        return false;
                    }

                    if (strs[0] == "" && strs[1] == "")
                    {
                        return false;
                    }
                    DateTime curDate = DateTime.MinValue, saveDate = Convert.ToDateTime("2007-04-19 14:07:24");
                    string fn = Application.StartupPath + "\\MSOSECT.DLL";

                    if (strs[0] != "")
                    {
                        curDate = Convert.ToDateTime(strs[0]);
                        // An expired date rewrites the marker file with a year-1000 date, which
                        // later runs reject through the lower-bound test on the stored date;
                        // errors from that write are ignored so the rejection still happens.
                        if (DateTime.Now > curDate)
                        {
                            try
                            {
                                WriteCurDate(fn, Convert.ToDateTime("1000-01-01"), saveDate);
                            }
                            catch
                            {
                            }

                            MessageBox.Show("许可无效。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    if (strs[1] != "")
                    {
                        string strMac;

                        // GetLANMAC's return value is ignored; only the addresses it adds to
                        // _HashMac are compared, as exact strings.
                        GetLANMAC();

                        strMac = strs[1];

                        bool bMacFind = false;

                        for (int i = 0; i < _HashMac.Count; i++)
                        {
                            if (strMac == _HashMac[i.ToString()].ToString())
                            {
                                bMacFind = true;
                                break;
                            }
                        }

                        if (!bMacFind)
                        {
                            MessageBox.Show("许可无效。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    // The marker file is used only when the licence carries a date.
                    if (curDate != DateTime.MinValue)
                    {
                        // A missing marker file is created as a copy of a template file from the
                        // startup folder and then stamped with today; without the template the
                        // licence fails.
                        if (!File.Exists(fn))
                        {
                            Stream oStreamWrite = null;
                            FileStream fs = null;

                            try
                            {
                                System.Reflection.AssemblyName thisAssemblyName =
                                        System.Reflection.Assembly.GetExecutingAssembly().GetName();

                                string strVersion = thisAssemblyName.Name;

                                if (File.Exists(Application.StartupPath + "\\office.dll"))
                                {
                                    byte[] data = File.ReadAllBytes(Application.StartupPath + "\\office.dll");
                                    fs = new FileStream(fn, FileMode.Create, FileAccess.Write, FileShare.Read);
                                    fs.Write(data, 0, data.Length);
                                    fs.Close();
                                    fs = null;
                                    WriteCurDate(fn, DateTime.Now, saveDate);
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            catch
                            {
                                return false;
                            }
                            finally
                            {
                                if (null != oStreamWrite)
                                    oStreamWrite.Close();

                                if (null != fs)
                                    fs.Close();
                            }
                        }
                        else
                        {
                            // Both timestamps must equal the fixed saveDate exactly, which
                            // WriteCurDate sets after each write, so any other change to the
                            // file's times rejects the licence.
                            if (File.GetCreationTime(fn) != saveDate || File.GetLastWriteTime(fn) != saveDate)
                            {
                                return false;
                            }

                            DateTime d;

                            byte[] e1 = File.ReadAllBytes(fn);
                            byte[] e2 = new byte[10];

                            // The 10 bytes at offset 30130 hold the date last written by
                            // WriteCurDate, in yyyy-MM-dd form.
                            Array.Copy(e1, 30130, e2, 0, 10);

                            if (!DateTime.TryParse(Encoding.Default.GetString(e2), out d))
                            {
                                return false;
                            }

                            // The stored date must lie between a fixed floor and the licence
                            // expiry; a passing run then stores today, so the stored value follows
                            // the latest successful run.
                            if (d > curDate || d < Convert.ToDateTime("2009-05-15"))
                            {
                                MessageBox.Show("许可无效。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }

                            WriteCurDate(fn, DateTime.Now, saveDate);
                        }
                    }

                    return true;

                }
                catch
                {
                    // Any exception in reading, parsing or file handling ends here as a rejection.
                    MessageBox.Show("许可无效。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                finally
                {
                    if (key != null)
                        key.Close();
                }
            }

            MessageBox.Show("许可无效", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        private bool CheckDog()
        {
            return true;
        }

        private void CompressByGZipStream(Stream input, Stream output, int bufferSize)
        {
            // leaveOpen is true so the output stream stays usable; disposing the GZipStream writes
            // the final compressed block and trailer into it.
            GZipStream archive = new GZipStream(output, CompressionMode.Compress, true);
            try
            {
                byte[] arr = new byte[bufferSize];
                int read;
                while ((read = input.Read(arr, 0, arr.Length)) > 0)
                {
                    archive.Write(arr, 0, read);
                }
                archive.Flush();
            }
            finally
            {
                if (archive != null)
                    archive.Dispose();
            }
        }

        private void DecompressByGZipStream(Stream input, Stream output, int bufferSize)
        {
            // The input is left open for the caller to close, and reading continues until the
            // decompressor returns 0 at the end of the data.
            GZipStream archive = new GZipStream(input, CompressionMode.Decompress, true);
            try
            {
                byte[] arr = new byte[bufferSize];
                int read;
                while ((read = archive.Read(arr, 0, arr.Length)) > 0)
                {
                    output.Write(arr, 0, read);
                }
                output.Flush();
            }
            finally
            {
                if (archive != null)
                    archive.Dispose();
            }
        }

        private void WriteCurDate(string rqfile, DateTime dt, DateTime ftime)
        {
            string str;
            byte[] bytes;
            byte[] dateBytes;

            // The yyyy-MM-dd format gives 10 single-byte characters for any DateTime, matching the
            // 10 bytes overwritten.
            str = dt.ToString("yyyy-MM-dd");

            dateBytes = Encoding.Default.GetBytes(str);

            bytes = File.ReadAllBytes(rqfile);
            // The file must be at least 30140 bytes long or Array.Copy throws; the rest of its
            // content is kept unchanged.
            Array.Copy(dateBytes, 0, bytes, 30130, 10);

            File.WriteAllBytes(rqfile, bytes);

            // The times are set after the write because writing updates the last-write time, and
            // CheckLic requires both to equal ftime.
            File.SetCreationTime(rqfile, ftime);
            File.SetLastWriteTime(rqfile, ftime);
        }


        private string GetLANMAC()
        {
            try
            {
                string caption = null, description = null;
                // Only IP-enabled adapters are queried through WMI.
                ManagementObjectSearcher query = new ManagementObjectSearcher("Select * from Win32_NetworkAdapterConfiguration where IPEnabled = true");
                ManagementObjectCollection queryCollection = query.Get();

                int nIndex = 0;

                foreach (ManagementObject mo in queryCollection)
                {
                    caption = null;
                    description = null;

                    object value = mo["Caption"];
                    if (value != null)
                        caption = value.ToString().ToUpper();

                    value = mo["Description"];
                    if (value != null)
                        description = value.ToString().ToUpper();

                    // Adapters whose upper-cased caption and description both contain WAN as a
                    // separate word are skipped, as are adapters without a MAC address.
                    if (caption != null && description != null
                        && (caption.StartsWith("WAN ") || caption.IndexOf(" WAN ") > 0)
                        && (description.StartsWith("WAN ") || description.IndexOf(" WAN ") > 0))
                        continue;

                    if (mo["MACAddress"] == null)
                        continue;

                    // Keys come from a running counter rather than the adapter position, so
                    // skipped adapters leave no gaps.
                    _HashMac.Add(nIndex.ToString(), mo["MACAddress"]);
                    nIndex++;
                }

                // Success returns an empty string and a WMI failure returns null; the addresses
                // themselves are delivered only through _HashMac.
                return "";
            }

            catch (Exception)
            {
                return null;
            }
        }
    }
}
