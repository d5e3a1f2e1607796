/*
 * Declares the contracts for the site services, one interface per entity. Each has GetPagingList,
 * which takes a filter object of its entity type and a CRM.Utility.Pagination and answers with
 * CRM.Utility.ResultModel.ListResult, whose List and Data are the same list. The customer and
 * registration services add createCustomer, which takes every field as a string and reports an
 * ItemResult<int>. Page views add two lookups that take no Pagination.
 */
using CRM.Utility;
using MELLETOR.Model;
using RENNOFEN.Model;

namespace MELLETOR.IService
{
    public interface IArticleService
    {
        ResultModel.ListResult<New_Article> GetPagingList(New_Article request, Pagination page);
    }

    public interface IArticleTypeService
    {
        ResultModel.ListResult<New_ArticleType> GetPagingList(New_ArticleType request, Pagination page);
    }

    public interface IClickTimesService
    {
        ResultModel.ListResult<New_ClickTimes> GetPagingList(New_ClickTimes request, Pagination page);
    }

    public interface ICustomerService
    {
        ResultModel.ListResult<New_Customer> GetPagingList(New_Customer request, Pagination page);
        ResultModel.ItemResult<int> createCustomer(string Name, string Phone, string Age, string Address);
    }

    public interface IPageViewsService
    {
        ResultModel.ListResult<New_PageViews> GetPagingList(New_PageViews request, Pagination page);
        /// <summary>
        /// This overload takes Ip and Address strings, matching the Ip and Address properties of
        /// New_PageViews, and no Pagination.
        /// </summary>
        ResultModel.ListResult<New_PageViews> GetPagingList(string Ip,string Address);
        ResultModel.ListResult<New_PageViews> SelectSitReadCount(int sitID);
    }

    public interface IProductService
    {
        ResultModel.ListResult<New_Product> GetPagingList(New_Product request, Pagination page);
    }

    public interface IRegistrationService
    {
        ResultModel.ListResult<New_Registration> GetPagingList(New_Registration request, Pagination page);
        /// <summary>
        /// Every value arrives as a string, CreateDate included, although CreateTime on BaseModel
        /// is a DateTime; the example passes empty strings for CreateDate and Field1.
        /// </summary>
        ResultModel.ItemResult<int> createCustomer(string Name,string CreateDate, string Phone, string Age, string Address,string SourceSite,string Field1);
    }

    public interface IScrollImageService
    {
        ResultModel.ListResult<New_ScrollImage> GetPagingList(New_ScrollImage request, Pagination page);
    }

    public interface ISiteService
    {
        ResultModel.ListResult<New_Site> GetPagingList(New_Site request, Pagination page);
    }

    public interface ISupervisionService
    {
        ResultModel.ListResult<New_Supervision> GetPagingList(New_Supervision request, Pagination page);
    }

    public interface ITransactionRecordsService
    {
        ResultModel.ListResult<New_TransactionRecords> GetPagingList(New_TransactionRecords request, Pagination page);
    }
}
