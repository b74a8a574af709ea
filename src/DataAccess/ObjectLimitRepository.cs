/*
 * Reads ObjectLimit rows through the generic Repository base keyed on ObjectLimitID. It looks one
 * row up by a long key, searches with twelve values and hands XML to ProcessXML.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ObjectLimitRepository : Repository<ObjectLimit>
    {
        public ObjectLimitRepository(string databaseName) : base(databaseName, "ObjectLimitID")
        {
        }

        public List<ObjectLimit> GetAllFromObjectLimit()
        {
            return GetAll();
        }

        public ObjectLimit GetObjectLimitByObjectLimitID(long objectLimitID)
        {
            return GetOne(objectLimitID);
        }

        /// <summary>
        /// objectLimitIDBig, belongsToString, recordIDString, operator1String, operand1String, operator2String, operand2String name no column of ObjectLimit, so they filter nothing.
        /// </summary>
        public List<ObjectLimit> GetObjectLimitSearch(long? objectLimitIDBig, string belongsToString, string recordIDString, int? objectLimitID, string operator1String, string operand1String, string operator2String, string operand2String, int? limitTypeID, int? unitID, int? outcome, string outcomeColour)
        {
            // objectLimitIDBig (long?) and objectLimitID (int?) go into the filter object as two
            // separate properties rather than being merged into one. Every other argument also
            // passes under its own name, nulls included.
            return Search(new { objectLimitIDBig, belongsToString, recordIDString, objectLimitID, operator1String, operand1String, operator2String, operand2String, limitTypeID, unitID, outcome, outcomeColour });
        }

        public List<ObjectLimit> ProcessManyObjectLimitXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
