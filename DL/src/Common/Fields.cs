/*
 * Holds a table's Field list, links each added field back to this collection and so to the owning
 * table, and looks fields up by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DL.Common
{
    /// <summary>
    /// Represents a collection of fields for a table
    /// </summary>
    public class Fields : List<Field>
    {

        public Fields(BaseDL Table)
            : base()
        {
            this.Table = Table;
        }

        public BaseDL Table;

        public Field this[string key]
        {
            get
            {
                // Compares trimmed names and ignores TableName, so the first field with that name
                // wins; no match gives null.
                return (from f in this
                        where f.FieldName.Trim() == key.Trim()
                        select f).FirstOrDefault();
            }
        }

        /// <summary>
        /// Hides List.Add rather than overriding it, so an add made through a List&lt;Field&gt;
        /// reference skips the duplicate check and the back-reference. Two fields clash only when
        /// both the name and the table name match exactly.
        /// </summary>
        public new void Add(Field field)
        {
            foreach (Field f in this)
            {
                if (f.FieldName == field.FieldName && f.TableName == field.TableName)
                {
                    throw new Exception("Field Already Exists");
                }
            }

            field.fields = this;
            base.Add(field);
        }

        public void ResetSelectList()
        {
            foreach (Field field in this)
            {
                field.UsedInSelection = false;
            }
        }
    }
}
