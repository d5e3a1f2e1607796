/*
 * Product master record for a stock catalog. It holds codes and barcodes, one base unit and up to
 * three secondary units, each with its own retail, wholesale, lowest and purchase reference price
 * and barcode, plus inventory limits, opening stock figures and display fields. The class runs no
 * logic, so relations between fields are left to callers. XBarUnit1 to XBarUnit3 hold the
 * conversion quantities for Unit1 to Unit3. InitialTotalAmount is never computed from
 * InitialInventoryQuantity and InitialCostPrice, so storing 10 and 2.5 leaves it at whatever was
 * assigned rather than 25.
 */
using Base.Model;
using PetaPoco;
using System;
using System.Runtime.Serialization;

namespace Mall.Model
{
    /// <summary>
    /// With DataContract applied, DataContractSerializer includes only members marked DataMember,
    /// and every property declared here carries that mark. PrimaryKey("ID") tells PetaPoco which
    /// column identifies a row for its single-row lookups, updates and deletes. Each secondary
    /// unit's prices and barcode are separate stored fields, not derived from the base price and
    /// conversion quantity. MultiUnit, MultiProperties and AllWarehouseSame are ints rather than
    /// bools. Image, CategoryIDList and CategoryNameList are free strings whose format nothing here
    /// checks.
    /// </summary>
    [DataContract]
    [PrimaryKey("ID")]
    [Serializable]
    public class New_Product : BaseModel
    {
        #region 类别ID
        /// <summary>
        /// 商品分类
        /// </summary>
        [DataMember]
        public int CategoryID { get; set; }
        #endregion
        #region 货号
        /// <summary>
        /// 货号
        /// </summary>
        [DataMember]
        public string Code { get; set; }
        #endregion
        #region 条码
        /// <summary>
        /// 条码
        /// </summary>
        [DataMember]
        public string BarCode { get; set; }
        #endregion
        #region 规格
        /// <summary>
        /// 规格
        /// </summary>
        [DataMember]
        public string Specifications { get; set; }
        #endregion
        #region 商品图片
        /// <summary>
        /// 商品图片
        /// </summary>
        [DataMember]
        public string Image { get; set; }
        #endregion
        #region 型号
        /// <summary>
        /// 型号
        /// </summary>
        [DataMember]
        public int ModelNumber { get; set; }
        #endregion
        #region 品牌
        /// <summary>
        /// 品牌
        /// </summary>
        [DataMember]
        public int Brand { get; set; }
        #endregion
        #region 材质
        /// <summary>
        /// 材质
        /// </summary>
        [DataMember]
        public int MaterialQuality { get; set; }
        #endregion
        #region 颜色
        /// <summary>
        /// 颜色
        /// </summary>
        [DataMember]
        public int Color { get; set; }
        #endregion
        #region 基本单位
        /// <summary>
        /// 基本单位
        /// </summary>
        [DataMember]
        public int BasicUnit { get; set; }
        #endregion
        #region 副单位1
        /// <summary>
        /// 副单位1
        /// </summary>
        [DataMember]
        public int Unit1 { get; set; }
        #endregion
        #region 副单位2
        /// <summary>
        /// 副单位2
        /// </summary>
        [DataMember]
        public int Unit2 { get; set; }
        #endregion
        #region 副单位3
        /// <summary>
        /// 副单位3
        /// </summary>
        [DataMember]
        public int Unit3 { get; set; }
        #endregion
        #region 换算数量1
        /// <summary>
        /// 换算数量1
        /// </summary>
        [DataMember]
        public decimal XBarUnit1 { get; set; }
        #endregion
        #region 换算数量2
        /// <summary>
        /// 换算数量2
        /// </summary>
        [DataMember]
        public decimal XBarUnit2 { get; set; }
        #endregion
        #region 换算数量3
        /// <summary>
        /// 换算数量3
        /// </summary>
        [DataMember]
        public decimal XBarUnit3 { get; set; }
        #endregion
        #region 是否启用多单位
        /// <summary>
        /// 是否启用多单位
        /// </summary>
        [DataMember]
        public int MultiUnit { get; set; }
        #endregion
        #region 是否启用多属性
        /// <summary>
        /// 是否启用多属性
        /// </summary>
        [DataMember]
        public int MultiProperties { get; set; }
        #endregion
        #region 基本零售价
        /// <summary>
        /// 基本零售价
        /// </summary>
        [DataMember]
        public decimal RetailPrice { get; set; }
        #endregion
        #region 基本批发价
        /// <summary>
        /// 基本批发价
        /// </summary>
        [DataMember]
        public decimal WholesalePrice { get; set; }
        #endregion
        #region 最低售价
        /// <summary>
        /// 最低售价
        /// </summary>
        [DataMember]
        public decimal LowestSellingPrice { get; set; }
        #endregion
        #region 副单位1零售价
        /// <summary>
        /// 副单位1零售价
        /// </summary>
        [DataMember]
        public decimal Unit1RetailPrice { get; set; }
        #endregion
        #region 副单位2零售价
        /// <summary>
        /// 副单位2零售价
        /// </summary>
        [DataMember]
        public decimal Unit2RetailPrice { get; set; }
        #endregion
        #region 副单位3零售价
        /// <summary>
        /// 副单位3零售价
        /// </summary>
        [DataMember]
        public decimal Unit3RetailPrice { get; set; }
        #endregion
        #region 副单位1批发价
        /// <summary>
        /// 副单位1批发价
        /// </summary>
        [DataMember]
        public decimal Unit1WholesalePrice { get; set; }
        #endregion
        #region 副单位2批发价
        /// <summary>
        /// 副单位2批发价
        /// </summary>
        [DataMember]
        public decimal Unit2WholesalePrice { get; set; }
        #endregion
        #region 副单位3批发价
        /// <summary>
        /// 副单位3批发价
        /// </summary>
        [DataMember]
        public decimal Unit3WholesalePrice { get; set; }
        #endregion
        #region 副单位1最低售价
        /// <summary>
        /// 副单位1最低售价
        /// </summary>
        [DataMember]
        public decimal Unit1LowestSellingPrice { get; set; }
        #endregion
        #region 副单位2最低售价
        /// <summary>
        /// 副单位2最低售价
        /// </summary>
        [DataMember]
        public decimal Unit2LowestSellingPrice { get; set; }
        #endregion
        #region 副单位3最低售价
        /// <summary>
        /// 副单位3最低售价
        /// </summary>
        [DataMember]
        public decimal Unit3LowestSellingPrice { get; set; }
        #endregion
        #region 采购参考价
        /// <summary>
        /// 采购参考价
        /// </summary>
        [DataMember]
        public decimal ReferencePrice { get; set; }
        #endregion
        #region 副单位1采购参考价
        /// <summary>
        /// 副单位1采购参考价
        /// </summary>
        [DataMember]
        public decimal Unit1ReferencePrice { get; set; }
        #endregion
        #region 副单位2采购参考价
        /// <summary>
        /// 副单位2采购参考价
        /// </summary>
        [DataMember]
        public decimal Unit2ReferencePrice { get; set; }
        #endregion
        #region 副单位3采购参考价
        /// <summary>
        /// 副单位3采购参考价
        /// </summary>
        [DataMember]
        public decimal Unit3ReferencePrice { get; set; }
        #endregion
        #region 副单位1条码
        /// <summary>
        /// 副单位1条码
        /// </summary>
        [DataMember]
        public string Unit1BarCode { get; set; }
        #endregion
        #region 副单位2条码
        /// <summary>
        /// 副单位2条码
        /// </summary>
        [DataMember]
        public string Unit2BarCode { get; set; }
        #endregion
        #region 副单位3条码
        /// <summary>
        /// 副单位3条码
        /// </summary>
        [DataMember]
        public string Unit3BarCode { get; set; }
        #endregion
        #region 最低库存
        /// <summary>
        /// 最低库存
        /// </summary>
        [DataMember]
        public int MinimumInventory { get; set; }
        #endregion
        #region 最高库存
        /// <summary>
        /// 最高库存
        /// </summary>
        [DataMember]
        public int MaximumInventory { get; set; }
        #endregion
        #region 所有仓库统一设置
        /// <summary>
        /// 所有仓库统一设置
        /// </summary>
        [DataMember]
        public int AllWarehouseSame { get; set; }
        #endregion
        #region 初始期初库存数量
        /// <summary>
        /// 初始期初库存数量
        /// </summary>
        [DataMember]
        public int InitialInventoryQuantity { get; set; }
        #endregion
        #region 初始期初成本价
        /// <summary>
        /// 初始期初成本价
        /// </summary>
        [DataMember]
        public decimal InitialCostPrice { get; set; }
        #endregion
        #region 初始期初总金额
        /// <summary>
        /// 初始期初总金额
        /// </summary>
        [DataMember]
        public decimal InitialTotalAmount { get; set; }
        #endregion
        #region 初始化备注
        /// <summary>
        /// 初始化备注
        /// </summary>
        [DataMember]
        public string InitRemark { get; set; }
        #endregion
        #region 类别ID列表
        /// <summary>
        /// 类别ID列表
        /// </summary>
        [DataMember]
        public string CategoryIDList { get; set; }
        #endregion
        #region 类别名称列表
        /// <summary>
        /// 类别名称列表
        /// </summary>
        [DataMember]
        public string CategoryNameList { get; set; }
        #endregion
        #region 宣传图片
        /// <summary>
        /// 宣传图片
        /// </summary>
        [DataMember]
        public string PropagandaImage { get; set; }
        #endregion
        #region 商品简介
        /// <summary>
        /// 商品简介
        /// </summary>
        [DataMember]
        public string Introduce { get; set; }
        #endregion
    }
}
