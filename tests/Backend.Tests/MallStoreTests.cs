/*
 * Exercises merchant accounts and stores against the database: registration and login, the staged
 * onboarding submissions, audit approval and rejection, the searchable paged store list with its
 * scores, sales and offers, dish menus, store managers and catalogue lists. Rows the services do
 * not create are inserted with raw SQL through Database.Execute. NewStore creates a store through
 * the merchant service and then sets its Enable flag directly. xUnit builds a new class instance
 * per test, so each test gets fresh service fields.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Mall.IService;
using Mall.Model;
using Mall.Model.Customize;
using Mall.Service;
using Utility;
using Xunit;

namespace Backend.Tests
{
    [Collection("database")]
    public class MallStoreTests
    {
        private readonly IMerchantService merchants = new MerchantService();
        private readonly IStoreService stores = new StoreService();

        /// <summary>
        /// Creates a store through SubmitStoreBaseInfo, whose Data carries the new ID when no ID is
        /// given, then writes Enable straight to the row; the default 0 keeps the store out of the
        /// public paged list, and 1 makes it visible.
        /// </summary>
        private int NewStore(string name, int merchantId, int enable = 0)
        {
            int id = merchants.SubmitStoreBaseInfo(new New_Store { Name = name, MerchantID = merchantId }).Result.Data;
            Database.Execute("UPDATE New_Store SET Enable=@0 WHERE ID=@1", enable, id);
            return id;
        }

        [Fact]
        public void MerchantRegistersAndLogsIn()
        {
            Assert.Equal("注册成功", merchants.Register("13900000001", "secret", "").Result.Message);
            Assert.Equal("手机号码已被注册", merchants.Register("13900000001", "other", "").Result.Message);
            var login = merchants.Login("13900000001", "secret", "").Result;
            Assert.Equal("登录成功", login.Message);
            // Login hands back the stored password, which is the MD5 of the plain text rather than
            // the text itself.
            Assert.Equal(Encrypt.Md5("secret"), login.Data.LoginPassWord);
            Assert.Equal(0, login.Data.StateCode);
            Assert.Equal("手机号码或密码错误", merchants.Login("13900000001", "wrong", "").Result.Message);
        }

        [Fact]
        public void StoreIsOnboardedStepByStep()
        {
            int id = NewStore("Onboard", 50);
            // Type and BusinessHoursType are set outside the services so the resubmission below
            // shows which columns it overwrites: Type ends as 0 from the resubmitted object, while
            // BusinessHoursType keeps 2.
            Database.Execute("UPDATE New_Store SET Type=3, BusinessHoursType=2 WHERE ID=@0", id);
            var resubmit = merchants.SubmitStoreBaseInfo(new New_Store { ID = id, Name = "Onboarded", MerchantID = 50, Address = "Main St", BusinessCategoryTwoID = 4 }).Result;
            Assert.True(resubmit.Success);
            merchants.SubmitStoreAccountBaseInfo(new New_Store { ID = id, BankCardNumber = "6222", NameOfAccountHolder = "Bob" }).Wait();
            merchants.SubmitStoreCertification(new New_Store { ID = id, LegalName = "Bob", LegalIdentityCard = "ID1" }).Wait();

            var store = stores.GetAsync(id).Result.Data;
            Assert.Equal(("Onboarded", "Main St", 4, 0), (store.Name, store.Address, store.BusinessCategoryTwoID, store.Type));
            Assert.Equal(("6222", "Bob", "ID1", 2), (store.BankCardNumber, store.LegalName, store.LegalIdentityCard, store.AuditStatus));
            // Round-tripping through DataContractSerializer shows that BusinessHoursType is part
            // of the serialized contract and keeps its value.
            var contract = new DataContractSerializer(typeof(New_Store));
            var stream = new MemoryStream();
            contract.WriteObject(stream, store);
            stream.Position = 0;
            Assert.Equal(2, ((New_Store)contract.ReadObject(stream)).BusinessHoursType);

            // A null licence argument makes the qualification call fail as a whole: neither the
            // business licence nor the legal row passed with it is stored.
            Assert.Equal("网络异常", merchants.SubmitStoreQualification(new New_StoreBusinessLicense { StoreID = id }, new New_StoreLegal { StoreID = id }, null).Result.Message);
            Assert.Null(new StoreBusinessLicenseService().GetAsync(id).Result.Data);
            Assert.Null(new StoreLegalService().GetAsync(id).Result.Data);
            var license = new New_StoreBusinessLicense { StoreID = id, LegalPerson = "Bob" };
            Assert.True(merchants.SubmitStoreQualification(license, new New_StoreLegal { StoreID = id }, new New_StoreLicense { StoreID = id }).Result.Success);
            store = stores.GetAsync(id).Result.Data;
            Assert.Equal("Bob", ((IStoreBusinessLicenseService)new StoreBusinessLicenseService()).GetAsync(id).Result.Data.LegalPerson);
            // After a full submission the store row holds the IDs of the new legal and licence
            // rows, while the business licence is looked up by store ID.
            Assert.Equal(store.StoreLegalID, ((IStoreLegalService)new StoreLegalService()).GetAsync(id).Result.Data.ID);
            Assert.Equal(store.StoreLicenseID, ((IStoreLicenseService)new StoreLicenseService()).GetAsync(id).Result.Data.ID);
        }

        [Fact]
        public void StoresAreReviewedAndListedWithTheirStatusText()
        {
            // Dictionary field 7408 maps audit status values to the display text that the store
            // list returns as AuditStatusText.
            Database.Execute("INSERT INTO Sys_Dictionary (FieldID, Value, Name) VALUES (7408, 5, '审核通过'), (7408, 4, '未通过')");
            int ok = NewStore("Approved", 60), no = NewStore("Rejected", 60);
            Assert.True(stores.ExamineOk(ok).Success);
            Assert.True(stores.ExamineNo(no).Result.Success);
            // Approval sets AuditStatus 5 and Enable 1; rejection sets 4 and leaves Enable at 0.
            Assert.Equal((5, 1), (stores.GetAsync(ok).Result.Data.AuditStatus, stores.GetAsync(ok).Result.Data.Enable));
            Assert.Equal((4, 0), (stores.GetAsync(no).Result.Data.AuditStatus, stores.GetAsync(no).Result.Data.Enable));

            // Status 0 returns both of the merchant's stores, approved before rejected, while
            // status 4 keeps only the rejected one.
            Assert.Equal(new[] { "审核通过", "未通过" }, merchants.GetStoreList(60, 0).Result.Data.Select(s => s.AuditStatusText));
            Assert.Equal("Rejected", merchants.GetStoreList(60, 4).Result.Data.Single().Name);
        }

        [Fact]
        public void VisibleStoresAreSearchedSortedAndPaged()
        {
            // Three visible stores and one hidden one; only A and C get category three 9 and Type
            // 2. A alone has an enabled and a disabled offer, a score of 4, and order lines of 2
            // and 4 units now plus 9 units a year ago. B only has a noodles dish.
            int a = NewStore("Browse A", 70, 1), b = NewStore("Browse B", 70, 1), c = NewStore("Browse C", 70, 1);
            NewStore("Browse hidden", 70);
            Database.Execute("UPDATE New_Store SET BusinessCategoryThreeID=9, Type=2 WHERE ID IN (@0, @1)", a, c);
            Database.Execute("INSERT INTO New_PreferentialStrategyType (ID, Title, Color) VALUES (1, '满减', '255')");
            Database.Execute("INSERT INTO New_PreferentialStrategy (Name, StoreID, PreferentialStrategyType, Enable) VALUES ('满20减5', @0, 1, 1), ('off', @0, 1, 0)", a);
            Database.Execute("INSERT INTO New_Evaluation (StoreID, SumScore) VALUES (@0, 4)", a);
            Database.Execute("INSERT INTO New_OrderDetail (StoreID, Number, CreateTime) VALUES (@0, 2, @1), (@0, 4, @1), (@0, 9, @2)", a, System.DateTime.Now, System.DateTime.Now.AddYears(-1));
            Database.Execute("INSERT INTO New_Dishes (Name, StoreID) VALUES ('Browse noodles', @0)", b);

            // Type -1 applies no type filter, the hidden store never appears, and sorting by Name
            // descending gives C, B, A.
            var all = stores.GetPagingListAsync(new SearchStore { Name = "Browse", Type = -1, SortFileName = "Name", SortType = "desc" }, new Pagination { Page = 1, PageSize = 10 }).Result.Data;
            Assert.Equal(new[] { "Browse C", "Browse B", "Browse A" }, all.Select(s => s.Name));
            // Category 9 and Type 2 leave A and C. The unknown sort field and direction are
            // accepted and fall back to an order that puts C on page 2 of size 1.
            var page = stores.GetPagingListAsync(new SearchStore { Name = "Browse", Category = "9", Type = 2, SortFileName = "bad name;", SortType = "sideways" }, new Pagination { Page = 2, PageSize = 1 }).Result.Data;
            var store = page.Single();
            // C has no evaluations, so its score shows as 5 and "5.0"; with no order lines its
            // monthly sale is 0.
            Assert.Equal(("Browse C", 5m, "5.0", 0), (store.Name, store.EvaluationScore, store.ShowEvaluationScore, store.MonthlySale));
            // Only A's enabled offer is listed, joined with the title and colour of its strategy
            // type.
            var offer = stores.GetPagingListAsync(new SearchStore { Name = "Browse A", Type = -1 }, new Pagination()).Result.Data.Single().ShowPreferentialStrategyList.Single();
            Assert.Equal(("满20减5", "满减", "255"), (offer.Name, offer.TypeTitle, offer.TypeColor));
            var scored = stores.GetPagingListAsync(new SearchStore { SearchTitle = "Browse A", Type = -1 }, new Pagination()).Result.Data.Single();
            // A's single evaluation gives 4 and "4.0"; the monthly sale is 2 + 4 = 6, because the
            // 9 units dated a year back are not counted.
            Assert.Equal((4m, "4.0", 6), (scored.EvaluationScore, scored.ShowEvaluationScore, scored.MonthlySale));
            // With IsSearchGoods the title is matched against dish names, so only B is found
            // through its noodles dish.
            Assert.Single(stores.GetPagingListAsync(new SearchStore { IsSearchGoods = true, SearchTitle = "noodles", Type = -1 }, new Pagination()).Result.Data);

            var view = stores.GetModelAsync(a).Result.Data;
            // The single-store view turns the offer into Text and an integer Color parsed from the
            // stored '255'.
            Assert.Equal(("Browse A", "满20减5", 255), (view.Name, view.PreferentialStrategyList[0].Text, view.PreferentialStrategyList[0].Color));
            Assert.Equal("店铺不存在", stores.GetModelAsync(99999).Result.Message);
        }

        [Fact]
        public void DishesAreListedByType()
        {
            Database.Execute("INSERT INTO New_DishesType (ID, Name, StoreID, Enable) VALUES (801, 'Soup', 80, 1), (802, 'Empty', 80, 1), (803, 'Off', 80, 0)");
            Database.Execute("INSERT INTO New_Dishes (Name, StoreID, DishesTypeID, MonthlySale, CoverImg, Rating) VALUES ('Tomato', 80, 801, 12, 33, 4), ('Hidden', 80, 803, 1, 0, 4.5)");
            // The menu drops type 803, which is disabled, and type 802, which has no dishes,
            // leaving Soup with its one dish; the monthly sale comes back as text, and the cover
            // image ID 33 is turned into an image URL.
            var types = stores.GetStoreDishesAsync(80).Result.Data;
            var food = types.Single().Foods.Single();
            Assert.Equal(("Soup", "Tomato", "12", "http://img.test/33"), (types[0].Name, food.Name, food.MonthlySale, food.CoverImgStr));

            IDishesService dishes = new DishesService();
            // Unlike the menu, the dishes service lists all three types, including the disabled
            // and empty ones, and still returns the dishes of the disabled type.
            Assert.Equal(3, dishes.GetStoreDishesType(80).Result.Data.Count);
            var hidden = dishes.GetStoreDishesTypeDishes(80, 803).Result.Data.Single();
            Assert.Equal(("Hidden", 4.5m), (hidden.Name, hidden.Rating));
        }

        [Fact]
        public void StoreManagerIsFoundByMerchant()
        {
            Database.Execute("INSERT INTO New_StoreManage (Account, MerchantID) VALUES ('boss', 90)");
            IStoreManageService manage = new StoreManageService();
            Assert.Equal("boss", manage.GetStoreManageByMerchanId(90).Result.Data.Account);
            Assert.Null(manage.GetStoreManageByMerchanId(91).Result.Data);
        }

        [Fact]
        public void CatalogueIsListed()
        {
            // 'Noodles' and 'Rice' use ParentID 1, so this test relies on 'Food' getting ID 1 in
            // an empty table.
            Database.Execute("INSERT INTO New_BusinessCategory (Name, ParentID) VALUES ('Food', NULL), ('Noodles', 1), ('Rice', 1)");
            Database.Execute("INSERT INTO New_App (Name, Type, Icon) VALUES ('Map', 1, 7), ('Pay', 2, 8)");
            Database.Execute("INSERT INTO New_Advertisement (Name, Type, Enable, Sort, Image) VALUES ('b', 1, 1, 2, 42), ('a', 1, 1, 1, 41), ('off', 1, 0, 0, 0), ('other', 2, 1, 0, 0)");
            Database.Execute("INSERT INTO New_Product (ID, Name) VALUES (3, 'p3'), (5, 'p5'), (7, 'p7')");

            IBusinessCategoryService categories = new BusinessCategoryService();
            Assert.Equal(new[] { "Noodles", "Rice" }, categories.GetPagingListAsync(new New_BusinessCategory { ParentID = 1 }, null).Result.Data.Select(c => c.Name));
            Assert.Equal(3, categories.GetPagingListAsync(new New_BusinessCategory(), null).Result.Data.Count);
            var app = ((IAppService)new AppService()).GetPagingListAsync(new New_App { Type = 2 }, null).Result.Data.Single();
            Assert.Equal(("Pay", "http://img.test/8"), (app.Name, app.IconStr));
            // Only enabled adverts of type 1 remain, ordered by Sort ascending; page 0 behaves as
            // the first page, so size 1 keeps 'a' (Sort 1) with an image URL built from 41.
            var adverts = ((IAdvertisementService)new AdvertisementService()).GetPagingListAsync(1, new Pagination { Page = 0, PageSize = 1 }).Result.Data;
            Assert.Equal(("a", "http://img.test/41"), (adverts.Single().Name, adverts.Single().ImageStr));
            // The ID list is split on commas with spaces tolerated and non-numeric parts skipped,
            // so only products 3 and 7 come back; a list with no number gives an empty result.
            Assert.Equal(new[] { "p3", "p7" }, ((IProductService)new ProductService()).GetSelected("3, x,7").Select(p => p.Name));
            Assert.Empty(((IProductService)new ProductService()).GetSelected("x"));
        }
    }
}
