/*
 * Loads LineItem rows through BaseDL for the ITP screens, choosing the rows by the form mode
 * passed in. EstablishView declares the columns and stores the mode, and the constructor then sets
 * the where and order clauses before calling GetData. Edit loads one revision of one line item,
 * and View lists the latest revision of each line item in a project revision. Any other mode loads
 * nothing.
 */
using System.Linq;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using Shared;
using DL.Common;
using static Shared.CommonShared;

namespace DL.CPQ
{
    public class ITPLineItemDL : BaseDL
    {
        public override void EstablishView(FormMode FormMode)
        {
            PrimaryTable = "LineItem";
            // The constructor tests formMode right after EstablishView returns, so the mode must
            // be stored here.
            formMode = FormMode;
            fields.Add(new Field("ProjectGUID", FieldType.CHARACTER, false, false));
            fields.Add(new Field("ProjectID", FieldType.NUMBER, true, false));
            fields.Add(new Field("ProjectRevNo", FieldType.NUMBER, true, false));
            fields.Add(new Field("LineItemGUID", FieldType.CHARACTER, false, false));
            fields.Add(new Field("LineItemID", FieldType.NUMBER, true, true));
            fields.Add(new Field("RevNo", FieldType.NUMBER, true, false));
            fields.Add(new Field("LineItemDisplayRevNo", FieldType.CHARACTER, false, false));
            fields.Add(new Field("UserID", FieldType.NUMBER, true, false));
            fields.Add(new Field("Item", FieldType.CHARACTER, false, false));
            fields.Add(new Field("Tag", FieldType.CHARACTER, false, false));
            fields.Add(new Field("LineitemDescription", FieldType.CHARACTER, false, false));
            fields.Add(new Field("Application", FieldType.CHARACTER, false, false));
            fields.Add(new Field("OtherApplication", FieldType.CHARACTER, false, false));
            fields.Add(new Field("Quantity", FieldType.NUMBER, false, false));
            fields.Add(new Field("ITP_GUID", FieldType.CHARACTER, false, false));
            fields.Add(new Field("ITP_ID", FieldType.NUMBER, false, false));
            fields.Add(new Field("ITP_RevisionNo", FieldType.NUMBER, false, false));
            fields.Add(new Field("LineItemStatus", FieldType.NUMBER, false, false));
            fields.Add(new Field("LILocked", FieldType.BOOLEAN, false, false));
            fields.Add(new Field("LILockedBy", FieldType.NUMBER, false, false));
            fields.Add(new Field("LastLIOpenDate", FieldType.DATE, false, false));
            
        }
        public ITPLineItemDL(LineItem_Parameter LineItem_Parameter)
        {
            EstablishView(LineItem_Parameter.FormMode);

            if (formMode == FormMode.Edit)
            {
                // All four key parts are needed; without RevNo or ProjectRevNo, several revisions
                // of the same line item would match.
                WhereClause = "ProjectID = "+ LineItem_Parameter.ProjectID + " and ProjectRevNo = "+ LineItem_Parameter.Project_RevisionNo + " and " + " LineItemID = " + LineItem_Parameter.LineItemID + " and RevNo = "+ LineItem_Parameter.RevNo;
                GetData(false);
            }
            else if (LineItem_Parameter.FormMode == FormMode.View)
            {                
                // A row stays only if its ProjectID-LineItemID-RevNo-UserID key is among the keys
                // the subquery builds from the highest RevNo per project, user and line item in
                // this project revision. For example, revisions 0, 1 and 2 of line item 5 by user
                // 9 in project 12 give 12-5-2-9, so only revision 2 is listed. The dashes keep
                // keys such as 1-23 and 12-3 apart.
                WhereClause = "ProjectID = " + LineItem_Parameter.ProjectID + " and ProjectRevNo = " + LineItem_Parameter.Project_RevisionNo;
                //Show only Latest Revision of LineItemID
                WhereClause += " and cast(LineItem.ProjectID as varchar)+'-' + cast(LineItem.LineItemID as varchar)+'-' +   cast(LineItem.RevNo as varchar)+'-' +  cast(LineItem.UserID as varchar) in  (select cast(LineItem.ProjectID as varchar) +'-' +  cast(LineItem.LineItemID as varchar) +'-' +  cast(max(LineItem.RevNo) as varchar)+'-' +  cast(LineItem.UserID as varchar)  from LineItem where LineItem.ProjectRevNo = " + LineItem_Parameter.Project_RevisionNo + " group by projectid,userid,LineItemID)";
                OrderByClause = "LineItemID ASC";
                GetData(false);
            }

        }
    }
}
