/*
 * Stores orders with their detail lines and reads orders and details back. AddOrderData inserts an
 * order and its details in one transaction, holding the shared connection open meanwhile and
 * stamping each detail with the order's generated key. The four readers each build a PetaPoco
 * query on a background task and filter on a single column unless the argument is 0. On an
 * exception they log it and return a result carrying a generic error message instead of throwing.
 */
using Base.Service;
using Mall.IService;
using Mall.Model;
using PetaPoco;
using System;
using System.Collections.Generic;

using System.Threading.Tasks;
using Utility;
using Utility.ResultModel;
using ORM;
namespace Mall.Service
{
    public class OrderService : BaseService<New_Order>, IOrderService
    {
        public ListResult<New_Order> GetPagingList(New_Order request, Pagination page)
        {
            return base.GetPagingList(page);
        }



        /// <summary>
        /// Either the order and every detail line are committed together, or after an exception all
        /// are rolled back, the error is logged and the generic message is returned; a null detail
        /// list throws inside the try and so aborts.
        /// </summary>
        public async Task<ItemResult<int>> AddOrderData(New_Order order, List<New_OrderDetail> orderDetail)
        {
            return await Task.Run(() =>
            {
                ItemResult<int> item = new ItemResult<int>();

                using (DBDatabase db = this.CreateDao())
                {
                    // Saved so the finally block can restore it and close only a shared connection
                    // that this method opened.
                    bool keepAlive = db.KeepConnectionAlive;
                    try
                    {
                        if (!keepAlive)
                            db.KeepConnectionAlive = true;
                        db.BeginTransaction();
                        // The order's generated primary key comes back as an object and becomes
                        // the foreign key of each detail.
                        var orderID=db.Insert(order);
                        foreach (var detail in orderDetail)
                        {
                            // For example, a returned key of 42 sets OrderID to 42 on every detail
                            // before that detail is inserted.
                            detail.OrderID = Convert.ToInt32(orderID);
                            db.Insert(detail);
                        }
                       
                        db.CompleteTransaction();
                        item.Message = "新增订单成功";
                        item.Success = true;
                    }
                    catch (Exception ex)
                    {
                        db.AbortTransaction();
                        item.Message = "网络异常";
                        ApplicationContext.Log.Error("AddOrderData", ex);
                    }
                    finally
                    {
                        // Closing happens only when the setting was false on entry, so a
                        // connection the caller kept alive stays open.
                        if (!keepAlive)
                        {
                            db.KeepConnectionAlive = false;
                            db.CloseSharedConnection();
                        }
                    }
                }
                return item;
            });
        }

        /// <summary>
        /// Lists one user's orders, or all orders when userId is 0.
        /// </summary>
        public async Task<ListResult<New_Order>> GetUserOrder(int userId)
        {
            return await Task.Run(() =>
            {
                ListResult<New_Order> result = new ListResult<New_Order>();

                using DBDatabase db = this.CreateDao();
                // The database object declared just above is disposed when the lambda returns,
                // after the result has been filled.
                try
                {
                    Sql sql = new Sql("SELECT * FROM New_Order");
                    if (userId!=0)
                    {
                        sql.Where("UserID=@0", userId);
                    }

                    result.Data = db.Fetch<New_Order>(sql);
                    result.Success = true;
                }
                catch (Exception ex)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("GetUserOrder", ex);
                }

                return result;
            });
        }

        /// <summary>
        /// Lists one store's orders, or every order when StoreId is 0; the result is unpaged.
        /// </summary>
        public async Task<ListResult<New_Order>> GetStoreOrder(int StoreId)
        {
            return await Task.Run(() =>
            {
                ListResult<New_Order> result = new ListResult<New_Order>();

                DBDatabase db = this.CreateDao();
                try
                {
                    Sql sql = new Sql("SELECT * FROM New_Order");
                    if (StoreId!=0)
                    {
                        sql.Where("StoreID=@0", StoreId);
                    }
                   

                    result.Data = db.Fetch<New_Order>(sql);
                    result.Success = true;
                }
                catch (Exception ex)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("GetStoreOrder", ex);
                }

                return result;
            });
        }
        /// <summary>
        /// Lists the orders in one status; because 0 means no filter, orders whose Status is 0
        /// cannot be selected on their own here.
        /// </summary>
        public async Task<ListResult<New_Order>> GetStatusOrder(int status)
        {
            return await Task.Run(() =>
            {
                ListResult<New_Order> result = new ListResult<New_Order>();

                DBDatabase db = this.CreateDao();
                try
                {
                    Sql sql = new Sql("SELECT * FROM New_Order");
                    if (status!=0)
                    {
                        sql.Where("Status=@0", status);
                    }

                    result.Data = db.Fetch<New_Order>(sql);
                    result.Success = true;
                }
                catch (Exception ex)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("GetStatusOrder", ex);
                }

                return result;
            });
        }

        /// <summary>
        /// Returns the detail lines of one order, matched on OrderID; orderId 0 returns the details
        /// of all orders.
        /// </summary>
        public async Task<ListResult<New_OrderDetail>> GetOrderDetail(int orderId)
        {
            return await Task.Run(() =>
            {
                ListResult<New_OrderDetail> result = new ListResult<New_OrderDetail>();

                DBDatabase db = this.CreateDao();
                try
                {
                    Sql sql = new Sql("SELECT * FROM New_OrderDetail");
                    if (orderId!=0)
                    {
                        sql.Where("OrderID=@0", orderId);
                    }

                    result.Data = db.Fetch<New_OrderDetail>(sql);
                    result.Success = true;
                }
                catch (Exception ex)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("GetOrderDetail", ex);
                }

                return result;
            });
        }
    }
}
