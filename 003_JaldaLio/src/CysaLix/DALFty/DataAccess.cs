/*
 * Creates data-access objects by reflection and returns them as IDAL interfaces. Each Create
 * method joins dalNamespace and a class name into a full type name and passes it to CreateObject.
 * CreateObject first looks in the shared JaldaLio.Common.Cache. Only on a miss does it load the
 * dalAssembly assembly, instantiate the type and store the object under that name. Later calls for
 * the same name get the cached object for as long as the cache holds it.
 */
using System;
using System.Reflection;
using JaldaLio.Common;

namespace JaldaLio.CysaLix.DALFty
{
	/// <summary>
	/// 动态加载程序集
	/// </summary>
	public sealed class DataAccess
	{
        /// <summary>
        /// Both values are set once in the static constructor, before any factory method runs.
        /// Every type name built here is dalNamespace, then ".", then a class name.
        /// </summary>
        private static readonly string dalNamespace;
        private static readonly string dalAssembly;
        static DataAccess()
        {
            dalAssembly = "JaldaLio";
            dalNamespace = "JaldaLio.CysaLix.DAL";
        }

        /// <summary>
        /// Loads the named assembly and instantiates the given full type name, turning any
        /// exception into a null return.
        /// </summary>
        private static object CreateObjectNoCache(object assemblyName, object classNamespace)
        {
            try
            {
                Assembly objAssembly = Assembly.Load((string)assemblyName);
                return objAssembly.CreateInstance((string)classNamespace);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The full type name is also the cache key. Exceptions from loading or creating are
        /// swallowed, so a failure leaves objType null, skips the cache add and returns null.
        /// </summary>
        private static object CreateObject(object classNamespace)
        {
            object objType = JaldaLio.Common.Cache.Instance[(string)classNamespace];
            if (objType == null)
            {
                try
                {
                    objType = Assembly.Load(dalAssembly).CreateInstance((string)classNamespace);
                    JaldaLio.Common.Cache.Instance.Add((string)classNamespace, objType);
                }
                catch (System.Exception) { }
            }
            return objType;
        }

        public static JaldaLio.CysaLix.IDAL.IActivityRule CreateActivityRule()
        {
            // A null from CreateObject passes through the cast as null; an object that does not
            // implement the interface throws InvalidCastException.
            return (JaldaLio.CysaLix.IDAL.IActivityRule)(CreateObject(dalNamespace + ".ActivityRule"));
        }

        public static JaldaLio.CysaLix.IDAL.IContextAndReport CreateArguments()
        {
            // The method name differs from the class it builds: it returns ContextAndReport as
            // IContextAndReport.
            return (JaldaLio.CysaLix.IDAL.IContextAndReport)(CreateObject(dalNamespace + ".ContextAndReport"));
        }

        public static JaldaLio.CysaLix.IDAL.IGoodsDiscount CreateGoodsDiscount()
		{
            return (JaldaLio.CysaLix.IDAL.IGoodsDiscount)(CreateObject(dalNamespace + ".GoodsDiscount"));
		}

        public static JaldaLio.CysaLix.IDAL.IProductKickback CreateProductKickback()
        {
            return (JaldaLio.CysaLix.IDAL.IProductKickback)(CreateObject(dalNamespace + ".ProductKickback"));
        }

        public static JaldaLio.CysaLix.IDAL.ICardLevel CreateCardLevel()
        {
            return (JaldaLio.CysaLix.IDAL.ICardLevel)(CreateObject(dalNamespace + ".CardLevel"));
        }

        public static JaldaLio.CysaLix.IDAL.IOrderComboDetailLog CreateOrderComboDetailLog()
        {
            return (JaldaLio.CysaLix.IDAL.IOrderComboDetailLog)(CreateObject(dalNamespace + ".OrderComboDetailLog"));
        }
        public static JaldaLio.CysaLix.IDAL.IRemindType CreateRemindType()
        {
            return (JaldaLio.CysaLix.IDAL.IRemindType)(CreateObject(dalNamespace + ".RemindType"));
        }

        public static JaldaLio.CysaLix.IDAL.IRemindRule CreateRemindRule()
        {
            return (JaldaLio.CysaLix.IDAL.IRemindRule)(CreateObject(dalNamespace + ".RemindRule"));
        }

        public static JaldaLio.CysaLix.IDAL.IRemindLog CreateRemindLog()
        {
            return (JaldaLio.CysaLix.IDAL.IRemindLog)(CreateObject(dalNamespace + ".RemindLog"));
        }

        public static JaldaLio.CysaLix.IDAL.IExchangGift CreateExchangGift()
        {
            return (JaldaLio.CysaLix.IDAL.IExchangGift)(CreateObject(dalNamespace + ".ExchangGift"));
        }
        public static JaldaLio.CysaLix.IDAL.IStaffClass CreateStaffClass()
        {
            return (JaldaLio.CysaLix.IDAL.IStaffClass)(CreateObject(dalNamespace + ".StaffClass"));
        }
        public static JaldaLio.CysaLix.IDAL.IPhoneLog CreatePhoneLog()
        {
            return (JaldaLio.CysaLix.IDAL.IPhoneLog)(CreateObject(dalNamespace + ".PhoneLog"));
        }
    }
}
