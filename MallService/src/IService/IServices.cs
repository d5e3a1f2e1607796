/*
 * Declares the contracts of the mall services, one interface per entity. Every interface has
 * GetPagingList(request, page), which answers synchronously with a Utility.ResultModel.ListResult.
 * When paging, its Data is the requested page and Page is the row total. The larger services add
 * Task-returning methods for users, merchants, stores, orders, dishes and group buys. Single
 * values and write outcomes come back as ItemResult with Success, Message and Data, and most
 * writes put an int in Data. The example program builds the implementations directly and blocks on
 * the tasks with Result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Mall.Model;
using Mall.Model.Customize;
using Utility;
using Utility.ResultModel;

namespace Mall.IService
{
    public interface IAdvertisementService
    {
        ListResult<New_Advertisement> GetPagingList(New_Advertisement request, Pagination page);
        /// <summary>
        /// The async variant pages by an int type instead of a request object.
        /// </summary>
        Task<ListResult<New_Advertisement>> GetPagingListAsync(int type, Pagination page);
    }

    public interface IAppService
    {
        ListResult<New_App> GetPagingList(New_App request, Pagination page);
        Task<ListResult<New_App>> GetPagingListAsync(New_App request, Pagination page);
    }

    public interface IAttributesTypeService
    {
        ListResult<New_AttributesType> GetPagingList(New_AttributesType request, Pagination page);
    }

    public interface IBusinessCategoryService
    {
        ListResult<New_BusinessCategory> GetPagingList(New_BusinessCategory request, Pagination page);
        Task<ListResult<New_BusinessCategory>> GetPagingListAsync(New_BusinessCategory request, Pagination page);
    }

    public interface IBusinessDistrictService
    {
        ListResult<New_BusinessDistrict> GetPagingList(New_BusinessDistrict request, Pagination page);
    }

    public interface ICouponService
    {
        ListResult<New_Coupon> GetPagingList(New_Coupon request, Pagination page);
    }

    public interface IDishesService
    {
        ListResult<New_Dishes> GetPagingList(New_Dishes request, Pagination page);
        Task<ListResult<New_DishesType>> GetStoreDishesType(int storeId);
        /// <summary>
        /// A call through this interface takes the default 0 from this declaration, because C#
        /// reads optional values from the static type at the call site; a different default on the
        /// implementing class applies only to calls made on that class.
        /// </summary>
        Task<ListResult<New_Dishes>> GetStoreDishesTypeDishes(int storeId, int dishesTypeId = 0);
    }

    public interface IDishesTypeService
    {
        ListResult<New_DishesType> GetPagingList(New_DishesType request, Pagination page);
    }

    public interface IEvaluationService
    {
        ListResult<New_Evaluation> GetPagingList(New_Evaluation request, Pagination page);
    }

    public interface IGoodsCollectionService
    {
        ListResult<New_GoodsCollection> GetPagingList(New_GoodsCollection request, Pagination page);
    }

    public interface IGoodsTypeService
    {
        ListResult<New_GoodsType> GetPagingList(New_GoodsType request, Pagination page);
    }

    public interface IGoupByPreferentialStrategyService
    {
        ListResult<New_GoupByPreferentialStrategy> GetPagingList(New_GoupByPreferentialStrategy request, Pagination page);
    }

    public interface IGroupBuyMemberService
    {
        ListResult<New_GroupBuyMember> GetPagingList(New_GroupBuyMember request, Pagination page);
    }

    public interface IGroupBuyService
    {
        ListResult<New_GroupBuy> GetPagingList(New_GroupBuy request, Pagination page);
        Task<ListResult<New_GroupBuy>> GetStoreGroupBuy(int storeId);
        /// <summary>
        /// userId defaults to 0 under the same interface-side rule.
        /// </summary>
        Task<ListResult<New_GroupBuyMember>> GetGroupBuyMember(int groupBuyId,int userId=0);
        /// <summary>
        /// A group buy and its member rows are passed in one call; AddGroupBuyMemberData takes
        /// members on their own.
        /// </summary>
        Task<ItemResult<int>> AddGroupBuyData(New_GroupBuy groupBuy, List<New_GroupBuyMember> groupBuyMembers);
        Task<ItemResult<int>> AddGroupBuyMemberData(List<New_GroupBuyMember> groupBuyMembers);
    }

    public interface IMerchantService
    {
        ListResult<New_Merchant> GetPagingList(New_Merchant request, Pagination page);
        /// <summary>
        /// Register and Login both take a phone verification code as well as the password; Register
        /// answers with a string, Login with the merchant record.
        /// </summary>
        Task<ItemResult<string>> Register(string phone, string passWord, string phoneVerifyCode);
        Task<ItemResult<New_Merchant>> Login(string phone, string passWord, string phoneVerifyCode);
        Task<ListResult<New_Store>> GetStoreList(int merchanid,int auditstatus);
        /// <summary>
        /// Store data goes in through four separate calls, each answering with an int; the
        /// qualification call takes the business license, legal and license records together. The
        /// example program treats the Data of SubmitStoreBaseInfo as the new store's ID and hands
        /// it to IStoreService.ExamineOk.
        /// </summary>
        Task<ItemResult<int>> SubmitStoreBaseInfo(New_Store model);
        Task<ItemResult<int>> SubmitStoreQualification(New_StoreBusinessLicense businessLicense, New_StoreLegal legal, New_StoreLicense license);
        Task<ItemResult<int>> SubmitStoreAccountBaseInfo(New_Store model);
        Task<ItemResult<int>> SubmitStoreCertification(New_Store model);
    }

    public interface IOrderService
    {
        ListResult<New_Order> GetPagingList(New_Order request, Pagination page);
        /// <summary>
        /// The order and its detail lines arrive together in one call.
        /// </summary>
        Task<ItemResult<int>> AddOrderData(New_Order order, List<New_OrderDetail> orderDetail);
        Task<ListResult<New_Order>> GetUserOrder(int userId);
        Task<ListResult<New_Order>> GetStoreOrder(int StoreId);
        Task<ListResult<New_Order>> GetStatusOrder(int status);
        Task<ListResult<New_OrderDetail>> GetOrderDetail(int orderId);
    }

    public interface IPreferentialStrategyService
    {
        ListResult<New_PreferentialStrategy> GetPagingList(New_PreferentialStrategy request, Pagination page);
    }

    public interface IPreferentialStrategyTypeService
    {
        ListResult<New_PreferentialStrategyType> GetPagingList(New_PreferentialStrategyType request, Pagination page);
    }

    public interface IProductService
    {
        ListResult<New_Product> GetPagingList(New_Product request, Pagination page);
        /// <summary>
        /// Returns a bare list, with no Success or Message to check.
        /// </summary>
        List<New_Product> GetSelected(string value);
    }

    public interface IShopService
    {
        /// <summary>
        /// Pages New_Store, the same entity as IStoreService.GetPagingList.
        /// </summary>
        ListResult<New_Store> GetPagingList(New_Store request, Pagination page);
    }

    public interface IShopTypeService
    {
        ListResult<New_ShopType> GetPagingList(New_ShopType request, Pagination page);
    }

    public interface IShoppingCartService
    {
        ListResult<New_ShoppingCart> GetPagingList(New_ShoppingCart request, Pagination page);
    }

    public interface IStoreBusinessLicenseService
    {
        ListResult<New_StoreBusinessLicense> GetPagingList(New_StoreBusinessLicense request, Pagination page);
        /// <summary>
        /// This GetAsync, like those of the legal and license services, takes a parameter named
        /// StoreID, while IStoreService.GetAsync takes id.
        /// </summary>
        Task<ItemResult<New_StoreBusinessLicense>> GetAsync(int StoreID);
    }

    public interface IStoreCollectionService
    {
        ListResult<New_StoreCollection> GetPagingList(New_StoreCollection request, Pagination page);
    }

    public interface IStoreLegalService
    {
        ListResult<New_StoreLegal> GetPagingList(New_StoreLegal request, Pagination page);
        Task<ItemResult<New_StoreLegal>> GetAsync(int StoreID);
    }

    public interface IStoreLicenseService
    {
        ListResult<New_StoreLicense> GetPagingList(New_StoreLicense request, Pagination page);
        Task<ItemResult<New_StoreLicense>> GetAsync(int StoreID);
    }

    public interface IStoreManageService
    {
        ListResult<New_StoreManage> GetPagingList(New_StoreManage request, Pagination page);
        Task<ItemResult<New_StoreManage>> GetStoreManageByMerchanId(int merchanid);
    }

    public interface IStoreService
    {
        ListResult<New_Store> GetPagingList(New_Store request, Pagination page);
        Task<ItemResult<New_Store>> GetAsync(int id);
        /// <summary>
        /// ExamineOk is synchronous while ExamineNo returns a Task; the example calls ExamineOk and
        /// ignores its result.
        /// </summary>
        ItemResult<bool> ExamineOk(int id);
        Task<ItemResult<bool>> ExamineNo(int id);
        /// <summary>
        /// The example passes a SearchStore with a Name and Type -1, then reads ID, Name and
        /// ShowEvaluationScore from each Show_Store in Data.
        /// </summary>
        Task<ListResult<Show_Store>> GetPagingListAsync(SearchStore searchStore, Pagination page);
        Task<ItemResult<StoreView>> GetModelAsync(int id);
        Task<ListResult<DishesTypeView>> GetStoreDishesAsync(int id);
    }

    public interface ISysMessageService
    {
        ListResult<New_SysMessage> GetPagingList(New_SysMessage request, Pagination page);
    }

    public interface IUserAddressService
    {
        ListResult<New_UserAddress> GetPagingList(New_UserAddress request, Pagination page);
    }

    public interface IUserCouponService
    {
        ListResult<New_UserCoupon> GetPagingList(New_UserCoupon request, Pagination page);
        /// <summary>
        /// IUserService declares an async UpdateUserCoupon with the same parameter; this one
        /// answers synchronously.
        /// </summary>
        ItemResult<int> UpdateUserCoupon(int userCouponId);
    }

    public interface IUserService
    {
        ListResult<New_User> GetPagingList(New_User request, Pagination page);
        /// <summary>
        /// The example reads Result on Register and Login and prints their Message. Result blocks
        /// until the task ends and wraps any thrown exception in AggregateException.
        /// </summary>
        Task<ItemResult<int>> Login(string name, string password);
        Task<ItemResult<int>> UserRegister(New_User user);
        Task<ItemResult<New_User>> GetUserInfo(int id);
        Task<ItemResult<int>> AddUserCoupon(New_UserCoupon userCoupon);
        Task<ListResult<New_UserCoupon>> GetUserCoupon(int userId);
        Task<ItemResult<int>> UpdateUserCoupon(int userCouponId);
        Task<ItemResult<int>> AddOrUpdateUserAddress(New_UserAddress userAddress);
        Task<ListResult<New_UserAddress>> GetUserAddress(int userId);
        Task<ListResult<New_UserAddress>> GetUserAddressItem(int AddID);
        Task<ItemResult<int>> AddOrUpdateShoppingCart(New_ShoppingCart shoppingCart);
        /// <summary>
        /// storeId defaults to -1 under the interface-side rule described for
        /// GetStoreDishesTypeDishes.
        /// </summary>
        Task<ListResult<New_ShoppingCart>> GetShoppingCart(int userId, int storeId = -1);
        Task<ItemResult<int>> AddGoodsCollection(New_GoodsCollection goodsCollection);
        Task<ListResult<New_GoodsCollection>> GetGoodsCollection(int userId);
        Task<ItemResult<int>> AddStoreCollection(New_StoreCollection storeCollection);
        Task<ListResult<New_StoreCollection>> GetStoreCollection(int userId);
    }

    public interface IWareService
    {
        ListResult<New_Ware> GetPagingList(New_Ware request, Pagination page);
    }

    public interface IWareTypeService
    {
        ListResult<New_WareType> GetPagingList(New_WareType request, Pagination page);
    }
}
