/*
 * Reads viewpoint rows from the SQLite file named by the ViewPointDatabase app setting, resolved
 * against the program folder. Both public queries put the caller's condition text straight into
 * the WHERE clause and go through one helper that opens a fresh connection per call and returns a
 * DataSet. The paged query binds only its limit and offset as parameters.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace DORTATEC
{
    /// <summary>
    /// 三维视点的数据访问
    /// </summary>
    public class ThreeDDataAccess
    {
        /// <summary>
        /// 获取符合条件的视点数
        /// </summary>
        public static DataSet GetViewPointsCountByCondition(string strCondition)
        {
            return Query("SELECT COUNT(*) FROM ViewPoint WHERE " + strCondition);
        }

        /// <summary>
        /// 分页获取符合条件的视点，iPageIndex从1开始
        /// </summary>
        public static DataSet GetViewPointsByCondition(string strCondition, int iPageSize, int iPageIndex)
        {
            // Pages are 1-based and follow rowid order, so page 2 of size 8 skips (2-1)*8 = 8 rows
            // and returns rows 9 to 16.
            return Query("SELECT ObservationGuid, ObservationPointName, GuidParent, PosX, PosY, PosZ, Pitch, Rotate, Roll, IcoImage FROM ViewPoint WHERE " + strCondition + " ORDER BY rowid LIMIT @PageSize OFFSET @Offset",
                new SqliteParameter("@PageSize", iPageSize), new SqliteParameter("@Offset", (iPageIndex - 1) * iPageSize));
        }

        /// <summary>
        /// 在配置的数据库上执行查询
        /// </summary>
        private static DataSet Query(string strSql, params SqliteParameter[] objParameters)
        {
            string strDatabaseFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["ViewPointDatabase"]);
            // FailIfMissing makes a missing database file throw instead of creating an empty one.
            using (SqliteConnection objConnection = new SqliteConnection("Data Source=" + strDatabaseFile + ";FailIfMissing=True"))
            using (SqliteCommand objCommand = new SqliteCommand(strSql, objConnection))
            {
                objCommand.Parameters.AddRange(objParameters);
                DataSet objDataSet = new DataSet();
                // Fill opens the closed connection itself and closes it again, and the using
                // blocks dispose both afterwards.
                new SqliteDataAdapter(objCommand).Fill(objDataSet);
                return objDataSet;
            }
        }
    }
}
