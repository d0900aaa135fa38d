/*
 * Describes one column for the data layer: its name, type and key flags and, for a column of
 * another table, that table's name. Fields of the mapped table use the second constructor and
 * leave TableName empty. Their table is then found through the owning Fields collection, which
 * sets the fields back-reference when the field is added.
 */
using System;
using Shared;

namespace DL.Common
{
    public class Field
    {
        public readonly string FieldName;

        public readonly string TableName;

        public readonly CommonShared.FieldType FieldType;

        public readonly bool IsKey;
        public readonly bool IsAutoIncrementKey;

        /// <summary>
        /// Cleared for every field of a collection by Fields.ResetSelectList.
        /// </summary>
        public bool UsedInSelection;

        public Fields fields;

        /// <summary>
        /// Constructor for reference Table Fields
        /// </summary>
        public Field(string fieldName, string tableName, CommonShared.FieldType fieldType)
        {
            if (fieldName == string.Empty)
                throw new Exception("Field Name Can't be Empty");

            if (tableName == string.Empty)
                throw new Exception("Table Name Can't be Empty");

            FieldName = fieldName;
            FieldType = fieldType;
            TableName = tableName;
            IsKey = false;
        }

        /// <summary>
        /// Constructor for Custom Table Fields
        /// </summary>
        public Field(string fieldName, CommonShared.FieldType fieldType, bool isKey = false, bool isAutoIncrementKey = false)
        {
            FieldName = fieldName;
            FieldType = fieldType;
            TableName = string.Empty;
            IsKey = isKey;

            if (fieldName == string.Empty)
                throw new Exception("Field Name Can't be Empty");

            // Auto-increment is honoured only for a key of type Number. For example, Field("ID",
            // Number, true, true) sets both flags, Field("Code", Text, true, true) throws, and
            // isAutoIncrementKey without isKey is ignored.
            if (isKey)
            {
                if (isAutoIncrementKey)
                {
                    if (FieldType == CommonShared.FieldType.Number)
                    {
                        if (isAutoIncrementKey)
                            IsAutoIncrementKey = isAutoIncrementKey;
                    }
                    else
                        throw new Exception("Only numeric fields can be autoincremented !!!");
                }
            }
        }
    }
}
