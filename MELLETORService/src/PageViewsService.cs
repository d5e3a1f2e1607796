/*
 * Reads New_PageViews rows in three ways: a paged list through the base repository, the current
 * day's rows for one IP and address pair, and every row for one site. Both custom queries build a
 * PetaPoco Sql with positional @n parameters and put the rows into the List of a fresh ListResult.
 */
using CRM.ORM;
using CRM.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using MELLETOR.IService;
using MELLETOR.Model;

namespace MELLETOR.Service
{
    public class PageViewsService : CRMRepository<New_PageViews>, IPageViewsService
    {

        public ResultModel.ListResult<New_PageViews> GetPagingList(New_PageViews request,
            Pagination page)
        {
            return base.GetPagingList(page);
        }


        /// <summary>
        /// 查询单日PageViews
        /// </summary>
        public ResultModel.ListResult<New_PageViews> GetPagingList(string Ip,string Address)
        {
            ResultModel.ListResult<New_PageViews> ReturnResult = new ResultModel.ListResult<New_PageViews>();
            try
            {
                PetaPoco.Sql sql = new PetaPoco.Sql();
                // A DATEDIFF of 0 days keeps only rows whose CreateTime falls on the database
                // server's current calendar day, so a row written at 23:59 yesterday is already
                // excluded one minute later.
                sql.Select("*").From("New_PageViews").Where("Ip=@0 and Address=@1 and datediff(dd,CreateTime,GETDATE())=0",Ip,Address);

                ReturnResult.List = base.GetList<New_PageViews>(sql);
            }
            catch (Exception)
            {

                throw;
            }
            return ReturnResult;
        }


        /// <summary>
        /// 查询待更新阅读数站点
        /// </summary>
        public ResultModel.ListResult<New_PageViews> SelectSitReadCount(int sitID)
        {
            ResultModel.ListResult<New_PageViews> ReturnResult = new ResultModel.ListResult<New_PageViews>();
            try
            {
                PetaPoco.Sql sql = new PetaPoco.Sql();
                // There is no date filter here, so every page-view row recorded for the site is
                // returned.
                sql.Select("*").From("New_PageViews").Where("Site=@0", sitID);

                ReturnResult.List = base.GetList<New_PageViews>(sql);
            }
            catch (Exception)
            {

                throw;
            }
            return ReturnResult;
        }
    }
}
