/*
 * Passes SQCActivity requests through to inherited Repository<SQCActivity> members, with
 * SQCActivityID as the ID column name given to the base. IDs here are long.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SQCActivityRepository : Repository<SQCActivity>
    {
        public SQCActivityRepository(string databaseName) : base(databaseName, "SQCActivityID")
        {
        }

        public List<SQCActivity> GetAllFromSQCActivity()
        {
            return GetAll();
        }

        public SQCActivity GetSQCActivityBySQCActivityID(long sQCActivityID)
        {
            // The long key goes to GetOne as given, and no range check happens here.
            return GetOne(sQCActivityID);
        }

        /// <summary>
        /// searchFor1, searchDate1, searchOp, sortBy, direction, userName name no column of SQCActivity, so they filter nothing.
        /// </summary>
        public List<SQCActivity> GetSQCActivitySearch(long? sQCActivityID, long? chartSetID, long? sampleID, string searchFor1, DateTime? searchDate1, int? searchOp, int? sortBy, int? direction, string userName)
        {
            // sQCActivityID, chartSetID and sampleID travel in the same anonymous object as the
            // six arguments listed above, each under its own parameter name.
            return Search(new { sQCActivityID, chartSetID, sampleID, searchFor1, searchDate1, searchOp, sortBy, direction, userName });
        }

        public List<SQCActivity> ProcessManySQCActivityXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
