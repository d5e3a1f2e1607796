/*
 * Defines view shapes for store search and dish listings: search and sort criteria, strategy
 * display values, and dish categories whose Foods hold dishes, each dish carrying its Evaluations.
 * Both nested lists are marked Ignore, so PetaPoco does not map them to columns and they stay null
 * until assigned. Image IDs remain integers, and read-only companion properties turn them into
 * display URLs from the configured base at each read.
 */
using Mall.Model.Enum;
using PetaPoco;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Utility;

namespace Mall.Model.Customize
{
    /// <summary>
    /// Adds a display title and color string to the inherited strategy record; neither value is
    /// derived here.
    /// </summary>
    public class Show_PreferentialStrategy : New_PreferentialStrategy
    {
        /// <summary>
        /// 类型标题
        /// </summary>
        [DataMember]
        public string TypeTitle { get; set; }

        /// <summary>
        /// 类型颜色
        /// </summary>
        [DataMember]
        public string TypeColor { get; set; }
    }

    /// <summary>
    /// Carries search and sort criteria; SearchTitle and IsSearchGoods lack DataMember, unlike the
    /// other properties.
    /// </summary>
    public class SearchStore
    {
        /// <summary>
        /// 类型
        /// </summary>
        [DataMember]
        public int Type { get; set; }

        [DataMember]
        public string Name { get;  set; }

        [DataMember]
        public string Category { get; set; }

        [DataMember]
        public string SortFileName { get; set; }


        [DataMember]
        public string SortType { get; set; }


        public string SearchTitle { get; set; }

        public bool IsSearchGoods { get; set; }
    }

    public class PreferentialStrategyView
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Text { get; set; }
        [DataMember]
        public int Color { get; set; }
    }

    public class DishesTypeView
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// 类型 1 商家菜单 2系统
        /// </summary>
        [DataMember]
        public int Type { get; set; }

        [DataMember]
        [Ignore]
        public List<DishesView> Foods { get; set; }
    }
    public class DishesView
    {
        /// <summary>
        /// 菜频
        /// </summary>
        [DataMember]
        public int DishesTypeID { get; set; }

        [DataMember]
        public int ID { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public decimal Price { get; set; }
        [DataMember]
        public decimal OriginalPrice {get;set; }

        /// <summary>
        /// 月售
        /// </summary>
        [DataMember]
        public string MonthlySale {get;set; }

        /// <summary>
        /// 折扣
        /// </summary>
        [DataMember]
        public decimal Discount {get;set; }

        /// <summary>
        /// 限购数量
        /// </summary>
        [DataMember]
        public int QuantityLimit { get; set; }

        /// <summary>
        /// 库存
        /// </summary>
        [DataMember]
        public int Inventory { get; set; }

        [DataMember]
        public int ImageSrc { get; set; }

        /// <summary>
        /// Joins ImageBaseUrl and the integer ID with no separator: a base ending in img/ with
        /// ImageSrc 42 gives img/42, so any slash must come from the setting. Ignore keeps PetaPoco
        /// from treating this getter as a column.
        /// </summary>
        [Ignore]
        [DataMember]
        public string ImageSrcStr { get { return ApplicationContext.AppSetting.ImageBaseUrl + ImageSrc; } }

        /// <summary>
        /// 封面图片
        /// </summary>
        [DataMember]
        public int CoverImg { get; set; }

        /// <summary>
        /// Built the same way as ImageSrcStr, so CoverImg 0 still yields the base URL followed by
        /// 0.
        /// </summary>
        [Ignore]
        [DataMember]
        public string CoverImgStr { get { return ApplicationContext.AppSetting.ImageBaseUrl + CoverImg; } }

        [DataMember]
        public decimal Rating { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [DataMember]
        public string Info { get; set; }


        /// <summary>
        /// Not a column; stays null until assigned.
        /// </summary>
        [Ignore]
        [DataMember]
        public List<EvaluationView> Evaluations { get; set; }
    }

    public class EvaluationView
    {
        public string Name { get; set; }

        public int ID { get; set; }
    }
}
