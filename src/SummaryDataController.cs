/*
 * Forwards summary searches over a date range, a client id and optionally a location and job
 * types, to one SummaryRepository. The static constructor builds that repository once with the
 * "Oblavan" connection name, and every instance shares it.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SummaryDataController
    {
        private static SummaryRepository repository;

        /// <summary>
        /// Static controller constructor.
        /// </summary>
        static SummaryDataController()
        {
            // Create repository for the connection string provided
            repository = new SummaryRepository("Oblavan");
        }




        public List<Summary> Search(DateTime startDate, DateTime endDate, string clientid)
        {
            return repository.Search(startDate, endDate, clientid);
        }
        /// <summary>
        /// When jobTypeIDs is omitted, the repository receives an empty string for it.
        /// </summary>
        public List<Summary> Search(DateTime startDate, DateTime endDate, string clientid, int locationID, string jobTypeIDs = "")
        {
            return repository.Search(startDate, endDate, clientid, locationID, jobTypeIDs);
        }
    }
}
