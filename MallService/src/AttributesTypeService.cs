/*
 * Provides the attributes-type service, whose paged listing passes only the page to the shared
 * base service's paging routine.
 */
using Base.Service;
using Mall.IService;
using Mall.Model;

using Utility;
using Utility.ResultModel;
using ORM;
namespace Mall.Service
{
    public class AttributesTypeService : BaseService<New_AttributesType>, IAttributesTypeService
    {
        public ListResult<New_AttributesType> GetPagingList(New_AttributesType request, Pagination page)
        {
            return base.GetPagingList(page);
        }
    }
}
