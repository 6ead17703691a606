/*
 * Keeps one process-wide key/value store, ordered by key, reached through Instance. Instance
 * creates it lazily on first access. Add and the indexer setter both insert or overwrite, reads of
 * a missing key return null, and Remove ignores missing keys.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ZENRARENCommonFunction.Log;

namespace JaldaLio.Common
{
    /// <summary>
    /// 使用单例模式保存一些所需要的缓式信息
    /// </summary>
    public class Cache
    {
        /// <summary>
        /// 有关存储数据
        /// </summary>
        private SortedDictionary<string, object> dic;

        /// <summary>
        /// 单例对象
        /// </summary>
        private static volatile Cache instance = null;

        /// <summary>
        /// 在构造时创建锁
        /// </summary>
        private static object lockHelper;

        /// <summary>
        /// 缓存数据
        /// </summary>
        /// <param name="key">缓存关键字</param>
        /// <param name="value">缓存数据</param>
        public void Add(string key, object value)
        {
            // Overwrites an existing key here, because SortedDictionary.Add throws on a duplicate.
            if (dic.ContainsKey(key))
            {
                dic[key] = value;
            }
            else
            {
                dic.Add(key, value);
            }
        }
        /// <summary>
        /// 删除缓存
        /// </summary>
        /// <param name="key">缓存关键字</param>
        public void Remove(string key)
        {
            // Removing a key that is not stored does nothing.
            if (dic.ContainsKey(key))
            {
                dic.Remove(key);
            }
        }

        /// <summary>
        /// 缓存所需数据
        /// </summary>
        public object this[string index]
        {
            get
            {
                // A missing key returns null, so an absent key looks the same as one stored with a
                // null value.
                if (dic.ContainsKey(index))
                {
                    return dic[index];
                }
                return null;
            }
            set
            {
                // Assigning through the indexer adds or replaces, the same as Add.
                dic[index] = value;
            }
        }

        /// <summary>
        /// 私有构造函数，使用单例模式
        /// </summary>
        private Cache()
        {
            dic = new SortedDictionary<string, object>();
        }
        static Cache()
        {
            // The static constructor runs before Instance is first used, so the lock object exists
            // before any thread locks on it.
            lockHelper = new object();
        }
        /// <summary>
        /// 构造缓存对象
        /// </summary>
        /// <returns>缓存工具类对象</returns>
        public static Cache Instance
        {
            get
            {
                // The first check skips the lock once the store exists. The second check inside
                // the lock stops two threads that both saw null from each creating a store.
                // Because the field is volatile, other threads see the new instance.
                if (instance == null)
                {
                    lock (lockHelper)
                    {
                        if (instance == null)
                        {
                            instance = new Cache();
                        }
                    }
                }
                return instance;
            }
        }
    }
}
