/*
 * Pages through New_Ware rows, passing only the page settings to the base service's paging query.
 */
using Base.Service;
using Mall.Model;
using Mall.IService;
using ORM;
using PetaPoco;
using Utility.ResultModel;
using Utility;

namespace Mall.Service
{
    public class WareService : BaseService<New_Ware>, IWareService
    {
       public ListResult<New_Ware> GetPagingList(New_Ware request, Pagination page)
       {
            return base.GetPagingList(page);
        }
    }
}
