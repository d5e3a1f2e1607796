using System;

namespace Mall.Model.Enum
{
    /// <summary>
    /// Review states stored in New_Store.AuditStatus as ints from 1 to 5. An unset int defaults to
    /// 0, which maps to no member here, so a cast from 0 gives an undefined value. Do not renumber
    /// members, because stored rows keep the numbers.
    /// </summary>
    public enum AuditStatusEnum
    {
        /// <summary>
        /// 待完善
        /// </summary>
        待完善 = 1,
        /// <summary>
        /// 审核中
        /// </summary>
        审核中 = 2,
        /// <summary>
        /// 需要修改
        /// </summary>
        需修改 =3,
        /// <summary>
        /// 未通过
        /// </summary>
        未通过 = 4,
        /// <summary>
        /// 审核通过
        /// </summary>
        审核通过 = 5

    }
    /// <summary>
    /// 审核状态类型
    /// </summary>
    public enum AuditStatusEnumType
    {
        /// <summary>
        /// 外卖首页
        /// </summary>
        外卖首页= 0,
        /// <summary>
        /// 商城
        /// </summary>
        商城=1
    }
    /// <summary>
    /// 商户模块
    /// </summary>
    public class StoreEnum
    {

    }
}
