/*
 * Gives typed access to InspectionLocation records through the generic Repository base, keyed on
 * "InspectionLocationID". Every public method forwards its arguments unchanged to one inherited
 * call, and the class keeps no state of its own.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InspectionLocationRepository : Repository<InspectionLocation>
    {
        /// <summary>
        /// The key name passed here is a literal string that must match the entity's key column.
        /// </summary>
        public InspectionLocationRepository(string databaseName) : base(databaseName, "InspectionLocationID")
        {
        }

        public List<InspectionLocation> GetAllFromInspectionLocation()
        {
            return GetAll();
        }

        public InspectionLocation GetInspectionLocationByInspectionLocationID(int inspectionLocationID)
        {
            // This lookup takes an int id, not the long used by some sibling repositories, and
            // passes it straight to GetOne.
            return GetOne(inspectionLocationID);
        }

        /// <summary>
        /// inspectionLocationTypeID name no column of InspectionLocation, so they filter nothing.
        /// </summary>
        public List<InspectionLocation> GetInspectionLocationSearch(int? inspectionLocationID, string inspectionLocationName, string description, bool? active, int? inspectionLocationTypeID, string lastUpdatedBy, short? divisionID, int? createdOnOp, int? lastUpdatedOnOp, string actionRequired, string country, string city)
        {
            // Member names follow the parameter names, so createdOnOp, lastUpdatedOnOp, country
            // and city reach Search spelled exactly as here. Unset arguments arrive as null
            // members.
            return Search(new { inspectionLocationID, inspectionLocationName, description, active, inspectionLocationTypeID, lastUpdatedBy, divisionID, createdOnOp, lastUpdatedOnOp, actionRequired, country, city });
        }

        public List<InspectionLocation> ProcessManyInspectionLocationXML(string xml)
        {
            // The XML text reaches ProcessXML exactly as given.
            return ProcessXML(xml);
        }
    }
}
