/*
 * Keeps named links from a table to related data-layer objects and returns the related object for
 * a given name, matched after trimming.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DL.Common
{
    /// <summary>
    /// A relation to a related table
    /// </summary>
    public class Relation
    {
        public string RelationName;
        public BaseDL BaseDL;
        public bool IsKey;
        public Relation(string relationName, BaseDL relatedTable)
        {
            RelationName = relationName;
            BaseDL = relatedTable;
        }

    }
    public class Relations : List<Relation>
    {

        /// <summary>
        /// The Master argument is not kept.
        /// </summary>
        public Relations(BaseDL Master)
            : base()
        {
        }
        public BaseDL this[string key]
        {
            get
            {
                // An unknown name makes FirstOrDefault return null, so reading BaseDL throws
                // NullReferenceException instead of returning null.
                return (from r in this
                        where r.RelationName.Trim() == key.Trim()
                        select r).FirstOrDefault().BaseDL;
            }
        }
    }

}
