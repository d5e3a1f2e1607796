/*
 * Looks up products either a page at a time or by a comma-separated list of IDs. Both go through
 * the base service's database session. GetSelected parses the IDs, drops any part that is not an
 * integer, and reads only ID and Name for the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Base.Service;
using Mall.Model;
using Mall.IService;
using ORM;
using PetaPoco;
using Utility.ResultModel;
using Utility;

namespace Mall.Service
{
    public class ProductService : BaseService<New_Product>, IProductService
    {
       public ListResult<New_Product> GetPagingList(New_Product request, Pagination page)
       {
            return base.GetPagingList(page);
        }
        /// <summary>
        /// 根据ids 提称相应的数据
        /// </summary>
        /// <param name="value">逗号隔开</param>
        /// <returns></returns>
       public List<New_Product> GetSelected(string value)
       {
            using (DBDatabase ctx = this.CreateDao())
            {
                Sql sql = new Sql("SELECT ID,Name FROM New_Product");
                List<int> ids = new List<int>();
                // A null value is treated as empty, and each piece is trimmed before parsing. For
                // example, "3, x,,7" yields ids 3 and 7, because "x" and the empty piece between
                // the commas fail to parse and are skipped.
                foreach (string part in (value ?? string.Empty).Split(','))
                {
                    int id;
                    if (int.TryParse(part.Trim(), out id))
                    {
                        ids.Add(id);
                    }
                }
                // No id gives no product; SQL Server rejects an empty IN list.
                if (ids.Count == 0)
                {
                    return new List<New_Product>();
                }
                // The list is bound as one parameter, and PetaPoco expands it into one parameter
                // per id inside the IN list.
                sql.Where("ID IN(@0)", ids);

                return GetList(sql);
            }
        }
    }
}
