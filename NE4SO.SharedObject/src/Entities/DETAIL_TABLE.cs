/*
 * Holds one row of a data source as up to forty string fields, field k of the row in DETAILk. The
 * class does no parsing or checking of its own, and any of its values may be null. The
 * Serializable attribute lets runtime serialization write and read instances of it.
 */
using System;

namespace NE4SO.SharedObject.Entities
{
    /// <summary>
    /// One row of a data source: field k of the row is held in DETAILk.
    /// </summary>
    [Serializable]
    public class DETAIL_TABLE
    {
        /// <summary>
        /// CheckTests sets these properties by reflection on the name "DETAIL" + k, so that lookup
        /// relies on the DETAILk naming. Only k from 1 to 40 finds a property; any other number
        /// finds none.
        /// </summary>
        public string DETAIL1 { get; set; }
        public string DETAIL2 { get; set; }
        public string DETAIL3 { get; set; }
        public string DETAIL4 { get; set; }
        public string DETAIL5 { get; set; }
        public string DETAIL6 { get; set; }
        public string DETAIL7 { get; set; }
        public string DETAIL8 { get; set; }
        public string DETAIL9 { get; set; }
        public string DETAIL10 { get; set; }
        public string DETAIL11 { get; set; }
        public string DETAIL12 { get; set; }
        public string DETAIL13 { get; set; }
        public string DETAIL14 { get; set; }
        public string DETAIL15 { get; set; }
        public string DETAIL16 { get; set; }
        public string DETAIL17 { get; set; }
        public string DETAIL18 { get; set; }
        public string DETAIL19 { get; set; }
        public string DETAIL20 { get; set; }
        public string DETAIL21 { get; set; }
        public string DETAIL22 { get; set; }
        public string DETAIL23 { get; set; }
        public string DETAIL24 { get; set; }
        public string DETAIL25 { get; set; }
        public string DETAIL26 { get; set; }
        public string DETAIL27 { get; set; }
        public string DETAIL28 { get; set; }
        public string DETAIL29 { get; set; }
        public string DETAIL30 { get; set; }
        public string DETAIL31 { get; set; }
        public string DETAIL32 { get; set; }
        public string DETAIL33 { get; set; }
        public string DETAIL34 { get; set; }
        public string DETAIL35 { get; set; }
        public string DETAIL36 { get; set; }
        public string DETAIL37 { get; set; }
        public string DETAIL38 { get; set; }
        public string DETAIL39 { get; set; }
        public string DETAIL40 { get; set; }
    }
}
