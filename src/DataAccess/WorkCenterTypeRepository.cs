/*
 * Reads and searches WorkCenterType rows by handing every call to the shared Repository base. Each
 * public method is a one-line pass-through to that base, which is built with the key column name.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WorkCenterTypeRepository : Repository<WorkCenterType>
    {
        /// <summary>
        /// The second argument names WorkCenterTypeID as the key column for the base. The id given
        /// to GetOne is matched against that column.
        /// </summary>
        public WorkCenterTypeRepository(string databaseName) : base(databaseName, "WorkCenterTypeID")
        {
        }

        public List<WorkCenterType> GetAllFromWorkCenterType()
        {
            return GetAll();
        }

        public WorkCenterType GetWorkCenterTypeByWorkCenterTypeID(int workCenterTypeID)
        {
            return GetOne(workCenterTypeID);
        }

        /// <summary>
        /// iD_multi names no column of WorkCenterType, so it filters nothing.
        /// </summary>
        public List<WorkCenterType> GetWorkCenterTypeSearch(int? workCenterTypeID, string workCenterTypeName, int? locationID, int? iD_multi, int? locationID_multi, string actionRequired)
        {
            // The filters travel as one anonymous object, so Search knows each one only by its
            // property name. Renaming a parameter changes the name Search receives.
            return Search(new { workCenterTypeID, workCenterTypeName, locationID, iD_multi, locationID_multi, actionRequired });
        }

        public List<WorkCenterType> ProcessManyWorkCenterTypeXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
