/*
 * Keeps component categories and their child components in one SQLite table, created by the static
 * constructor on first use of the class. Every call opens its own connection from the
 * ConnectionString setting, binds values as @p0, @p1 and so on, and closes it when done. ToList
 * maps rows to model objects, and write methods report success as at least one affected row.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>
    /// 组件分类与子类组件，同在 ComClass 表中：分类的 ParentID 为 0，子类的 ParentID 为所属分类的 ClassID
    /// </summary>
    public class B_ComClassManage
    {
        static B_ComClassManage()
        {
            // IF NOT EXISTS leaves an existing table and its rows as they are; ParentID and
            // OrderNum default to 0, so a row inserted without a parent is a category.
            Execute("CREATE TABLE IF NOT EXISTS ComClass (ClassID INTEGER PRIMARY KEY AUTOINCREMENT, ParentID INTEGER NOT NULL DEFAULT 0, ClassTitle TEXT, OrderNum INTEGER NOT NULL DEFAULT 0, explain TEXT)");
        }

        private static SqliteCommand Command(string sql, object[] args)
        {
            SqliteConnection conn = new SqliteConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);
            conn.Open();
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            // Arguments are named by position: args[2] becomes @p2, so the SQL placeholders must
            // follow the order of the values passed.
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i]);
            return cmd;
        }

        private static int Execute(string sql, params object[] args)
        {
            // The connection is disposed along with the command, closing it after the statement
            // runs.
            using (SqliteCommand cmd = Command(sql, args))
            using (cmd.Connection)
                return cmd.ExecuteNonQuery();
        }

        private static int Scalar(string sql, params object[] args)
        {
            using (SqliteCommand cmd = Command(sql, args))
            using (cmd.Connection)
                return Convert.ToInt32(cmd.ExecuteScalar());
        }

        private static DataTable Query(string sql, params object[] args)
        {
            DataTable dt = new DataTable();
            // DataTable.Load reads the whole reader before the connection closes, so the returned
            // table needs no open connection.
            using (SqliteCommand cmd = Command(sql, args))
            using (cmd.Connection)
                dt.Load(cmd.ExecuteReader());
            return dt;
        }

        private static List<M_ComClassManage> ToList(DataTable dt)
        {
            List<M_ComClassManage> list = new List<M_ComClassManage>();
            // Convert.ToInt32 fails on NULL, so ParentID and OrderNum rely on NOT NULL; a NULL
            // ClassTitle or explain becomes an empty string.
            foreach (DataRow r in dt.Rows)
                list.Add(new M_ComClassManage { ClassID = Convert.ToInt32(r["ClassID"]), ParentID = Convert.ToInt32(r["ParentID"]), ClassTitle = r["ClassTitle"].ToString(), OrderNum = Convert.ToInt32(r["OrderNum"]), explain = r["explain"].ToString() });
            return list;
        }

        /// <summary>
        /// 分类列表，按排序号
        /// </summary>
        public DataTable GetComNodeList()
        {
            return Query("SELECT ClassID, ClassTitle, OrderNum, explain FROM ComClass WHERE ParentID = 0 ORDER BY OrderNum, ClassID");
        }

        /// <summary>
        /// 子类组件列表，按排序号
        /// </summary>
        public List<M_ComClassManage> GetComChild()
        {
            return ToList(Query("SELECT * FROM ComClass WHERE ParentID <> 0 ORDER BY OrderNum, ClassID"));
        }

        /// <summary>
        /// ClassID 为 id 的分类或子类，没有则为 null
        /// </summary>
        public M_ComClassManage GetComChildSelect(int id)
        {
            List<M_ComClassManage> list = ToList(Query("SELECT * FROM ComClass WHERE ClassID = @p0", id));
            return list.Count > 0 ? list[0] : null;
        }

        public int GetComManageMax()
        {
            // IFNULL turns the NULL from having no categories into 0, which Convert.ToInt32 could
            // not convert; orders 3 and 7 give 7.
            return Scalar("SELECT IFNULL(MAX(OrderNum), 0) FROM ComClass WHERE ParentID = 0");
        }

        public int GetComChildMax()
        {
            return Scalar("SELECT IFNULL(MAX(OrderNum), 0) FROM ComClass WHERE ParentID <> 0");
        }

        public bool ComParentInsert(M_ComClassManage m)
        {
            // Forcing ParentID to 0 makes the row a category; the caller's object is changed too.
            m.ParentID = 0;
            return ComChildInsert(m);
        }

        public bool ComChildInsert(M_ComClassManage m)
        {
            return Execute("INSERT INTO ComClass (ParentID, ClassTitle, OrderNum, explain) VALUES (@p0, @p1, @p2, @p3)", m.ParentID, m.ClassTitle, m.OrderNum, m.explain) > 0;
        }

        public bool ComClassUpdate(M_ComClassManage m)
        {
            return Execute("UPDATE ComClass SET ParentID = @p0, ClassTitle = @p1, OrderNum = @p2, explain = @p3 WHERE ClassID = @p4", m.ParentID, m.ClassTitle, m.OrderNum, m.explain, m.ClassID) > 0;
        }

        /// <summary>
        /// 删除分类 id 下的子类组件
        /// </summary>
        public bool DeleteComChild(int id)
        {
            // Only rows whose parent is id are removed; the category itself stays, and false means
            // it had no children.
            return Execute("DELETE FROM ComClass WHERE ParentID = @p0", id) > 0;
        }

        public bool DeleteComParent(int id)
        {
            // The ParentID = 0 test keeps a child with this ClassID from being removed here.
            return Execute("DELETE FROM ComClass WHERE ClassID = @p0 AND ParentID = 0", id) > 0;
        }

        public bool DeleteComChildCh(int id)
        {
            return Execute("DELETE FROM ComClass WHERE ClassID = @p0 AND ParentID <> 0", id) > 0;
        }

        public int GetParentCount(int id)
        {
            return Scalar("SELECT COUNT(*) FROM ComClass WHERE ParentID = @p0", id);
        }
    }
}
