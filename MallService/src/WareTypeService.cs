/*
 * Pages through New_WareType rows, passing only the page settings to the base service's paging
 * query.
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
    public class WareTypeService : BaseService<New_WareType>, IWareTypeService
    {
       public ListResult<New_WareType> GetPagingList(New_WareType request, Pagination page)
       {
            return base.GetPagingList(page);
        }
    }
}
