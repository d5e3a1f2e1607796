/*
 * Tests the sign-up, feedback, page view and site services, whose paged results come back in List
 * with the total in Page. Sign-ups are keyed by mobile number, so a second sign-up for the same
 * number overwrites the saved fields.
 */
using System;
using System.Linq;
using CRM.Utility;
using MELLETOR.IService;
using MELLETOR.Model;
using MELLETOR.Service;
using Xunit;

namespace Backend.Tests
{
    [Collection("database")]
    public class MelletorTests
    {
        [Fact]
        public void SignUpIsSavedOncePerMobile()
        {
            IRegistrationService registrations = new RegistrationService();
            Assert.True(registrations.createCustomer("Ann", "2026-01-02 03:04:05", "13700000001", "30", "Road", "site-a", "f1").Success);
            // The empty time string is accepted and the row's CreateTime ends up today, while the
            // other fields take this second call's values.
            Assert.True(registrations.createCustomer("Ann B", "", "13700000001", "31", "Road 2", "site-b", "f2").Success);
            var row = registrations.GetPagingList(null, new Pagination()).List.Single(r => r.Mobile == "13700000001");
            Assert.Equal(("Ann B", "site-b", "f2", "31", "Road 2"), (row.Name, row.SourceSite, row.Field1, row.Age, row.address));
            Assert.Equal(DateTime.Today, row.CreateTime.Date);
            // A time string that cannot be parsed throws FormatException out of the call instead
            // of giving a failed result; a valid one is stored exactly.
            Assert.Throws<FormatException>(() => registrations.createCustomer("Cy", "not a date", "13700000002", "", "", "", ""));
            Assert.True(registrations.createCustomer("Dee", "2026-01-02 03:04:05", "13700000003", "", "", "", "").Success);
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), registrations.GetPagingList(null, new Pagination()).List.Single(r => r.Mobile == "13700000003").CreateTime);
        }

        [Fact]
        public void FeedbackIsSaved()
        {
            ICustomerService customers = new CustomerService();
            Assert.True(customers.createCustomer("Eve", "13600000001", "40", "Hill").Success);
            var row = customers.GetPagingList(null, new Pagination()).List.Single();
            Assert.Equal(("Eve", "13600000001", "40", "Hill"), (row.Name, row.Phone, row.Age, row.Address));
        }

        [Fact]
        public void PageViewsAreReadForTodayAndBySite()
        {
            Database.Execute("INSERT INTO New_PageViews (Ip, Address, Site, CreateTime) VALUES ('127.0.0.2', '/a', 1, @0), ('127.0.0.2', '/a', 1, @1), ('127.0.0.2', '/b', 1, @0), ('127.0.0.3', '/a', 2, @0)", DateTime.Now, DateTime.Now.AddDays(-1));
            IPageViewsService pageViews = new PageViewsService();
            // Only today's row for this IP and path is returned, leaving out yesterday's row and
            // the /b row.
            Assert.Equal(DateTime.Today, pageViews.GetPagingList("127.0.0.2", "/a").List.Single().CreateTime.Date);
            // The site count covers every row of site 1 whatever its day, hence three.
            Assert.Equal(3, pageViews.SelectSitReadCount(1).List.Count);
        }

        [Fact]
        public void PagingReturnsThePageAndTheTotal()
        {
            for (int i = 1; i <= 3; i++)
            {
                Database.Execute("INSERT INTO New_Site (Name) VALUES (@0)", "site" + i);
            }
            var page = ((ISiteService)new SiteService()).GetPagingList(null, new Pagination { Page = 2, PageSize = 2 });
            // Three sites at page size 2 leave just site3 on page 2, and Page holds the total of
            // 3.
            Assert.Equal(("site3", 3), (page.List.Single().Name, page.Page));
        }
    }
}
