/*
 * Columns shared by every entity table; BaseService looks rows up and orders them by ID, and
 * DataMember lets these properties travel through data-contract serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Base.Model
{
    /// <summary>
    /// 实体基类：每张表共有的列
    /// </summary>
    [DataContract]
    [Serializable]
    public class BaseModel
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public DateTime CreateTime { get; set; }

        [DataMember]
        public DateTime UpdateTime { get; set; }

        [DataMember]
        public int StateCode { get; set; }
    }
}
