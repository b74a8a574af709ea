using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ManufacturerRepository : Repository<Manufacturer>
    {
        public ManufacturerRepository(string databaseName) : base(databaseName, "ManufacturerID")
        {
        }

        public List<Manufacturer> GetAllFromManufacturer()
        {
            return GetAll();
        }

        public Manufacturer GetManufacturerByManufacturerID(int manufacturerID)
        {
            return GetOne(manufacturerID);
        }

        /// <summary>
        /// manufacturerIDSearch, manufacturerNameSearch, manufacturerDescriptionSearch, manufacturerCodeSearch, manufacturerTypeSearch, activeSearch, locationIDSearch, divisionIDSearch, flagsSearch, createdOnSearchOperator, createdBySearch name no column of Manufacturer, so they filter nothing.
        /// </summary>
        public List<Manufacturer> GetManufacturerSearch(int? manufacturerIDSearch, string manufacturerNameSearch, string manufacturerDescriptionSearch, string manufacturerCodeSearch, string manufacturerTypeSearch, bool? activeSearch, int? locationIDSearch, short? divisionIDSearch, int? flagsSearch, int? createdOnSearchOperator, string createdBySearch)
        {
            return Search(new { manufacturerIDSearch, manufacturerNameSearch, manufacturerDescriptionSearch, manufacturerCodeSearch, manufacturerTypeSearch, activeSearch, locationIDSearch, divisionIDSearch, flagsSearch, createdOnSearchOperator, createdBySearch });
        }

        public List<Manufacturer> ProcessManyManufacturerXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
