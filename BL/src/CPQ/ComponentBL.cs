/*
 * Wraps a ComponentDL as the BaseDL to load components and build ordered lookup tables for
 * pickers. ProductID reads and writes through the BaseDL indexer, so its value lives in the data
 * layer. GetList sets which fields are selected, plus the filter, order and connection, before
 * calling GetData. GetComponentChildrenList gets child rows from RefDataDL and relabels them. It
 * then adds default or fixed rows depending on pDataFor and returns a sorted copy.
 */
using System;
using System.Data;
using DL.CPQ;
using Shared;
using System.Security;

namespace BL.CPQ
{
    public class ComponentBL : BL.Common.BaseBL
    {
        /// <summary>
        /// ProductID
        /// </summary>
        public int ProductID
        {
            get
            {
                // Convert.ToInt32 throws if the stored value is DBNull or can't be converted, so
                // ProductID must be set or loaded before it is read.
                return Convert.ToInt32(BaseDL["ProductID"]);
            }
            set
            {
                BaseDL["ProductID"] = value;
            }
        }

        public ComponentBL(CommonShared.FormMode FormMode)
        {
            BaseDL = new ComponentDL(FormMode);
        }

        public override void GetList()
        {
            // Resetting first means only the four fields marked below are selected, whatever an
            // earlier call had marked.
            BaseDL.fields.ResetSelectList();
            BaseDL.fields["ProductID"].UsedInSelection = true;
            BaseDL.fields["Description"].UsedInSelection = true;
            BaseDL.fields["ParentProductID"].UsedInSelection = true;
            BaseDL.fields["MaxQuantity"].UsedInSelection = true;
            BaseDL.WhereClause = "IsUIProduct=1";
            BaseDL.OrderByClause = "ProductLevel ASC,ScrSeq ASC";
            BaseDL.SqlConnectionType = CommonShared.ConnectionType.Configurator;
            // Filter, order and connection type must all be set before GetData, which is the step
            // that runs the query.
            BaseDL.GetData(true);
        }
        public DataTable GetComponentChildrenList(int ComponentParentID, bool AddDefault, string pDataFor)
        {
            DataTable dt = RefDataDL.GetComponentChildrenList(ComponentParentID, pDataFor);
            if (dt != null && dt.Rows.Count > 0)
            {
                // The column comes back read-only, so it is unlocked before the loop rewrites VAL.
                dt.Columns["VAL"].ReadOnly = false;
                foreach (DataRow dr in dt.Rows)
                {
                        // Each VAL is replaced by CommonShared.GetString of the row's ID, so the
                        // label is derived from the ID rather than taken from the query.
                        dr["VAL"] = CommonShared.GetString(Convert.ToInt32(dr["ID"]));
                }
            }

            // A "Select ..." row is added only when asked, when the parent is nonzero and when the
            // lookup returned rows.
            if (AddDefault && ComponentParentID != 0 && dt.Rows.Count > 0)
            {
                DataRow drDefault = dt.NewRow();
                if (pDataFor == "Valve")
                {
                    drDefault["ID"] = 0;
                }
                else if (pDataFor == "Actuator")
                {
                    drDefault["ID"] = 0;
                }
                else if (pDataFor == "Positioner")
                {
                    drDefault["ID"] = 0;
                }
                drDefault["VAL"] = CommonShared.Translate("Select " + pDataFor);
                drDefault["Rank"] = 0;
                drDefault["ParentProductID"] = 0;
                 dt.Rows.Add(drDefault);
                // Any row whose VAL reads exactly "Select Actuator" is deleted. This can include
                // the default row just added, when Translate returns the text unchanged.
                if (pDataFor == "Actuator") {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["VAL"].ToString() == "Select Actuator")
                        {
					        DataRow dr = dt.Rows[i];
                            dr.Delete();
                        }
                    }
		  	    }
            }

            // ValveType gets a "Preliminary Calculations" row with ID 0. ActuatorType also gets
            // "Bare Stem" with ID 1 and Rank 100.
            if (pDataFor == "ValveType")
            {
                DataRow drPrelCalc = dt.NewRow();
                drPrelCalc["ID"] = 0; ;
                drPrelCalc["VAL"] = CommonShared.Translate("Preliminary Calculations");
                drPrelCalc["Rank"] = 0;
                drPrelCalc["ParentProductID"] = ComponentParentID;
                 dt.Rows.Add(drPrelCalc);               
            }
            else if (pDataFor == "ActuatorType")
            {
                DataRow drPrelCalc = dt.NewRow();
                drPrelCalc["ID"] = 0; ;
                drPrelCalc["VAL"] = CommonShared.Translate("Preliminary Calculations");
                drPrelCalc["Rank"] = 0;
                drPrelCalc["ParentProductID"] = ComponentParentID;
                dt.Rows.Add(drPrelCalc);

                DataRow drBStem = dt.NewRow();
                drBStem["ID"] = 1; ;
                drBStem["VAL"] = CommonShared.Translate("Bare Stem");
                drBStem["Rank"] = 100;
                drBStem["ParentProductID"] = ComponentParentID;
                dt.Rows.Add(drBStem);
            }

            // DefaultView hides deleted rows, and ToTable returns them as a new table in sort
            // order. Under Rank, a Rank 0 row sorts before a Rank 100 row.
            DataView dv = dt.DefaultView;
            if (ComponentParentID == 77997)
            {
                dv.Sort = "ScrSeq ASC";
            }
            else
            {
                dv.Sort = "Rank ASC";
            }
            return dv.ToTable();
        }


        }
}
