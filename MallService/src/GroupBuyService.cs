/*
 * Reads and writes group buys and their members. The two readers build a PetaPoco query on a
 * background task and treat a zero id as no filter. On any exception they log it and return a
 * result with a generic error message instead of throwing. The two writers insert rows inside one
 * transaction, keeping the shared connection open meanwhile, so either every row is stored or
 * none. AddGroupBuyData links each member to the group buy it has just inserted.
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
    public class GroupBuyService : BaseService<New_GroupBuy>, IGroupBuyService
    {
        public ListResult<New_GroupBuy> GetPagingList(New_GroupBuy request, Pagination page)
        {
            return base.GetPagingList(page);
        }


        /// <summary>
        /// Returns the group buys of one store, or of every store when storeId is 0; Success is set
        /// to true only after the fetch completes.
        /// </summary>
        public async Task<ListResult<New_GroupBuy>> GetStoreGroupBuy(int storeId)
        {
            return await Task.Run(() =>
            {
                ListResult<New_GroupBuy> result = new ListResult<New_GroupBuy>();

                DBDatabase db = this.CreateDao();
                try
                {
                    Sql sql = new Sql("SELECT * FROM New_GroupBuy");
                    if (storeId!=0)
                    {
                        sql.Where("StoreID=@0",storeId);
                    }

                    result.Data = db.Fetch<New_GroupBuy>(sql);
                    result.Success = true;
                }
                catch (Exception ex)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("GetStoreGroupBuy", ex);
                }

                return result;
            });
        }
        /// <summary>
        /// Fetches group-buy members filtered by group buy and optionally by user; each zero
        /// argument drops its condition.
        /// </summary>
        public async Task<ListResult<New_GroupBuyMember>> GetGroupBuyMember(int groupBuyId,int userId=0)
        {
            return await Task.Run(() =>
            {
                ListResult<New_GroupBuyMember> result = new ListResult<New_GroupBuyMember>();

                DBDatabase db = this.CreateDao();
                try
                {
                    Sql sql = new Sql("SELECT * FROM New_GroupBuyMember");
                    if (groupBuyId != 0)
                    {
                        sql.Where("GroupBuyId=@0", groupBuyId);
                    }
                    // PetaPoco joins a second Where onto the first with AND, so groupBuyId 5 and
                    // userId 9 give WHERE GroupBuyId=5 AND UserID=9, while both zero return every
                    // member.
                    if (userId!=0)
                    {
                        sql.Where("UserID=@0", userId);
                    }

                    result.Data = db.Fetch<New_GroupBuyMember>(sql);
                    result.Success = true;
                }
                catch (Exception ex)
                {
                    result.Message = "网络异常";
                    ApplicationContext.Log.Error("GetGroupBuyMember", ex);
                }

                return result;
            });
        }

        /// <summary>
        /// Inserts the group buy and then each member in one transaction; on failure everything is
        /// rolled back, the error is logged and the generic message is returned.
        /// </summary>
        public async Task<ItemResult<int>> AddGroupBuyData(New_GroupBuy groupBuy, List<New_GroupBuyMember> groupBuyMembers)
        {
            return await Task.Run(() =>
            {
                ItemResult<int> item = new ItemResult<int>();

                using (DBDatabase db = this.CreateDao())
                {
                    // Remembers the caller's setting so the finally block closes only a shared
                    // connection that this method opened.
                    bool keepAlive = db.KeepConnectionAlive;
                    try
                    {
                        // Keeping the connection alive makes the transaction and all inserts run
                        // on the same connection until the finally block.
                        if (!keepAlive)
                            db.KeepConnectionAlive = true;
                        db.BeginTransaction();
                        // Insert returns the new row's primary key as an object, which the members
                        // need as their foreign key.
                        var groupBuyID=db.Insert(groupBuy);
                        // A null member list throws here, which aborts the transaction, so the
                        // group buy row is not kept either.
                        foreach (var member in groupBuyMembers)
                        {
                            member.GroupBuyId = Convert.ToInt32(groupBuyID);
                            db.Insert(member);
                        }
                       
                        db.CompleteTransaction();
                        item.Message = "新开团购信息成功";
                        item.Success = true;
                    }
                    catch (Exception ex)
                    {
                        // Rolls back the group buy and any members already inserted, so no
                        // half-created group buy remains.
                        db.AbortTransaction();
                        item.Message = "网络异常";
                        ApplicationContext.Log.Error("AddGroupBuyData", ex);
                    }
                    finally
                    {
                        // Restores the setting only when it was false on entry, then closes the
                        // connection held open for the transaction.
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
        /// Adds members to an existing group buy in one transaction; each GroupBuyId must already
        /// be set, since nothing is assigned here.
        /// </summary>
        public async Task<ItemResult<int>> AddGroupBuyMemberData(List<New_GroupBuyMember> groupBuyMembers)
        {
            return await Task.Run(() =>
            {
                ItemResult<int> item = new ItemResult<int>();

                using (DBDatabase db = this.CreateDao())
                {
                    bool keepAlive = db.KeepConnectionAlive;
                    try
                    {
                        if (!keepAlive)
                            db.KeepConnectionAlive = true;
                        db.BeginTransaction();
                        
                        // A null list is skipped instead of failing, so the empty transaction
                        // commits and the call reports success.
                        if (groupBuyMembers != null)
                        {
                            foreach (var member in groupBuyMembers)
                            {
                                db.Insert(member);
                            }
                        }

                        db.CompleteTransaction();
                        item.Message = "添加团购成员成功";
                        item.Success = true;
                    }
                    catch (Exception ex)
                    {
                        db.AbortTransaction();
                        item.Message = "网络异常";
                        ApplicationContext.Log.Error("AddGroupBuyMemberData", ex);
                    }
                    finally
                    {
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
    }
}
