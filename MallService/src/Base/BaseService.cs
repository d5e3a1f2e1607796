/*
 * Generic table access for an entity type T, where the table is T's class name and the key column
 * is ID. Each method opens a fresh DBDatabase through the virtual CreateDao, runs its statements
 * and disposes it. Nothing is kept between calls, and a subclass redirects every method at once by
 * overriding that one factory.
 */
using System.Collections.Generic;
using ORM;
using PetaPoco;
using Utility;
using Utility.ResultModel;

namespace Base.Service
{
    /// <summary>
    /// 服务基类：T 对应的表（表名即类名，主键 ID）的常用读写
    /// </summary>
    public class BaseService<T>
    {
        public virtual DBDatabase CreateDao()
        {
            return new DBDatabase();
        }

        /// <summary>
        /// 分页列表，Data 为当前页，Page 为总数据条数
        /// </summary>
        public ListResult<T> GetPagingList(Pagination page)
        {
            using (var db = CreateDao())
            {
                string table = typeof(T).Name;
                // The page and the count are two separate queries. Page 3 of size 10 skips
                // (3-1)*10 = 20 rows and takes 10, and Page gets the unfiltered row count of the
                // whole table. Page 0 gives a negative OFFSET, which SQL Server rejects.
                return new ListResult<T>
                {
                    Data = db.Fetch<T>($"SELECT * FROM [{table}] ORDER BY ID OFFSET @0 ROWS FETCH NEXT @1 ROWS ONLY", (page.Page - 1) * page.PageSize, page.PageSize),
                    Page = db.ExecuteScalar<int>($"SELECT COUNT(1) FROM [{table}]"),
                    Success = true
                };
            }
        }

        public ItemResult<T> Get(int id)
        {
            return Get<T>(id);
        }

        public ItemResult<TModel> Get<TModel>(int id)
        {
            using (var db = CreateDao())
            {
                var data = db.FirstOrDefault<TModel>($"SELECT * FROM [{typeof(TModel).Name}] WHERE ID=@0", id);
                // Success is false when no row matched and FirstOrDefault returned null.
                return new ItemResult<TModel> { Data = data, Success = data != null };
            }
        }

        /// <summary>
        /// 新增，Data 为新行的 ID
        /// </summary>
        public ItemResult<int> Insert<TModel>(TModel model)
        {
            using (var db = CreateDao())
            {
                return new ItemResult<int> { Data = System.Convert.ToInt32(db.Insert(model)), Success = true };
            }
        }

        /// <summary>
        /// 修改，Data 为受影响的行数
        /// </summary>
        public ItemResult<int> Update<TModel>(TModel model)
        {
            using (var db = CreateDao())
            {
                int rows = db.Update(model);
                // An ID that matches no row updates nothing, so Data is 0 and Success is false.
                return new ItemResult<int> { Data = rows, Success = rows > 0 };
            }
        }

        public List<T> GetList(Sql sql)
        {
            return GetList<T>(sql);
        }

        public List<TModel> GetList<TModel>(Sql sql)
        {
            using (var db = CreateDao())
            {
                return db.Fetch<TModel>(sql);
            }
        }

        /// <summary>
        /// 表 table 中是否已有 column 等于 value 的行
        /// </summary>
        public bool Exists(string table, string column, object value)
        {
            using (var db = CreateDao())
            {
                // Only value is a parameter; table and column go into the SQL text inside
                // brackets.
                return db.ExecuteScalar<int>($"SELECT COUNT(1) FROM [{table}] WHERE [{column}]=@0", value) > 0;
            }
        }
    }
}
