/*
 * Lists, looks up and searches WorkType rows through the Repository base, which is keyed on
 * WorkTypeID. Unlike its sibling repositories, this class offers no XML batch method.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WorkTypeRepository : Repository<WorkType>
    {
        public WorkTypeRepository(string databaseName) : base(databaseName, "WorkTypeID")
        {
        }

        public List<WorkType> GetAllFromWorkType()
        {
            return GetAll();
        }

        public WorkType GetWorkTypeByWorkTypeID(int workTypeID)
        {
            return GetOne(workTypeID);
        }

        /// <summary>
        /// baseOfDateStamp, baseOfDateStampOp, seriesAllocatedAmount, subSeriesAllocatedAmountVar, subSeriesAllocatedAmountVarOp, type name no column of WorkType, so they filter nothing.
        /// </summary>
        public List<WorkType> GetWorkTypeSearch(int? workTypeId, string baseOfDateStamp, string baseOfDateStampOp, int? workTypeIdOp, short? seriesAllocatedAmount, int? subSeriesAllocatedAmountVar, int? subSeriesAllocatedAmountVarOp, string type)
        {
            // The anonymous object keeps each parameter's spelling as its property name, including
            // the lowercase "Id" in workTypeId and workTypeIdOp. The short? value is passed as a
            // short.
            return Search(new { workTypeId, baseOfDateStamp, baseOfDateStampOp, workTypeIdOp, seriesAllocatedAmount, subSeriesAllocatedAmountVar, subSeriesAllocatedAmountVarOp, type });
        }
    }
}
