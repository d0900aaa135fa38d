/*
 * Pairs two key fields of the same type, one from a source table and one from a target table, and
 * renders each as a table-qualified column name. The constructor checks that both fields are keys
 * and that their types match. The name properties use each field's TableName or, when that is
 * empty, the PrimaryTable of the Fields collection that holds the field.
 */
using System;

namespace DL.Common
{
    public class FieldMapping
    {
        public Field SourceTableKeyField;
        public Field TargetTableKeyField;

        /// <summary>
        /// Gets the source table field name associated with the field mapping
        /// </summary>
        public string SourceTableFieldName
        {
            get
            {
                // Given a field ID in a collection whose table has PrimaryTable CustomerInfo, this
                // yields CustomerInfo.ID. A field never added to a Fields collection has a null
                // back-reference and throws here.
                if (SourceTableKeyField.TableName != string.Empty)
                    return SourceTableKeyField.TableName + "." + SourceTableKeyField.FieldName;
                else
                    return SourceTableKeyField.fields.Table.PrimaryTable + "." + SourceTableKeyField.FieldName;
            }
        }

        /// <summary>
        /// Gets the target table field name associated with the field mapping
        /// </summary>
        public string TargetTableFieldName
        {
            get
            {
                if (TargetTableKeyField.TableName != string.Empty)
                    return TargetTableKeyField.TableName + "." + TargetTableKeyField.FieldName;
                else
                    return TargetTableKeyField.fields.Table.PrimaryTable + "." + TargetTableKeyField.FieldName;
            }
        }

        public Relation relation;

        /// <summary>
        /// Constructor
        /// </summary>
        public FieldMapping(Field SourceTableKeyField, Field TargetTableKeyField)
        {
            // Only fields built by the custom constructor with isKey set can pass, because the
            // reference-table constructor fixes IsKey to false.
            if (!SourceTableKeyField.IsKey)
                throw new Exception("Given Source Field is not a Key Field");
            if (!TargetTableKeyField.IsKey)
                throw new Exception("Given Target Field is not a Key Field");
            if (SourceTableKeyField.FieldType != TargetTableKeyField.FieldType)
                throw new Exception("Source and Target Field Types Must Match");

            this.SourceTableKeyField = SourceTableKeyField;
            this.TargetTableKeyField = TargetTableKeyField;
        }
    }
}
