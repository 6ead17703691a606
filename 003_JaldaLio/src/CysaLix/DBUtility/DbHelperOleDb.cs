/*
 * Static helper that runs SQL against one OleDb database and returns row counts, single values,
 * DataSets or DataTables. Each public method opens a new connection through OpenConnection, runs
 * its work, and ends in a finally block that calls CloseConnection. All methods share one static
 * connection field guarded by a static Mutex: OpenConnection acquires the mutex and
 * CloseConnection releases it, so a call on another thread waits until the current one has closed.
 * Exists, GetMaxID and ExecutePager build on GetSingle, Query and recordID, and each of those
 * opens and closes its own connection in turn. Most catch blocks rethrow an OleDbException as a
 * plain Exception that carries only its message.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Threading;
using System.Runtime.CompilerServices;
using JaldaLio.Common;

namespace JaldaLio.CysaLix.DBUtility
{
    /// <summary>
    /// OleDB数据访问抽象基础类
    /// </summary>
    public abstract class DbHelperOleDb
    {

        /// <summary>
        /// Set by OpenConnection and cleared by CloseConnection, so it is usable only between those
        /// two calls, while the mutex is held by the current thread.
        /// </summary>
        private static OleDbConnection connection;

        /// <summary>
        /// Handler list behind EventTransExecut; ExecuteSqlTran invokes it after each statement it
        /// runs.
        /// </summary>
        private static TransProcess transExecutHandler;

        // Events
        public static event TransProcess EventTransExecut
        {
            // Adds a handler without a lock by building a new combined list and swapping it in
            // atomically, retrying on contention.
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                TransProcess expected;
                TransProcess current = transExecutHandler;
                do
                {
                    expected = current;
                    TransProcess combined = (TransProcess)Delegate.Combine(expected, value);
                    // CompareExchange returns the value it found; if that is not the expected one,
                    // another thread changed the list, and the loop retries with that newer value.
                    current = Interlocked.CompareExchange<TransProcess>(ref transExecutHandler, combined, expected);
                }
                while (current != expected);
            }
            // Removes a handler with the same compare-and-swap loop; removing the last handler
            // leaves the field null, so callers test for null before invoking.
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                TransProcess expected;
                TransProcess current = transExecutHandler;
                do
                {
                    expected = current;
                    // Delegate.Remove returns the list unchanged when value is not in it.
                    TransProcess removed = (TransProcess)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange<TransProcess>(ref transExecutHandler, removed, expected);
                }
                while (current != expected);
            }
        }

        //Mutex设计用于可用于协调跨多个进程的资源的访问（即，多个程序，有时在不同的应用程序域中运行）的进程间同步原语

        private static Mutex mutex = new Mutex();
        /// <summary>
        /// Read by OpenConnection on every call, so assigning a new value affects every later
        /// connection.
        /// </summary>
        public static string connectionString = DBConstConfig.ConnectionString;

        #region 公用
        /// <summary>
        /// 创建连接
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OpenConnection()
        {
            //这里同样采用了互斥量，防止其他线程修改，在关闭连接时释放
            mutex.WaitOne();
            // WaitOne above blocks until no other thread owns the mutex. On success the mutex
            // stays owned and the open connection stays in the field until the caller runs
            // CloseConnection.
            try
            {
                connection = new OleDbConnection(connectionString);

                connection.Open();
            }
            catch
            {
                // On failure the caller never reaches its own CloseConnection, so the partly built
                // connection is disposed and the mutex released here before the original exception
                // is rethrown.
                if (connection != null)
                {
                    connection.Dispose();
                    connection = null;
                }
                mutex.ReleaseMutex();
                throw;
            }
        }
        /// <summary>
        /// 关闭连接
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CloseConnection()
        {
            // Only an open connection is closed, disposed and nulled. The mutex is released in
            // either case, which ends the hold taken in OpenConnection.
            if (connection.State == ConnectionState.Open)
            {
                connection.Close();
                connection.Dispose();
                connection = null;
            }
            mutex.ReleaseMutex();
        }
        #endregion
        #region 获得int数值字段的Filed的最大值
        /// <summary>
        /// 获得一个表中某个字段的最大值
        /// </summary>
        /// <param name="FieldName">字段名</param>
        /// <param name="TableName">表名</param>
        /// <returns>最大值+1</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetMaxID(string FieldName, string TableName)
        {
            // The database works out max+1 itself. An empty table gives NULL, which GetSingle
            // turns into null, so the first ID is 1. A current maximum of 41 comes back as 42.
            // Field and table names are placed into the text as given.
            object obj2 = GetSingle("select max(" + FieldName + ")+1 from " + TableName);
            if (obj2 == null)
            {
                return 1;
            }
            return int.Parse(obj2.ToString());
        }
        #endregion
        #region 是否存在(判断某字段在某表是否已存在)
        /// <summary>
        /// 判断是否存在  
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Exists(string strSql)
        {
            // The first column of the first row is read as a count. A null result gives false, and
            // so does DBNull, which GetSingle has already mapped to null. Otherwise the value is
            // parsed as an int, so "3" gives true and "0" gives false. Text that is not an integer
            // makes int.Parse throw.
            object obj2 = GetSingle(strSql);
            int num = 0;
            if (!object.Equals(obj2, null))
            {
                if (object.Equals(obj2, DBNull.Value))
                {
                    return (num != 0);
                }
                num = int.Parse(obj2.ToString());
            }
            return (num != 0);
        }
        /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Exists(string strSql, params OleDbParameter[] cmdParms)
        {
            //返回sql语句数据
            object obj2 = GetSingle(strSql, cmdParms);
            // Same count test as the overload above, but the query runs with the caller's
            // parameters attached through GetSingle.
            int num = 0;
            if (!object.Equals(obj2, null))
            {
                if (object.Equals(obj2, DBNull.Value))
                {
                    return (num != 0);
                }
                num = int.Parse(obj2.ToString());
            }
            return (num != 0);

        }
        #endregion
        #region 执行简单SQL语句
        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <returns>影响的记录数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ExecuteSql(string SQLString)
        {
            // The connection is opened before the command is built so that the field is set. The
            // finally block closes it and releases the mutex whether the statement succeeds or
            // fails.
            OpenConnection();
            using (OleDbCommand command = new OleDbCommand(SQLString, connection))
            {
                try
                {
                    return command.ExecuteNonQuery();
                }
                catch (OleDbException exception)
                {
                    // The new Exception keeps only the message text of the OleDb error.
                    throw new Exception(exception.Message);
                }
                finally
                {
                    command.Dispose();
                    CloseConnection();
                }
            }
        }
        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。
        /// </summary>
        /// <param name="SQLStringList">多条SQL语句</param>		
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExecuteSqlTran(ArrayList SQLStringList)
        {
            // All statements run on one command inside one transaction. Entries whose trimmed text
            // is 0 or 1 character long are skipped.
            OpenConnection();
            OleDbCommand command = new OleDbCommand();
            command.Connection = connection;
            OleDbTransaction transaction = connection.BeginTransaction();
            command.Transaction = transaction;
            try
            {
                for (int i = 0; i < SQLStringList.Count; i++)
                {
                    string cmdText = SQLStringList[i].ToString();
                    if (cmdText.Trim().Length > 1)
                    {
                        command.CommandText = cmdText;
                        command.ExecuteNonQuery();
                        // Handlers receive the list index, and skipped entries still advance it.
                        // For ["update a", " ", "delete b"], handlers receive 0 and then 2.
                        if (transExecutHandler != null)
                        {
                            transExecutHandler(i);
                        }
                    }
                }
                // The commit is reached only after every statement has run. Failures surface as
                // exceptions, so the method returns only true.
                transaction.Commit();
                return true;
            } 
            catch (OleDbException exception)
            {
                // This catch handles only OleDbException: it rolls back the whole batch and
                // rethrows with the message text. Other exception types pass on without this
                // Rollback call.
                transaction.Rollback();
                throw new Exception(exception.Message);
            }
            finally
            {
                command.Dispose();
                CloseConnection();
            }
        }


        /// <summary>
        /// 执行带一个存储过程参数的的SQL语句。
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <param name="content">参数内容,比如一个字段是格式复杂的文章，有特殊符号，可以通过这个方式添加</param>
        /// <returns>影响的记录数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ExecuteSql(string SQLString, string content)
        {
            // The content travels as one VarChar parameter, not as SQL text. OleDb binds
            // parameters by position to ? markers, so the SQL needs one marker where the content
            // belongs.
            OpenConnection();
            OleDbCommand command = new OleDbCommand(SQLString, connection);
            OleDbParameter parameter = new OleDbParameter("@content", OleDbType.VarChar);
            parameter.Value = content;
            command.Parameters.Add(parameter);
            try
            {
                return command.ExecuteNonQuery();
            } 
            catch (OleDbException exception)
            {
                throw new Exception(exception.Message);
            }
            finally
            {
                command.Dispose();
                CloseConnection();
            }
        }
        /// <summary>
        /// 向数据库里插入图像格式的字段(和上面情况类似的另一种实例)
        /// </summary>
        /// <param name="strSQL">SQL语句</param>
        /// <param name="fs">图像字节,数据库的字段类型为image的情况</param>
        /// <returns>影响的记录数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ExecuteSqlInsertImg(string strSQL, byte[] fs)
        {
            OpenConnection();
            OleDbCommand command = new OleDbCommand(strSQL, connection);
            // The byte array is bound as one Binary parameter, again by position.
            OleDbParameter parameter = new OleDbParameter("@fs", OleDbType.Binary);
            parameter.Value = fs;
            command.Parameters.Add(parameter);
            try
            {
                return command.ExecuteNonQuery();
            } 
            catch (OleDbException exception)
            {
                throw new Exception(exception.Message);
            }
            finally
            {
                command.Dispose();
                CloseConnection();
            }
        }
        #endregion
        #region 执行SQL语句，返回影响的记录数
        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果（object）。
        /// </summary>
        /// <param name="SQLString">计算查询结果语句</param>
        /// <returns>查询结果（object）</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetSingle(string SQLString)
        {
            // ExecuteScalar returns the first column of the first row. Both "no rows" (null) and a
            // SQL NULL (DBNull) become null, so callers need to test only for null.
            OpenConnection();
            using (OleDbCommand command = new OleDbCommand(SQLString, connection))
            {
                try
                {
                    object obj2;
                    object obj3 = command.ExecuteScalar();
                    if (object.Equals(obj3, null) || object.Equals(obj3, DBNull.Value))
                    {
                        obj2 = null;
                    }
                    else
                    {
                        obj2 = obj3;
                    }
                    return obj2;
                }
                catch (OleDbException exception)
                {
                    throw new Exception(exception.Message);
                }
                finally
                {
                    command.Dispose();
                    CloseConnection();
                }
            }
        }
        #endregion
        #region 执行查询语句，返回DataSet
        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        /// <param name="SQLString">查询语句</param>
        /// <returns>DataSet</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataSet Query(string SQLString)
        {
            // Fill puts the rows in a table named "ds" inside a new DataSet. It leaves the
            // connection open because it found it open, and CloseConnection closes it afterwards.
            OpenConnection();
            DataSet set = new DataSet();
            OleDbDataAdapter adapter = new OleDbDataAdapter(SQLString, connection);
            try
            {
                adapter.Fill(set, "ds");
                return set;
            } 
            catch (OleDbException exception)
            {
                throw new Exception(exception.Message);
            }
            finally
            {
                adapter.Dispose();
                CloseConnection();
            }
        }
        #endregion
        #region 执行带参数的SQL语句
        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <returns>影响的记录数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ExecuteSql(string SQLString, params OleDbParameter[] cmdParms)
        {
            // PrepareCommand attaches the caller's parameters. Clearing them after execution
            // detaches those OleDbParameter objects, since a parameter can belong to only one
            // collection and the caller may reuse them.
            OpenConnection();
            using (OleDbCommand command = new OleDbCommand())
            {
                try
                {
                    PrepareCommand(command, connection, null, SQLString, cmdParms);
                    int num1 = command.ExecuteNonQuery();
                    command.Parameters.Clear();
                    return num1;
                }
                catch (OleDbException exception)
                {
                    throw new Exception(exception.Message);
                }
                finally
                {
                    command.Dispose();
                    CloseConnection();
                }
            }
        }
        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。
        /// </summary>
        /// <param name="SQLStringList">多条SQL语句</param>		
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExecuteSqlTranPara(ArrayList SQLStringList)
        {
            // Each list item must be a DictionaryEntry whose Key is SQL text and whose Value is an
            // OleDbParameter array. All items run on one reused command inside one transaction.
            OpenConnection();
            OleDbTransaction transaction = connection.BeginTransaction();
            OleDbCommand command = new OleDbCommand();
            try
            {
                DictionaryEntry entry;
                for (int i = 0; i < SQLStringList.Count; i++)
                {
                    // An item of another type makes this cast throw. The catch below then rolls
                    // back everything run so far.
                    entry = (DictionaryEntry)SQLStringList[i];
                    string key = entry.Key.ToString();
                    OleDbParameter[] arrayParms = (OleDbParameter[])entry.Value;
                    PrepareCommand(command, connection, transaction, key, arrayParms);
                    command.ExecuteNonQuery();
                    // Clearing the parameters before the next item keeps each statement bound only
                    // to its own array.
                    command.Parameters.Clear();
                }
                transaction.Commit();
                return true;
            } 
            catch (Exception exception)
            {
                // Any exception is written to the console and rolled back, then rethrown unchanged
                // with throw, so the caller sees the original type.
                Console.WriteLine("ExecuteSqlTranPara(..), ex.Message = " + exception.Message + "ex = " + exception);
                transaction.Rollback();
                throw;
            }
            finally
            {
                command.Dispose();
                // The transaction is disposed before the connection it belongs to is closed.
                transaction.Dispose();
                CloseConnection();
            }
        }
        #endregion
        #region 执行带参数的sql语句，返回执行的结果

        /// <summary>
        /// 执行带参数的sql语句，返回执行的结果
        /// </summary>
        /// <param name="SQLString"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetSingle(string SQLString, params OleDbParameter[] cmdParms)
        {
            // PrepareCommand attaches the parameters, and the result follows the
            // null/DBNull-to-null rule of the plain GetSingle.
            OpenConnection();
            using (OleDbCommand command = new OleDbCommand())
            {
                try
                {
                    PrepareCommand(command, connection, null, SQLString, cmdParms);
                    object obj2 = command.ExecuteScalar();
                    command.Parameters.Clear();
                    if (object.Equals(obj2, null) || object.Equals(obj2, DBNull.Value))
                    {
                        return null;
                    }
                    return obj2;
                }
                catch (OleDbException exception)
                {
                    throw new Exception(exception.Message);
                }
                finally
                {
                    command.Dispose();
                    CloseConnection();
                }
            }
        }
        /// <summary>
        /// 执行带参数的SQL语句，返回给定的查询（dataset）
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <param name="cmdParms">OleDb命令</param>
        /// <returns>给定的DataSet</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataSet Query(string SQLString, params OleDbParameter[] cmdParms)
        {
            // The command is fully prepared before the adapter wraps it as its select command. The
            // parameters are cleared after Fill so the caller's objects are free again.
            OpenConnection();
            OleDbCommand selectCommand = new OleDbCommand();
            PrepareCommand(selectCommand, connection, null, SQLString, cmdParms);
            OleDbDataAdapter adapter = new OleDbDataAdapter(selectCommand);
            DataSet set = new DataSet();
            try
            {
                adapter.Fill(set, "ds");
                selectCommand.Parameters.Clear();
                return set;
            } 
            catch (OleDbException exception)
            {
                throw new Exception(exception.Message);
            }
            finally
            {
                adapter.Dispose();
                selectCommand.Dispose();
                CloseConnection();
            }
        }


        /// <summary>
        /// Every caller here opens the connection first, so the Open branch is a fallback. The
        /// transaction is bound only when one is passed, and a null parameter array adds nothing.
        /// Parameters are added in array order, which is the order OleDb matches them to ? markers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void PrepareCommand(OleDbCommand cmd, OleDbConnection conn, OleDbTransaction trans, string cmdText, OleDbParameter[] cmdParms)
        {
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            if (trans != null)
            {
                cmd.Transaction = trans;
            }
            cmd.CommandType = CommandType.Text;
            if (cmdParms != null)
            {
                for (int num = 0; num < cmdParms.Length; num++)
                {
                    OleDbParameter parameter = cmdParms[num];
                    cmd.Parameters.Add(parameter);
                }
            }
        }
        #endregion
        #region 取表记录总数
        /// <summary>
        /// 取表记录总数
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="condition">限定条件</param>
        /// <param name="PageSize">每页纪录条数</param>
        /// <returns>表记录总数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetTableTotal(string TableName, string[] condition, int PageSize)
        {
            // Conditions are joined with " and ", and empty strings are skipped. ["a=1","","b=2"]
            // gives " where a=1 and b=2". A null array, an empty array or all-empty entries give
            // no where clause.
            string strWhere = "";
            if (condition != null && condition.Length != 0)
            {
                for (int num = 0; num < condition.Length; num++)
                {
                    if (condition[num] == "")
                    {
                        continue;
                    }
                    if (strWhere != "")
                    {
                        strWhere = strWhere + " and ";
                    }
                    strWhere = strWhere + condition[num];
                }
                if (strWhere != "")
                {
                    strWhere = " where " + strWhere;
                }
                else
                {
                    strWhere = "";
                }
            }
            // count(1) counts every row that passes the where clause.
            string cmdText = "select count(1) from " + TableName + strWhere;
            OpenConnection();
            OleDbCommand command = new OleDbCommand();
            PrepareCommand(command, connection, null, cmdText, null);
            object obj2 = null;
            try
            {
                obj2 = command.ExecuteScalar();
            } 
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                command.Dispose();
                CloseConnection();
            }
            // A null scalar becomes 0. Otherwise the count is parsed from its text form.
            if (obj2 == null)
            {
                return 0;
            }
            return int.Parse(obj2.ToString());
        }
        #endregion
        #region 得到分页数据
        /// <summary>
        /// 得到分页数据
        /// </summary>
        /// <param name="TableName">表名称</param>
        /// <param name="column">需要返回的列</param>
        /// <param name="condition">查询条件</param>
        /// <param name="IndexColumn">作为索引的列名</param>
        /// <param name="IsAsc">是否使用升序排序</param>
        /// <param name="PageSize">页容量</param>
        /// <param name="Page">当前页数</param>
        /// <returns>指定页的记录集</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataSet GetTable(string TableName, string[] column, string[] condition, string IndexColumn, bool IsAsc, int PageSize, int Page)
        {
            // Column names are joined with commas and no trailing comma. ["ID","Name"] gives
            // "ID,Name".
            string strColumns = "";
            string strWhere = "";
            for (int i = 0; i < column.Length; i++)
            {
                strColumns = strColumns + column[i];
                if (i < column.Length - 1)
                {
                    strColumns = strColumns + ",";
                }
            }
            // With no usable conditions the where text falls back to " 1=1 ", so the " where "
            // written below always has something after it.
            if (condition == null || condition.Length == 0)
            {
                strWhere = " 1=1 ";
            }
            else
            {
                for (int num = 0; num < condition.Length; num++)
                {
                    if (condition[num] == "")
                    {
                        continue;
                    }
                    if (strWhere != "")
                    {
                        strWhere = strWhere + " and ";
                    }
                    strWhere = strWhere + condition[num];
                }
                if (strWhere == "")
                {
                    strWhere = " 1=1 ";
                }
            }
            string strSql;
            // Page counts from 0. Page 0 is simply the first PageSize rows in IndexColumn order.
            if (Page == 0)
            {
                strSql = "select top " + PageSize.ToString() + " " + strColumns + " from " + TableName + " where " + strWhere + " order by " + IndexColumn + " " + (IsAsc ? "Asc" : "Desc");
            }
            else
            {
                // For later pages, the inner query takes the first Page*PageSize IndexColumn
                // values, and the middle query takes their max (ascending) or min (descending) as
                // the boundary. The outer query returns the next PageSize rows past that value.
                // With PageSize 10, Page 2, ascending IDs 1..50: inner top 20 → max 20 → rows with
                // ID>20, top 10 → IDs 21–30.
                strSql = "select top " + PageSize.ToString() + " " + strColumns + " from " + TableName + " where " + strWhere + " and " + IndexColumn + (IsAsc ? ">" : "<") + "(select " + (IsAsc ? "max" : "min") + "(" + IndexColumn + ") from " + TableName + " where " + IndexColumn + " in (select top " + (Page * PageSize) + " " + IndexColumn + " from " + TableName + " where " + strWhere + " order by " + IndexColumn + " " + (IsAsc ? "Asc" : "Desc") + ")) order by " + IndexColumn + " " + (IsAsc ? "Asc" : "Desc");
            }
            DataSet set = new DataSet();
            OpenConnection();
            OleDbDataAdapter adapter = new OleDbDataAdapter(strSql, connection);
            try
            {
                // Without a table name, Fill uses the default name "Table".
                adapter.Fill(set);
                return set;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                adapter.Dispose();
                CloseConnection();
            }
        }

        #endregion
        #region 分页
        /// <summary>
        /// 分页,取得DataSet(PageIndex-从0始)
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="showString"></param>
        /// <param name="queryString"></param>
        /// <param name="whereString"></param>
        /// <param name="orderString"></param>
        /// <param name="pageCount"></param>
        /// <param name="recordCount"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataSet ExecutePager(int pageIndex, int pageSize, string showString, string queryString, string whereString, string orderString, ref int pageCount, ref int recordCount)
        {
            // Inputs are normalised: a negative index becomes 0, a size below 1 becomes 10, an
            // empty column list becomes *, and an empty order becomes "ID desc".
            if (pageIndex < 0)
            {
                pageIndex = 0;
            }
            if (pageSize < 1)
            {
                pageSize = 10;
            }
            if (string.IsNullOrEmpty(showString))
            {
                showString = "*";
            }
            if (string.IsNullOrEmpty(orderString))
            {
                orderString = "ID desc";
            }
            // queryString is wrapped as a derived table aliased tempVw, so whereString and the
            // ordering apply to its result columns. whereString is placed as is, so it carries its
            // own "where" keyword when it is not empty.
            string tempQuery = string.Format(" ( {0} ) tempVw ", queryString);
            string cmdText = string.Format(" select count(0) as recordCount from {0} {1}", tempQuery, whereString);
            // Convert.ToInt32 turns a null result from GetSingle into 0, so a failed count reads
            // as no records.
            recordCount = Convert.ToInt32(GetSingle(cmdText));
            //计算一共有多少页
            if (recordCount % pageSize > 0)
            {
                // Ceiling division. 25 records at size 10: 25/10 = 2, remainder 5, so 3 pages. 20
                // records give exactly 2.
                pageCount = recordCount / pageSize + 1;
            }
            else
            {
                pageCount = recordCount / pageSize;
            }
            // Page 0 needs no skipping, so a plain top query is enough.
            if (pageIndex == 0)
            {
                cmdText = string.Format("select top {0} {1} from {2} {3} order by {4} ", new object[] { pageSize, showString, tempQuery, whereString, orderString });
            }
            else if (pageIndex < pageCount)
            {
                // Example with pageIndex 2 and size 10: topCount 30 and passCount 20. The top 30
                // IDs are read, recordID drops the first 20 and returns the other 10, and the
                // final select picks those IDs in the same order. The view must expose a column
                // named ID.
                int topCount = pageSize * (pageIndex + 1);
                int passCount = topCount - pageSize;
                string ids = recordID(string.Format("select top {0} {1} from {2} {3} order by {4} ", new object[] { topCount, "ID", tempQuery, whereString, orderString }), passCount);
                cmdText = string.Format("select {0} from {1} where id in ({2}) order by {3} ", new object[] { showString, tempQuery, ids, orderString });
            }
            else
            {
                //用于处理没有结果集的情况
                cmdText = string.Format("select top {0} {1} from {2} {3} order by {4} ", new object[] { pageSize, showString, tempQuery, "where 1=2", orderString });
            }
            // Query opens its own connection, so the count, the ID lookup and this fetch each take
            // and release the mutex separately. For an index at or past pageCount the branch above
            // uses "where 1=2", which returns the columns with no rows.
            return Query(cmdText);
        }

        #endregion
        #region  根据实际返回的记录缩小分页的范围
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string recordID(string query, int passCount)
        {
            // The reader moves through the IDs in query order, decrementing passCount on each row.
            // Rows read once it is below 1 are appended with a leading comma, and Substring(1)
            // drops the first comma. With passCount 2 and IDs 5,6,7,8 the text is ",7,8", returned
            // as "7,8".
            OpenConnection();
            OleDbCommand command = new OleDbCommand(query, connection);
            string str = string.Empty;
            try
            {
                // GetInt32 needs the first column to hold 32-bit integers. The reader is disposed
                // before the finally block closes the connection.
                using (IDataReader dataReader = command.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        if (passCount < 1)
                        {
                            str = str + "," + dataReader.GetInt32(0);
                        }
                        passCount--;
                    }
                }
            } 
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                command.Dispose();
                CloseConnection();
            }
            // When no row is left after skipping, str is empty and Substring(1) throws
            // ArgumentOutOfRangeException.
            return str.Substring(1);
        }
        #endregion
        #region GetTable(返回一个datatable)得到分页数据
        /// <summary>
        /// 得到分页数据
        /// </summary>
        /// <param name="strSQL">SQL语句</param>
        /// <returns>指定的DataTable</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetTable(string strSQL)
        {
            // Null or empty SQL returns null straight away, before the connection is opened or the
            // mutex taken.
            if (string.IsNullOrEmpty(strSQL))
            {
                return null;
            }
            DataTable table = new DataTable();
            OpenConnection();
            OleDbCommand selectCommand = new OleDbCommand();
            PrepareCommand(selectCommand, connection, null, strSQL, null);
            OleDbDataAdapter adapter = new OleDbDataAdapter(selectCommand);
            try
            {
                // Fill loads the rows into a standalone DataTable rather than a DataSet. Clearing
                // the parameters afterwards matches the other adapter-based methods.
                adapter.Fill(table);
                selectCommand.Parameters.Clear();
                return table;
            } 
            catch (OleDbException exception)
            {
                throw new Exception(exception.Message);
            }
            finally
            {
                adapter.Dispose();
                selectCommand.Dispose();
                CloseConnection();
            }
        }
        #endregion

    }

}
