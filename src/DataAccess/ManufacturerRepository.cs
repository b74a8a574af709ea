/*
 * Reads Manufacturer records through the Repository base, keyed on ManufacturerID, as the full
 * list, by key or by search. It also passes an XML batch to the base ProcessXML and returns the
 * manufacturers that call yields.
 */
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

        public List<Manufacturer> GetManufacturerSearch(int? manufacturerID, string manufacturerName, string manufacturerDescription, string manufacturerCode, string manufacturerType, bool? active, int? locationID, short? divisionID, int? flags, int? createdOnOp, string createdBy)
        {
            // Each of the eleven values reaches Search under its parameter's name, createdOnOp and
            // createdBy among them, so renaming a parameter changes which column it is matched
            // against.
            return Search(new { manufacturerID, manufacturerName, manufacturerDescription, manufacturerCode, manufacturerType, active, locationID, divisionID, flags, createdOnOp, createdBy });
        }

        public List<Manufacturer> ProcessManyManufacturerXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
