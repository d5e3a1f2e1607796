/*
 * Checks that orders and group buys are saved together with their child rows or not at all. Each
 * test stores a valid record with its lines or members and reads it back through the user, store,
 * status or member queries. It then passes a child list holding null and expects the failure
 * message with no parent row left behind. The class belongs to the database collection, so xUnit
 * never runs it in parallel with other classes in that collection.
 */
using System.Collections.Generic;
using System.Linq;
using Mall.IService;
using Mall.Model;
using Mall.Service;
using Xunit;

namespace Backend.Tests
{
    [Collection("database")]
    public class MallOrderTests
    {
        [Fact]
        public void OrderIsPlacedWithItsLinesOrNotAtAll()
        {
            IOrderService orders = new OrderService();
            var lines = new List<New_OrderDetail> { new New_OrderDetail { GoodsID = 1, Number = 2 }, new New_OrderDetail { GoodsID = 2, Number = 1 } };
            // Single() on the next line needs user 100 to have exactly this one order, so no other
            // test may place orders for that user.
            Assert.Equal("新增订单成功", orders.AddOrderData(new New_Order { UserID = 100, StoreID = 200, Status = 1 }, lines).Result.Message);
            var order = orders.GetUserOrder(100).Result.Data.Single();
            Assert.Equal(new[] { 1, 2 }, orders.GetOrderDetail(order.ID).Result.Data.Select(d => d.GoodsID));
            Assert.Equal(order.ID, orders.GetStoreOrder(200).Result.Data.Single().ID);
            Assert.Contains(orders.GetStatusOrder(1).Result.Data, o => o.ID == order.ID);

            // The null second detail makes the call fail, and the next assertion shows the order
            // row itself was not kept either.
            Assert.Equal("网络异常", orders.AddOrderData(new New_Order { UserID = 101 }, new List<New_OrderDetail> { new New_OrderDetail(), null }).Result.Message);
            Assert.Empty(orders.GetUserOrder(101).Result.Data);
            Assert.Equal(2, orders.GetOrderDetail(0).Result.Data.Count);
        }

        [Fact]
        public void GroupBuyIsOpenedAndJoined()
        {
            IGroupBuyService groupBuys = new GroupBuyService();
            Assert.Equal("新开团购信息成功", groupBuys.AddGroupBuyData(new New_GroupBuy { StoreID = 300 }, new List<New_GroupBuyMember> { new New_GroupBuyMember { UserID = 1 } }).Result.Message);
            int id = groupBuys.GetStoreGroupBuy(300).Result.Data.Single().ID;
            Assert.Equal("添加团购成员成功", groupBuys.AddGroupBuyMemberData(new List<New_GroupBuyMember> { new New_GroupBuyMember { GroupBuyId = id, UserID = 2 } }).Result.Message);
            Assert.Equal(new[] { 1, 2 }, groupBuys.GetGroupBuyMember(id).Result.Data.Select(m => m.UserID));
            Assert.Equal(2, groupBuys.GetGroupBuyMember(id, 2).Result.Data.Single().UserID);

            // A null member fails the call, and store 301 is then checked for any group buy left
            // behind.
            Assert.Equal("网络异常", groupBuys.AddGroupBuyData(new New_GroupBuy { StoreID = 301 }, new List<New_GroupBuyMember> { null }).Result.Message);
            Assert.Empty(groupBuys.GetStoreGroupBuy(301).Result.Data);
        }
    }
}
