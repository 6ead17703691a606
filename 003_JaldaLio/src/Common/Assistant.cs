/*
 * Builds a random code by picking entries from a comma-separated list, one per requested position,
 * and never repeating the index chosen just before.
 */
using System;

namespace JaldaLio.Common
{
    /// <summary>
    /// Assistant 的摘要说明
    /// </summary>
    public sealed class Assistant
    {
        /// <summary>
        /// 获取随机吗
        /// </summary>
        private string GetRandomCode(string allChar, int CodeCount)
        {
            string[] allCharArray = allChar.Split(',');
            string RandomCode = "";
            int temp = -1;
            Random rand = new Random();
            for (int i = 0; i < CodeCount; i++)
            {
                if (temp != -1)
                {
                    // From the second pick on, the generator is reseeded from the previous index,
                    // the position and the current tick count. When the previous index was 0, the
                    // seed is 0.
                    rand = new Random(temp * i * ((int)DateTime.Now.Ticks));
                }
                int t = rand.Next(allCharArray.Length - 1);
                // Redraws until the index differs from the previous pick, so two neighbouring
                // positions never come from the same index.
                while (temp == t)
                {
                    t = rand.Next(allCharArray.Length - 1);
                }
                temp = t;
                RandomCode += allCharArray[t];
            }
            return RandomCode;
        }

        public Assistant()
        {
        }
    }
}
