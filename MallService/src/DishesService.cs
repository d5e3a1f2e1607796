/*
 * Reads dish data for a store: one method pages dishes through the inherited service, and two
 * asynchronous methods query dish types and dishes with optional filters. Each query runs inside a
 * Task.Run task and opens its own database object through CreateDao. It appends a WHERE clause
 * only for each nonzero id, then returns a ListResult whose Success is set true once the fetch
 * finishes. Any exception is logged under the method's name, and Success is not set to true.
 */
using Mall.IService;
using Mall.Model;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Utility;
using Base.Service;
using Base.Model;
using Utility.ResultModel;
using PetaPoco;
using ORM;

namespace Mall.Service
{
    /// <summary>
    /// 菜品服务
    /// </summary>
    public class DishesService : Base.Service.BaseService<New_Dishes>, IDishesService
    {
        /// <summary>
        /// 获取分页列表
        /// </summary>
        /// <param name="request">查询参数</param>
        /// <param name="page">分页参数</param>
        /// <returns>结果 列表,ListResult.Data为当前页，ListResult.Page为总数据条数</returns>
        public ListResult<New_Dishes> GetPagingList(New_Dishes request, Pagination page)
        {
            // The request filter is not passed on; only page reaches the inherited paging query,
            // so the result depends on page alone.
            return base.GetPagingList( page);
           
        }
        #region 菜品类型菜品
        /// <summary>
        /// 查询店铺菜品类型
        /// </summary>
        /// <param name="storeId">店铺ID</param>
        /// <returns></returns>
        public async Task<ListResult<New_DishesType>> GetStoreDishesType(int storeId)
        {
            return await Task.Run(() =>
            {
                ListResult<New_DishesType> result = new ListResult<New_DishesType>();
                DBDatabase dao = this.CreateDao();
                try
                {
                    PetaPoco.Sql sql = new PetaPoco.Sql("SELECT * FROM New_DishesType");
                    // A storeId of 0 adds no filter, so GetStoreDishesType(0) returns the dish
                    // types of every store.
                    if (storeId!= 0)
                    {
                        sql.Where("StoreID=@0", storeId);
                    }
                    result.Data = dao.Fetch<New_DishesType>(sql);
                    result.Success = true;
 
                }
                catch (Exception ex)
                {
                    // Reached on any exception, not only network ones; Data is not assigned and
                    // Success is never set to true on this path.
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("GetStoreDishesType", ex);
                }

                return result;
            });
        }

        /// <summary>
        /// 查询店铺，菜品类型下的菜品
        /// </summary>
        /// <param name="storeId">店铺ID</param>
        /// <param name="dishesTypeId">菜品类型ID</param>
        /// <returns></returns>
        public async Task<ListResult<New_Dishes>> GetStoreDishesTypeDishes(int storeId, int dishesTypeId = 0)
        {
            return await Task.Run(() =>
            {
                ListResult<New_Dishes> result = new ListResult<New_Dishes>();
                DBDatabase dao = this.CreateDao();
                try
                {
                    PetaPoco.Sql sql = new PetaPoco.Sql("SELECT * FROM New_Dishes");
                    if (storeId != 0)
                    {
                        sql.Where("StoreID=@0", storeId);
                    }
                    // PetaPoco joins a second Where to the first with AND, so (3, 7) gives dishes
                    // with StoreID 3 and DishesTypeID 7, while (0, 7) filters on type alone; each
                    // fragment numbers its own @0 parameter.
                    if (dishesTypeId != 0)
                    {
                        sql.Where("DishesTypeID=@0", dishesTypeId);
                    }
                    result.Data = dao.Fetch<New_Dishes>(sql);
                    result.Success = true;

                }
                catch (Exception ex)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("GetStoreDishesTypeDishes", ex);
                }

                return result;
            });
        }
        #endregion
    }
}
