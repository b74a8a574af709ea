/*
 * Reads ManufacturerModel records through the Repository base, keyed on ManufacturerModelID, as
 * the full list, by key or by search. It also passes an XML batch to the base ProcessXML and
 * returns the models that call yields.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ManufacturerModelRepository : Repository<ManufacturerModel>
    {
        public ManufacturerModelRepository(string databaseName) : base(databaseName, "ManufacturerModelID")
        {
        }

        public List<ManufacturerModel> GetAllFromManufacturerModel()
        {
            return GetAll();
        }

        public ManufacturerModel GetManufacturerModelByManufacturerModelID(int manufacturerModelID)
        {
            return GetOne(manufacturerModelID);
        }

        /// <summary>
        /// arg5, arg10, searchStringOp5, searchStringOp6, sortParameter name no column of ManufacturerModel, so they filter nothing.
        /// </summary>
        public List<ManufacturerModel> GetManufacturerModelSearch(int? manufacturerModelID, int? manufacturerID, string modelName, string modelDescription, string serialNo, short? arg5, int? isComponent, string unit, bool? active, int? flags, short? arg10, int? searchStringOp5, int? searchStringOp6, string sortParameter)
        {
            // Nine of the fourteen values name a column and can narrow the result; sortParameter
            // is among those that name none, so it does not set the order of the rows.
            return Search(new { manufacturerModelID, manufacturerID, modelName, modelDescription, serialNo, arg5, isComponent, unit, active, flags, arg10, searchStringOp5, searchStringOp6, sortParameter });
        }

        public List<ManufacturerModel> ProcessManyManufacturerModelXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
