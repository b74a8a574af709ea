/*
 * Reads WorkCenterDetail records through the Repository base, keyed on WorkCenterDetailID, and
 * passes XML strings to the base's ProcessXML.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WorkCenterDetailRepository : Repository<WorkCenterDetail>
    {
        public WorkCenterDetailRepository(string databaseName) : base(databaseName, "WorkCenterDetailID")
        {
        }

        public List<WorkCenterDetail> GetAllFromWorkCenterDetail()
        {
            return GetAll();
        }

        public WorkCenterDetail GetWorkCenterDetailByWorkCenterDetailID(long workCenterDetailID)
        {
            return GetOne(workCenterDetailID);
        }

        public List<WorkCenterDetail> GetWorkCenterDetailSearch(long? workCenterDetailID, string workCenterDetailName, int? intFlags, string digestCode, string analysisCode, int? workCenterDetailIDOp, int? analysisCodeOp, int? capacityOp, string actionRequired)
        {
            // intFlags is renamed to Flags so its key drops the int prefix. The other arguments
            // keep their parameter names as keys, including the Op-suffixed ones and
            // actionRequired.
            return Search(new { workCenterDetailID, workCenterDetailName, Flags = intFlags, digestCode, analysisCode, workCenterDetailIDOp, analysisCodeOp, capacityOp, actionRequired });
        }

        public List<WorkCenterDetail> ProcessManyWorkCenterDetailXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
