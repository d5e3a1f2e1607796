/*
 * Serves dish types through the generic base service, whose paging routine receives only the page
 * from the listing call.
 */
using Base.Service;
using Mall.IService;
using Mall.Model;

using Utility;
using Utility.ResultModel;
using ORM;
using PetaPoco;
namespace Mall.Service
{
    public class DishesTypeService : BaseService<New_DishesType>, IDishesTypeService
    {
        public ListResult<New_DishesType> GetPagingList(New_DishesType request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
