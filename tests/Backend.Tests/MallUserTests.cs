/*
 * Covers the user service: registration checks and login messages, then coupons, addresses,
 * shopping carts and collections, each written through the service and read back by user. The
 * coupon, address and cart calls insert when the entity has no ID and return the new ID in Data,
 * and update the existing row when the ID is set. A final test shows that coupon and district
 * paging returns the requested slice with the total row count in Page.
 */
using System.Linq;
using Mall.IService;
using Mall.Model;
using Mall.Service;
using Utility;
using Xunit;

namespace Backend.Tests
{
    [Collection("database")]
    public class MallUserTests
    {
        private readonly IUserService users = new UserService();

        [Fact]
        public void RegisterThenLogin()
        {
            var user = new New_User { LoginAccount = "alice", LoginPassword = "pw1", Phone = "13800000001" };
            Assert.Equal("注册成功", users.UserRegister(user).Result.Message);
            var login = users.Login("alice", "pw1").Result;
            Assert.True(login.Success);
            Assert.Equal("登录成功", login.Message);
            Assert.Equal("用户名或密码错误，请修改后重新登录。", users.Login("alice", "wrong").Result.Message);
            Assert.Equal("请输入用户名", users.Login("", "pw1").Result.Message);
            // Registering the same user again is refused on the phone number first; with a new
            // phone it is then refused on the login account.
            Assert.Equal("手机号码已被注册", users.UserRegister(user).Result.Message);
            user.Phone = "13800000002";
            Assert.Equal("登陆账号已被注册", users.UserRegister(user).Result.Message);

            // Asking for ID 1 assumes alice is the first user in the table.
            var info = users.GetUserInfo(1).Result.Data;
            Assert.Equal("alice", info.LoginAccount);
            Assert.Equal("13800000001", info.Phone);
        }

        [Fact]
        public void CouponsAreAddedListedAndUsed()
        {
            var added = users.AddUserCoupon(new New_UserCoupon { UserID = 7, CouponID = 3 }).Result;
            Assert.True(added.Success);
            users.AddUserCoupon(new New_UserCoupon { UserID = 8, CouponID = 4 }).Wait();
            // Passing the existing ID updates that coupon instead of adding one, and Data is then
            // 1 rather than an ID, so user 7 keeps a single coupon, now with CouponID 5.
            Assert.Equal(1, users.AddUserCoupon(new New_UserCoupon { ID = added.Data, UserID = 7, CouponID = 5 }).Result.Data);

            var coupon = users.GetUserCoupon(7).Result.Data.Single();
            Assert.Equal(5, coupon.CouponID);
            Assert.True(users.UpdateUserCoupon(coupon.ID).Result.Success);
            // Using a coupon sets its Status to 1.
            Assert.Equal(1, new UserCouponService().Get(coupon.ID).Data.Status);
        }

        [Fact]
        public void AddressesAreAddedUpdatedAndFound()
        {
            int id = users.AddOrUpdateUserAddress(new New_UserAddress { UserID = 9, Address = "Road 1" }).Result.Data;
            Assert.True(users.AddOrUpdateUserAddress(new New_UserAddress { ID = id, UserID = 9, Address = "Road 2" }).Result.Success);
            Assert.Equal("Road 2", users.GetUserAddress(9).Result.Data.Single().Address);
            // GetUserAddressItem looks up by address ID but still returns a list.
            Assert.Equal(9, users.GetUserAddressItem(id).Result.Data.Single().UserID);
        }

        [Fact]
        public void CartIsFilledAndFilteredByStore()
        {
            int id = users.AddOrUpdateShoppingCart(new New_ShoppingCart { UserID = 10, StoreID = 1, DishesID = 5, Number = 1 }).Result.Data;
            users.AddOrUpdateShoppingCart(new New_ShoppingCart { ID = id, UserID = 10, StoreID = 1, DishesID = 5, Number = 3 }).Wait();
            users.AddOrUpdateShoppingCart(new New_ShoppingCart { UserID = 10, StoreID = 2, DishesID = 6, Number = 1 }).Wait();
            Assert.Equal(2, users.GetShoppingCart(10).Result.Data.Count);
            // The update replaced the quantity with 3 rather than adding a second row, and the
            // store argument narrows the cart to store 1.
            Assert.Equal(3, users.GetShoppingCart(10, 1).Result.Data.Single().Number);
        }

        [Fact]
        public void GoodsAndStoresAreCollected()
        {
            Assert.True(users.AddGoodsCollection(new New_GoodsCollection { UserID = 11, GoodsID = 21 }).Result.Success);
            Assert.True(users.AddStoreCollection(new New_StoreCollection { UserID = 11, StoreID = 31 }).Result.Success);
            Assert.Equal(21, users.GetGoodsCollection(11).Result.Data.Single().GoodsID);
            Assert.Equal(31, users.GetStoreCollection(11).Result.Data.Single().StoreID);
        }

        [Fact]
        public void PagingReturnsThePageAndTheTotal()
        {
            for (int i = 1; i <= 5; i++)
            {
                Database.Execute("INSERT INTO New_Coupon (Name) VALUES (@0)", "coupon" + i);
                Database.Execute("INSERT INTO New_BusinessDistrict (Name) VALUES (@0)", "district" + i);
            }
            var coupons = ((ICouponService)new CouponService()).GetPagingList(null, new Pagination { Page = 2, PageSize = 2 });
            Assert.Equal(new[] { "coupon3", "coupon4" }, coupons.Data.Select(c => c.Name));
            // Page carries the total count of 5, not the page number; page 2 of size 2 holds
            // coupons 3 and 4, and page 3 holds only district 5.
            Assert.Equal(5, coupons.Page);
            var districts = ((IBusinessDistrictService)new BusinessDistrictService()).GetPagingList(null, new Pagination { Page = 3, PageSize = 2 });
            Assert.Equal("district5", districts.Data.Single().Name);
            Assert.Equal(5, districts.Page);
        }
    }
}
