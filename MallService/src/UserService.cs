/*
 * Handles account and personal data for users: login checks, registration, profile lookup,
 * coupons, delivery addresses, shopping carts, and dish and store favourites. Each asynchronous
 * method runs its work in Task.Run, fills an ItemResult or ListResult, and reports problems
 * through Message rather than by throwing, logging exceptions under the method's name. Save
 * methods stamp CreateTime and UpdateTime, then call Insert when ID is 0 and Update otherwise. The
 * list queries build a PetaPoco SELECT on one table and add a UserID or ID filter only when the
 * argument is nonzero; the cart query can also add a StoreID filter. Coupon updates are handed to
 * a separate UserCouponService.
 */
using Mall.IService;
using Mall.Model;
using System;
using System.Collections.Generic;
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
    /// The base service is typed on New_User, yet its Insert and Update are also handed coupon,
    /// address, cart and collection entities below.
    /// </summary>
    public class UserService : Base.Service.BaseService<New_User>, IUserService
    {
        /// <summary>
        /// 获取分页列表
        /// </summary>
        /// <param name="request">查询参数</param>
        /// <param name="page">分页参数</param>
        /// <returns>结果 列表,ListResult.Data为当前页，ListResult.Page为总数据条数</returns>
        public ListResult<New_User> GetPagingList(New_User request, Pagination page)
        {

            // request is not used; the inherited paging query receives only page.
            return base.GetPagingList(page);

        }


        /// <summary>
        /// 验证账号是否存在
        /// </summary>
        /// <param name="name">登录账号</param>
        /// <param name="password">登录密码</param>
        /// <returns></returns>
        public async Task<ItemResult<int>> Login(string name, string password)
        {
            // Unlike the other methods, the database object is created on the calling thread
            // before the task starts and is then captured by the lambda.
            DBDatabase db = this.CreateDao();
            return await Task.Run(() =>
            {
                ItemResult<int> result = new ItemResult<int>();
                try
                {
                    // A null or empty name or password returns at once with a prompt message,
                    // before any query runs, and Success is not set.
                    if (string.IsNullOrEmpty(name))
                    {
                        result.Message = "请输入用户名";
                        return result;
                    }
                    if (string.IsNullOrEmpty(password))
                    {
                        result.Message = "请输入密码";
                        return result;
                    }

                    PetaPoco.Sql sql = new PetaPoco.Sql("SELECT * FROM New_User");
                    // After the checks above both values are non-empty, so both conditions always
                    // hold and the query always filters on LoginAccount and LoginPassword, joined
                    // with AND by PetaPoco, with the password compared as passed in.
                    if (!string.IsNullOrEmpty(name))
                    {
                        sql.Where("LoginAccount=@0", name);
                    }
                    if (!string.IsNullOrEmpty(password))
                    {
                        sql.Where("LoginPassword=@0", password);
                    }
                    List<New_User> list = db.Fetch<New_User>(sql);
                    // Any matching row counts as success, including several rows with the same
                    // account and password; result.Data is never assigned, so callers learn only
                    // whether a match exists, not which user it was.
                    if (list.Count > 0)
                    {
                        result.Message = "登录成功";
                        result.Success = true;
                    }
                    else
                    {
                        result.Message = "用户名或密码错误，请修改后重新登录。";
                    }
                }
                catch (Exception ex)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("Login", ex);
                }

                return result;
            });
        }

        /// <summary>
        /// 用户注册
        /// </summary>
        /// <param name="user">用户</param>
        /// <returns></returns>
        public async Task<ItemResult<int>> UserRegister(New_User user)
        {
            return await Task.Run(() =>
            {
                ItemResult<int> result = new ItemResult<int>();
                try
                {
                    // Phone is checked before LoginAccount, so a request that clashes on both
                    // reports only the phone message; the inherited Exists receives the table and
                    // column names as strings.
                    if (Exists("New_User", "Phone", user.Phone))
                    {
                        result.Message = "手机号码已被注册";
                        return result;
                    }
                    if (Exists("New_User", "LoginAccount", user.LoginAccount))
                    {
                        result.Message = "登陆账号已被注册";
                        return result;
                    }
                    // The new entity copies only the account, password and phone from the input,
                    // fills Name with the phone number, and takes both timestamps from the server
                    // clock; any other fields the caller set are not carried over.
                    New_User newUser = new New_User()
                    {
                        Name = user.Phone,
                        LoginAccount = user.LoginAccount,
                        LoginPassword = user.LoginPassword,
                        Phone = user.Phone,
                        CreateTime = DateTime.Now,
                        UpdateTime = DateTime.Now
                    };

                    // Only Success of the insert result is read; the inserted id is not copied
                    // into result.Data.
                    ItemResult<int> itemResult = Insert(newUser);
                    if (itemResult.Success)
                    {
                        result.Message = "注册成功";
                        result.Success = true;
                    }
                    else
                    {
                        result.Message = "注册失败";
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from either Exists check or from Insert end up here with the
                    // generic message.
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("UserRegister", ex);
                }

                return result;
            });
        }

        /// <summary>
        /// 获取用户信息
        /// </summary>
        /// <param name="id">id</param>
        /// <returns></returns>
        public async Task<ItemResult<New_User>> GetUserInfo(int id)
        {
            return await Task.Run(() =>
            {
                ItemResult<New_User> result = new ItemResult<New_User>();
                try
                {
                    // On success the inherited Get's own result is returned unchanged, so the
                    // local result is used only when an exception is caught.
                    return Get(id);
                }
                catch (Exception ex)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("GetUserInfo", ex);
                }
                return result;
            });
        }

        #region 用户优惠券逻辑

        #region 新增/修改用户优惠券
        /// <summary>
        /// 保存/新增用户优惠券
        /// </summary>
        /// <param name="userCoupon">用户优惠券</param>
        /// <returns></returns>
        public async Task<ItemResult<int>> AddUserCoupon(New_UserCoupon userCoupon)
        {
            return await Task.Run(() =>
            {
                ItemResult<int> result = new ItemResult<int>();
                try
                {
                    // Both timestamps are overwritten before the branch, so an update also sets
                    // CreateTime to the current time.
                    userCoupon.CreateTime = DateTime.Now;
                    userCoupon.UpdateTime = DateTime.Now;
                    // ID 0 marks a new record and any other value an existing one. Only Data is
                    // copied from Insert or Update, so Success is set true and the same message is
                    // used whichever branch ran.
                    if (userCoupon.ID == 0)
                    {
                        result.Data = Insert(userCoupon).Data;
                    }
                    else
                    {
                        result.Data = Update(userCoupon).Data;
                    }
                    result.Message = "新增成功";
                    result.Success = true;
                }
                catch (Exception ex)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("AddUserCoupon", ex);
                }

                return result;
            });
        }
        #endregion
        #region 查询优惠券
        /// <summary>
        /// 查询用户优惠券
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns></returns>
        public async Task<ListResult<New_UserCoupon>> GetUserCoupon(int userId)
        {
            return await Task.Run(() =>
            {
                ListResult<New_UserCoupon> result = new ListResult<New_UserCoupon>();
                DBDatabase dao = this.CreateDao();
                try
                {
                    PetaPoco.Sql sql = new PetaPoco.Sql("SELECT * FROM New_UserCoupon");
                    // userId 0 drops the filter, so GetUserCoupon(0) returns the coupons of every
                    // user.
                    if (userId != 0)
                    {
                        sql.Where("UserID=@0", userId);
                    }
                    result.Data = dao.Fetch<New_UserCoupon>(sql);

                    result.Success = true;


                }
                catch (Exception ex)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("GetUserCoupon", ex);
                }

                return result;
            });
        }
        #endregion
        #region 修改用户优惠券

        /// <summary>
        /// Delegates the change to a freshly created UserCouponService; Success only reflects that
        /// the call did not throw, since anything it returns is not read.
        /// </summary>
        public async Task<ItemResult<int>> UpdateUserCoupon(int userCouponId)
        {
            return await Task.Run(() =>
            {
                ItemResult<int> result = new ItemResult<int>();
                try
                {
                    UserCouponService service = new UserCouponService();
                    service.UpdateUserCoupon(userCouponId);
                    result.Success = true;
                }
                catch (Exception ex)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("UpdateUserCoupon", ex);
                }

                return result;
            });
        }
        #endregion

        #endregion

        #region 用户地址逻辑

        #region 新增/修改用户地址
        /// <summary>
        /// 保存/新增用户地址信息
        /// </summary>
        /// <param name="userAddress">用户地址</param>
        /// <returns></returns>
        public async Task<ItemResult<int>> AddOrUpdateUserAddress(New_UserAddress userAddress)
        {
            return await Task.Run(() =>
            {
                ItemResult<int> result = new ItemResult<int>();
                try
                {
                    userAddress.CreateTime = DateTime.Now;
                    userAddress.UpdateTime = DateTime.Now;
                    // The insert branch stores Insert's Data and sets Success true, while the
                    // update branch copies Update's Success instead; the update message is set
                    // before Update runs, so it remains even when Success comes back false.
                    if (userAddress.ID == 0)
                    {
                        result.Data = Insert(userAddress).Data;
                        result.Message = "新增成功";
                        result.Success = true;
                    }
                    else
                    {
                        result.Message = "修改成功";
                        result.Success = Update(userAddress).Success;
                    }
                }
                catch (Exception ex)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("AddOrUpdateUserAddress", ex);
                }

                return result;
            });
        }
        #endregion
        #region 查询地址
        /// <summary>
        /// 根据用户ID查询地址
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns></returns>
        public async Task<ListResult<New_UserAddress>> GetUserAddress(int userId)
        {
            return await Task.Run(() =>
            {
                ListResult<New_UserAddress> result = new ListResult<New_UserAddress>();
                DBDatabase dao = this.CreateDao();
                try
                {
                    PetaPoco.Sql sql = new PetaPoco.Sql("SELECT * FROM New_UserAddress");
                    // Same zero rule as coupons: GetUserAddress(0) returns every stored address.
                    if (userId != 0)
                    {
                        sql.Where("UserID=@0", userId);
                    }
                    result.Data = dao.Fetch<New_UserAddress>(sql);
                    result.Success = true;


                }
                catch (Exception ex)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("GetUserAddress", ex);
                }
                return result;
            });
        }

        /// <summary>
        /// 根据地址ID查询地址
        /// </summary>
        /// <param name="AddID">地址ID</param>
        /// <returns></returns>
        public async Task<ListResult<New_UserAddress>> GetUserAddressItem(int AddID)
        {
            return await Task.Run(() =>
            {
                ListResult<New_UserAddress> result = new ListResult<New_UserAddress>();
                DBDatabase dao = this.CreateDao();
                try
                {
                    PetaPoco.Sql sql = new PetaPoco.Sql("SELECT * FROM New_UserAddress");
                    // Although it looks up one address, the result is a list: a nonzero AddID
                    // yields the rows with that ID, and AddID 0 returns the whole address table.
                    if (AddID != 0)
                    {
                        sql.Where("ID=@0", AddID);
                    }
                    result.Data = dao.Fetch<New_UserAddress>(sql);
                    result.Success = true;


                }
                catch (Exception ex)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("GetUserAddressItem", ex);
                }

                return result;
            });
        }

        #endregion
        #endregion

        #region 购物车
        #region 购物车
        /// <summary>
        /// 保存/新增购物车
        /// </summary>
        /// <param name="shoppingCart">菜品购物车</param>
        /// <returns></returns>
        public async Task<ItemResult<int>> AddOrUpdateShoppingCart(New_ShoppingCart shoppingCart)
        {
            return await Task.Run(() =>
            {
                ItemResult<int> result = new ItemResult<int>();
                try
                {
                    shoppingCart.CreateTime = DateTime.Now;
                    shoppingCart.UpdateTime = DateTime.Now;
                    // Same insert-or-update rule as the coupon save: ID 0 inserts, any other ID
                    // updates, and Success is set true whatever either call reports in its own
                    // result.
                    if (shoppingCart.ID == 0)
                    {
                        result.Data = Insert(shoppingCart).Data;
                    }
                    else
                    {
                        result.Data = Update(shoppingCart).Data;
                    }
                    result.Message = "新增成功";
                    result.Success = true;
                }
                catch (Exception ex)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("AddOrUpdateShoppingCart", ex);
                }

                return result;
            });
        }
        #endregion

        #region 查询购物车
        /// <summary>
        /// 查询购物车
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="storeId">店铺ID（-1：表示查询所有，其他数：加入该条件查询） </param>
        /// <returns></returns>
        public async Task<ListResult<New_ShoppingCart>> GetShoppingCart(int userId, int storeId = -1)
        {
            return await Task.Run(() =>
            {
                ListResult<New_ShoppingCart> result = new ListResult<New_ShoppingCart>();
                DBDatabase dao = this.CreateDao();
                try
                {
                    PetaPoco.Sql sql = new PetaPoco.Sql("SELECT * FROM New_ShoppingCart");
                    // userId 0 skips the user filter, so carts of all users are returned unless
                    // the store filter below narrows them.
                    if (userId != 0)
                    {
                        sql.Where("UserID=@0", userId);
                    }
                    // storeId defaults to -1, which skips the store filter, so 0 is a real filter
                    // value here, unlike for userId. For example, (5) gives user 5's carts in any
                    // store, (5, 0) adds StoreID=0, and (0, 3) gives store 3's carts for all
                    // users.
                    if (storeId > -1)
                    {
                        sql.Where("StoreID=@0", storeId);
                    }
                    result.Data = dao.Fetch<New_ShoppingCart>(sql);
                    result.Success = true;


                }
                catch (Exception ex)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("GetShoppingCart", ex);
                }

                return result;
            });
        }
        #endregion
        #endregion

        #region 收藏
        #region 收藏菜品
        /// <summary>
        /// 收藏菜品
        /// </summary>
        /// <param name="goodsCollection">收藏菜品</param>
        /// <returns></returns>
        public async Task<ItemResult<int>> AddGoodsCollection(New_GoodsCollection goodsCollection)
        {
            return await Task.Run(() =>
            {
                ItemResult<int> result = new ItemResult<int>();
                try
                {
                    goodsCollection.CreateTime = DateTime.Now;
                    goodsCollection.UpdateTime = DateTime.Now;
                    // Same ID-0 insert, otherwise update, pattern; unlike registration, no Exists
                    // check runs before Insert.
                    if (goodsCollection.ID == 0)
                    {
                        result.Data = Insert(goodsCollection).Data;
                    }
                    else
                    {
                        result.Data = Update(goodsCollection).Data;
                    }
                    result.Message = "收藏成功";
                    result.Success = true;
                }
                catch (Exception ex)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("AddGoodsCollection", ex);
                }

                return result;
            });
        }
        #endregion
        #region 查询菜品收藏
        /// <summary>
        /// 查询菜品收藏
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns></returns>
        public async Task<ListResult<New_GoodsCollection>> GetGoodsCollection(int userId)
        {
            return await Task.Run(() =>
            {
                ListResult<New_GoodsCollection> result = new ListResult<New_GoodsCollection>();
                DBDatabase dao = this.CreateDao();
                try
                {
                    PetaPoco.Sql sql = new PetaPoco.Sql("SELECT * FROM New_GoodsCollection");
                    // userId 0 returns the dish favourites of all users.
                    if (userId != 0)
                    {
                        sql.Where("UserID=@0", userId);
                    }
                    result.Data = dao.Fetch<New_GoodsCollection>(sql);
                    result.Success = true;


                }
                catch (Exception ex)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("GetGoodsCollection", ex);
                }

                return result;
            });
        }
        #endregion
        #region 收藏店铺
        /// <summary>
        /// 收藏店铺
        /// </summary>
        /// <param name="storeCollection">收藏店铺</param>
        /// <returns></returns>
        public async Task<ItemResult<int>> AddStoreCollection(New_StoreCollection storeCollection)
        {
            return await Task.Run(() =>
            {
                ItemResult<int> result = new ItemResult<int>();
                try
                {
                    storeCollection.CreateTime = DateTime.Now;
                    storeCollection.UpdateTime = DateTime.Now;
                    // Same save pattern as dish favourites, including CreateTime being reset on
                    // updates.
                    if (storeCollection.ID == 0)
                    {
                        result.Data = Insert(storeCollection).Data;
                    }
                    else
                    {
                        result.Data = Update(storeCollection).Data;
                    }
                    result.Message = " 收藏店铺成功";
                    result.Success = true;
                }
                catch (Exception ex)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("AddStoreCollection", ex);
                }

                return result;
            });
        }
        #endregion
        #region 查询店铺收藏
        /// <summary>
        /// 查询收藏店铺
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns></returns>
        public async Task<ListResult<New_StoreCollection>> GetStoreCollection(int userId)
        {
            return await Task.Run(() =>
            {
                ListResult<New_StoreCollection> result = new ListResult<New_StoreCollection>();
                DBDatabase dao = this.CreateDao();
                try
                {
                    PetaPoco.Sql sql = new PetaPoco.Sql("SELECT * FROM New_StoreCollection");
                    // userId 0 returns the store favourites of every user.
                    if (userId != 0)
                    {
                        sql.Where("UserID=@0", userId);
                    }
                    result.Data = dao.Fetch<New_StoreCollection>(sql);
                    result.Success = true;


                }
                catch (Exception ex)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("GetStoreCollection", ex);
                }

                return result;
            });
        }
        #endregion
        #endregion
    }
}
