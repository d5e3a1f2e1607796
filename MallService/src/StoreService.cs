/*
 * Serves store data for management and storefront pages. It reads one store, approves or rejects a
 * store's audit, lists enabled stores with search, sort and paging, and builds a store's detail
 * and menu views. Each method opens its own database session from the base service and disposes of
 * it before returning. The async methods run their synchronous database work on a thread-pool task
 * through Task.Run. Methods with a try/catch log the exception under their own name and return a
 * result with a generic network-error message and Success not set to true; the other methods let
 * exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Base.Service;
using Mall.Model;
using Mall.IService;
using ORM;
using PetaPoco;
using Utility.ResultModel;
using Utility;
using Mall.Model.Customize;
using Mall.Model.Enum;
using Base.Model;



namespace Mall.Service
{
    public class StoreService : BaseService<New_Store>, IStoreService
    {
        public ListResult<New_Store> GetPagingList(New_Store request, Pagination page)
        {
            return base.GetPagingList(page);

        }


        /// <summary>
        /// 获取商铺信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<ItemResult<New_Store>> GetAsync(int id)
        {
            return await Task.Run(() =>
            {
                ItemResult<New_Store> result = new ItemResult<New_Store>();
                try
                {

                    // On success the base lookup's result replaces the empty one. If the lookup
                    // throws, the empty result created above is returned with only its message
                    // set.
                    result = base.Get(id);
                }
                catch (Exception e)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("GetAsync", e);
                }

                return result;
            });
           
        }

        /// <summary>
        /// 审核通过
        /// </summary>
        /// <returns></returns>
        public ItemResult<bool> ExamineOk(int id)
        {
            ItemResult<bool> result = new ItemResult<bool>();
            try
            {
                using (DBDatabase db = this.CreateDao())
                {
                   // Approval also sets Enable to 1, which is the flag the storefront listing
                   // filters on, so an approved store becomes visible there. The affected-row
                   // count is not read, so an unknown ID still reports success.
                   db.Execute("UPDATE New_Store SET AuditStatus=@0,Enable=1 WHERE ID=@1", (int)AuditStatusEnum.审核通过, id);
                }

                result.Success = true;
                result.Message = "操作成功";
            }
            catch (Exception e)
            {
                result.Message = "网络异常";
                ApplicationContext.Log.Error("ExamineOk", e);
            }

            return result;
        }

        /// <summary>
        /// 审核不通过
        /// </summary>
        /// <returns></returns>
        public async Task<ItemResult<bool>> ExamineNo(int id)
        {
            return await Task.Run(() =>
            {
                ItemResult<bool> result = new ItemResult<bool>();
                try
                {
                    using (DBDatabase db = this.CreateDao())
                    {
                        // Rejection changes only AuditStatus and leaves Enable as it is, so a
                        // store enabled earlier keeps that flag.
                        db.Execute("UPDATE New_Store SET AuditStatus=@0 WHERE ID=@1", AuditStatusEnum.未通过, id);

                    }

                    result.Success = true;
                    result.Message = "操作成功";
                }
                catch (Exception e)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("ExamineNo", e);
                }
                return result;
            });
        }

        /// <summary>
        /// 获取展示商户集合
        /// </summary>
        /// <returns></returns>
        public async Task<ListResult<Show_Store>> GetPagingListAsync(SearchStore searchStore, Pagination page)
        {
            // A zero or negative page number becomes the first page before the offset is computed,
            // and the change is made on the caller's Pagination object itself.
            if (page.Page <= 0)
            {
                page.Page = 1;
            }
            return await Task.Run(() =>
            {
                ListResult<Show_Store> result = new ListResult<Show_Store>();
                using DBDatabase db = this.CreateDao();
                List<object> args = new List<object>();
                // EvaluationScore is the average SumScore of the store's evaluations, or 5 when it
                // has none. MonthlySale sums Number over order-detail rows whose createtime falls
                // in the current month and year by the database server's clock. Only stores with
                // Enable=1 are listed.
                string sql = $@"SELECT isnull((select avg(SumScore) from New_Evaluation where StoreID=New_Store.ID),5) as EvaluationScore,
                                                       isnull((select sum(Number) from New_OrderDetail where DATEPART(m,[createtime])=DATEPART(m,GETDATE()) and DATEPART(YYYY,[createtime])=DATEPART(YYYY,GETDATE()) and StoreID=New_Store.ID),0) AS MonthlySale,
                                                       * FROM New_Store where New_Store.Enable=1";
                // When goods are searched, each store is left-joined to its dishes. A store then
                // yields one row per dish, or one row with null dish columns if it has none, and
                // paging counts these rows rather than stores.
                if (searchStore.IsSearchGoods)
                {
                    sql= $@"SELECT isnull((select avg(SumScore) from New_Evaluation where StoreID=New_Store.ID),5) as EvaluationScore,
                                                       isnull((select sum(Number) from New_OrderDetail where DATEPART(m,[createtime])=DATEPART(m,GETDATE()) and DATEPART(YYYY,[createtime])=DATEPART(YYYY,GETDATE()) and StoreID=New_Store.ID),0) AS MonthlySale,
                                                       New_Store.Name,New_Store.DeliveryMinimumAmount,New_Store.GroupBuyMinimumAmount,New_Dishes.Name,New_Dishes.CoverImg,New_Dishes.Awesome,New_Dishes.MonthlySale,New_Dishes.OriginalPrice,New_Dishes.Price,New_Dishes.Discount
                                                       FROM New_Store left join  New_Dishes on New_Dishes.StoreID=New_Store.ID where New_Store.Enable=1";
                }
                if (!string.IsNullOrEmpty(searchStore.SearchTitle))
                {
                    // Each filter reads args.Count before adding its value, so its placeholder
                    // number matches that value's position. With both a title and a name, the
                    // title is @0 and the name is @1.
                    int titleIndex = args.Count;
                    args.Add($"%{searchStore.SearchTitle}%");
                    // New_Dishes is joined only when IsSearchGoods is true, so the dish name is
                    // matched only then.
                    sql += searchStore.IsSearchGoods ? $" and (New_Dishes.Name like @{titleIndex} or New_Store.Name like @{titleIndex})" : $" and New_Store.Name like @{titleIndex}";
                }

                if (!string.IsNullOrEmpty(searchStore.Name))
                {
                    int nameIndex = args.Count;
                    args.Add($"%{searchStore.Name}%");
                    sql += $" and New_Store.Name like @{nameIndex}";
                }

                // One category value is reused for all three category columns, so a store matches
                // if the value equals any of its three business categories.
                if (!string.IsNullOrEmpty(searchStore.Category))
                {
                    int categoryIndex = args.Count;
                    args.Add(searchStore.Category);
                    sql += $" and (New_Store.BusinessCategoryOneID=@{categoryIndex} or New_Store.BusinessCategoryTwoID=@{categoryIndex} or New_Store.BusinessCategoryThreeID=@{categoryIndex})";
                }
                // A negative Type means no type filter; zero and above are written into the SQL as
                // a number.
                if (searchStore.Type >= 0)
                {
                    sql += $" and New_Store.Type={searchStore.Type}";
                }
                // Column and direction are spliced into ORDER BY, not bound, so only an
                // identifier-shaped name and asc/desc get through; anything else falls back to
                // New_Store.CreateTime asc.
                if (string.IsNullOrEmpty(searchStore.SortFileName) || !Regex.IsMatch(searchStore.SortFileName, @"^[A-Za-z_][A-Za-z0-9_\.]*$"))
                {
                    searchStore.SortFileName = "New_Store.CreateTime";
                }
                if (string.IsNullOrEmpty(searchStore.SortType) || !(string.Equals(searchStore.SortType, "asc", StringComparison.OrdinalIgnoreCase) || string.Equals(searchStore.SortType, "desc", StringComparison.OrdinalIgnoreCase)))
                {
                    searchStore.SortType = "asc";
                }
                // Skip is (Page - 1) * PageSize, computed by the server: page 3 with size 20 skips
                // 40 rows. The store's ID after the chosen column keeps the order stable across pages.
                sql += $" order by {searchStore.SortFileName} {searchStore.SortType},New_Store.ID offset {page.Page - 1} * {page.PageSize} row fetch next {page.PageSize} row only";
                // The collected values are passed in the same order their placeholders were
                // numbered.
                Sql query = new Sql(sql, args.ToArray());
                var stores=db.Fetch<Show_Store>(query);
                foreach (var item in stores)
                {
                    // A score of 5 is shown as "5.0". The enabled preferential strategies, with
                    // their type's color and title, are then loaded by a separate query for each
                    // store on the page.
                    item.ShowEvaluationScore =item.EvaluationScore.ToString("F1");
                    string strategySql = $@"select Color as TypeColor,Title as TypeTitle,y.* from New_PreferentialStrategy y
                                                     left join New_PreferentialStrategyType ty on ty.ID=y.PreferentialStrategyType where y.Enable=1 and storeID={item.ID}";
                    item.ShowPreferentialStrategyList = db.Fetch<Show_PreferentialStrategy>(new Sql(strategySql));
                }
                result.Data = stores;
                result.Success = true;
                return result;

            });
        }



        /// <summary>
        /// 获取商铺展示
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<ItemResult<StoreView>> GetModelAsync(int id)
        {
            return await Task.Run(() =>
            {
                using DBDatabase db = this.CreateDao();
                var result = new ItemResult<StoreView>();
                //商铺基础信息
                result.Data = db.FirstOrDefault<StoreView>("SELECT * FROM New_Store WHERE ID=@0", id);


                // Strategies are matched by store ID and joined to their type for its name and
                // color. Unlike in the storefront list, disabled strategies are not filtered out
                // here.
                Sql sql = new Sql($@"SELECT PS.Name as Text,PST.Name,PST.Color 
                                    FROM New_PreferentialStrategy PS 
                                    INNER JOIN New_PreferentialStrategyType PST ON PS.PreferentialStrategyType=PST.ID
                                    WHERE PS.StoreID=@0", id);
                // A missing store returns early with Success false and a message, so the strategy
                // query is built but never run.
                if (result.Data == null)
                {
                    result.Message = "店铺不存在";
                    result.Success = false;
                    return result;
                }

                //商铺优惠活动类表
                result.Data.PreferentialStrategyList = db.Fetch<PreferentialStrategyView>(sql);

           

                result.Success = true;
                return result;
            });
        }

        /// <summary>
        /// 获取商铺菜品页面
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<ListResult<DishesTypeView>> GetStoreDishesAsync(int id)
        {
            return await Task.Run(() =>
            {
                using DBDatabase db = this.CreateDao();
                ListResult<DishesTypeView> result = new ListResult<DishesTypeView>();
                // Only the store's enabled dish types are read. Dishes are then read in one query
                // for the whole store rather than once per type.
                List<DishesTypeView> DishesTypeList = db.Fetch<DishesTypeView>("SELECT ID,Name,[Type] FROM New_DishesType WHERE Enable=1 AND StoreID=@0", id);
                List<DishesView> DishesList = db.Fetch<DishesView>(@"
SELECT DT.StoreID,D.ID,D.Name,D.Price,D.OriginalPrice,D.MonthlySale,D.Discount,D.QuantityLimit,D.Inventory,D.CoverImg,D.ImageSrc,D.Description,D.Rating,D.Info,D.DishesTypeID
FROM New_Dishes D
INNER JOIN New_DishesType DT ON D.DishesTypeID=DT.ID
WHERE D.StoreID=@0",id);

                // Dishes are grouped in memory by DishesTypeID, so a dish whose type is disabled
                // is attached to no listed type and does not appear.
                DishesTypeList?.ForEach(type =>
                {
                    type.Foods = DishesList.Where(e=>e.DishesTypeID==type.ID).ToList();
                });
                // Types left with no dishes are dropped, so the menu shows only categories that
                // hold at least one dish.
                DishesTypeList.RemoveAll(e=>e.Foods.Count==0);

                result.Data = DishesTypeList;
                result.Success = true;
                return result;
            });
        }
    }
}
