/*
 * Forwards each SQCControlLimitType call to an inherited Repository<SQCControlLimitType> member,
 * with SQCControlLimitTypeID as the ID column name.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SQCControlLimitTypeRepository : Repository<SQCControlLimitType>
    {
        public SQCControlLimitTypeRepository(string databaseName) : base(databaseName, "SQCControlLimitTypeID")
        {
        }

        public List<SQCControlLimitType> GetAllFromSQCControlLimitType()
        {
            return GetAll();
        }

        public SQCControlLimitType GetSQCControlLimitTypeBySQCControlLimitTypeID(int sQCControlLimitTypeID)
        {
            return GetOne(sQCControlLimitTypeID);
        }

        /// <summary>
        /// searchOp, sortBy, direction, userName name no column of SQCControlLimitType, so they filter nothing.
        /// </summary>
        public List<SQCControlLimitType> GetSQCControlLimitTypeSearch(int? sQCControlLimitTypeID, string name, int? searchOp, int? sortBy, int? direction, string userName)
        {
            // The ID and name arguments share one anonymous object with searchOp, sortBy,
            // direction and userName. Null arguments become null properties rather than being
            // dropped.
            return Search(new { sQCControlLimitTypeID, name, searchOp, sortBy, direction, userName });
        }

        public List<SQCControlLimitType> ProcessManySQCControlLimitTypeXML(string xml)
        {
            // The XML string is passed through untouched, and the returned list comes from the
            // base class.
            return ProcessXML(xml);
        }
    }
}
