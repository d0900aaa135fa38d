/*
 * Offers a static loader that creates a new data-layer CopyData on each call and returns its
 * LoadAllProjects(0) table.
 */
using System.Data;
using DL.CPQ;
using ISAValveSizing_v01;
using Shared;

namespace BL.CPQ
{
    class CopyData
    {
        private DL.CPQ.CopyData copyData = new DL.CPQ.CopyData();

        public static System.Data.DataTable LoadAllProjects()
        {
            DataTable dtReturn = new DL.CPQ.CopyData().LoadAllProjects(0);
            return dtReturn;
        }

    }
}
