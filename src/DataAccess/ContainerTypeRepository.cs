/*
 * Exposes ContainerType records through thin wrappers over the generic Repository base,
 * constructed with a database name and keyed on the ContainerTypeID column. Every public method
 * forwards straight to one base member, so what happens on a missing key, an empty result or bad
 * XML is decided by the base.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ContainerTypeRepository : Repository<ContainerType>
    {
        /// <summary>
        /// The key column is named by this literal string rather than derived from the entity type.
        /// </summary>
        public ContainerTypeRepository(string databaseName) : base(databaseName, "ContainerTypeID")
        {
        }

        public List<ContainerType> GetAllFromContainerType()
        {
            return GetAll();
        }

        public ContainerType GetContainerTypeByContainerTypeID(int containerTypeID)
        {
            return GetOne(containerTypeID);
        }

        /// <summary>
        /// minContainers, maxContainers name no column of ContainerType, so they filter nothing.
        /// </summary>
        public List<ContainerType> GetContainerTypeSearch(int? containerTypeID, string containerTypeDescription, decimal? containerSize, int? containerUnitID, bool? active, int? divisionID, short? flags, int? locationID, int? minContainers, int? maxContainers, string createdBy)
        {
            // The anonymous object's property names are taken from the parameter names, so
            // renaming a parameter changes the name that Search receives.
            return Search(new { containerTypeID, containerTypeDescription, containerSize, containerUnitID, active, divisionID, flags, locationID, minContainers, maxContainers, createdBy });
        }

        public List<ContainerType> ProcessManyContainerTypeXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
