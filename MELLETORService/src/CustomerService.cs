/*
 * Adds customer feedback rows through a CRMRepository of New_Customer. GetPagingList hands paging
 * straight to the base class. createCustomer copies the caller's values and two timestamps into a
 * new row, inserts it, and returns the base Insert result.
 */
using CRM.ORM;
using CRM.Utility;
using System;
using MELLETOR.IService;
using MELLETOR.Model;
using RENNOFEN.Model;

namespace MELLETOR.Service
{
    /// <summary>
    /// Pages New_Customer rows and builds customer feedback entries.
    /// </summary>
    public class CustomerService : CRMRepository<New_Customer>, ICustomerService
    {
        
        public ResultModel.ListResult<New_Customer> GetPagingList(New_Customer request, Pagination page)
        {
            // The request argument goes unused; only page shapes the query.
            return base.GetPagingList(page);
        }

        /// <summary>
        /// 新增用户反馈
        /// </summary>
        public ResultModel.ItemResult<int> createCustomer(string Name, 
            string Phone, string Age, string Address)
        {
            ResultModel.ItemResult<int> ReturnResult = new ResultModel.ItemResult<int>();
            try
            {
                New_Customer data = new New_Customer();
                // DateTime.Now is read separately for each timestamp, so CreateTime and UpdateTime
                // can differ by a few ticks.
                data.CreateTime = System.DateTime.Now;
                data.UpdateTime = System.DateTime.Now;
                data.Name = Name;
                data.Phone = Phone;
                data.Age = Age;
                data.Address = Address;
                // No lookup by Phone happens before the insert, unlike RegistrationService.
                ReturnResult = base.Insert(data);
            }
            catch (Exception)
            {

                // A bare throw rethrows the exception with its original stack trace.
                throw;
            }
            return ReturnResult;
        }
    }
}
