/*
 * Saves registrations keyed by mobile number. createCustomer builds a New_Registration from raw
 * string fields, then updates the stored record with that mobile or inserts a new one, and returns
 * the base repository's ItemResult. Paged listing is left to the base class.
 */
using CRM.ORM;
using CRM.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using MELLETOR.IService;
using MELLETOR.Model;
using RENNOFEN.Model;

namespace MELLETOR.Service
{
    public class RegistrationService : CRMRepository<New_Registration>, IRegistrationService
    {
       
        public ResultModel.ListResult<New_Registration> GetPagingList(New_Registration request, Pagination page)
        {
            return base.GetPagingList(page);
        }

        public ResultModel.ItemResult<int> createCustomer(string Name,string CreateDate, string Phone, string Age, string Address,string SourceSite,string Field1)
        {
            ResultModel.ItemResult<int> ReturnResult = new ResultModel.ItemResult<int>();
            try
            {
                New_Registration data = new New_Registration();
                // A non-empty CreateDate is parsed with the current culture's date rules, and an
                // unparseable value throws a FormatException that the catch rethrows to the
                // caller. A null or empty value falls back to the current time.
                if (!string.IsNullOrEmpty(CreateDate))
                {
                    data.CreateTime = Convert.ToDateTime(CreateDate);
                }
                else
                {
                    data.CreateTime = System.DateTime.Now;
                }
                data.UpdateTime = System.DateTime.Now;
                data.Name = Name;
                data.Mobile = Phone;
                data.Age = Age;
                data.address = Address;
                data.SourceSite = SourceSite;
                data.Field1 = Field1;

                //ByMobile去重

                List<MELLETOR.Model.New_Registration> data_list = base.GetAll().Where(c=>c.Mobile == (Phone ?? "")).ToList();

                // A null Phone is compared as "", so it matches rows with an empty mobile. When
                // several rows share the number, the first one's ID is taken and that record is
                // overwritten by Update.
                if (data_list.Count > 0)
                {
                    data.ID = data_list[0].ID;
                    ReturnResult = base.Update(data);
                }else
                {
                    ReturnResult = base.Insert(data);
                }                
            }
            catch (Exception)
            {

                throw;
            }

            return ReturnResult;
        }
    }
}
