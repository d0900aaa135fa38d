/*
 * Lists every project except the given one, newest inquiry date first with ties broken by
 * descending inquiry number, read over the user connection.
 */
using System.Data;
using DL.Common;
using Shared;

namespace DL.CPQ
{
    public class CopyData
    {
        public DataTable LoadAllProjects(int ProjectId)
        {
            DataTable dt = SQLFunctions.GetDataTable("select ProjectName,ProjectGUID,ProjectID,UserID,ProjectRevNo,InquiryNo from Project where ProjectID != " + ProjectId + " order by CONVERT(DATE, InquiryDate) desc,InquiryNo desc", CommonShared.ConnectionType.User);
            return dt;
        }
    }
}
