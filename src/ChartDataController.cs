/*
 * Acts as the data controller for Chart records, sending reads, inserts, updates and deletes to a
 * ChartRepository that a static constructor builds once and all instances share. The list
 * operations loop over their input in order, with one repository call per item.
 * ProcessManyChartXML builds one XML document from a list of charts and sends it to the repository
 * in a single call. Search and SearchByChartSetID both call GetChartSearch and fill its fourteen
 * arguments by position.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text;

using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// This class handles all Chart objects.
    /// </summary>	
    public class ChartDataController : IDALDataBigIntController<Chart>
    {
        #region Members

        /// <summary>
        /// Shared by every instance and assigned only in the static constructor.
        /// </summary>
        private static ChartRepository repository;

        #endregion


        /// <summary>
        /// Fills only the third argument, the slot Search takes from SearchBigInts[2], and the
        /// ninth, the Active slot; the other twelve arguments are null.
        /// </summary>
        public List<Chart> SearchByChartSetID(Int64 ChartSetID, Boolean? active)
        {

            return repository.GetChartSearch(
                        null,
                        null,
                        ChartSetID,
                        null,
                        null,
                        null,
                        null,
                        null,
                        active,
                        null,
                        null,
                        null,
                        null,
                        null);
        }

        /// <summary>
        /// Static constructor that creates the shared repository.
        /// </summary>
        static ChartDataController()
        {
            // Although it is declared after SearchByChartSetID, it runs before the first instance
            // is created, so repository is set before any instance method.
            repository = new ChartRepository("Oblavan");
        }

        #region IDataController<Chart> Members

        public Chart GetOne(Int64 iD)
        {
            return repository.GetChartByChartID(iD);
        }

        public List<Chart> GetMany(List<Int64> iD)
        {

            // Only a null list is rejected; an empty list returns an empty result.
            if (iD == null)
            {
                throw new Exception("You must supply an id for Chart.GetMany.");
            }

            List<Chart> l = new List<Chart>();

            // One lookup per ID in input order, so the results line up with the input and a
            // repeated ID appears twice.
            foreach (Int64 id in iD)
            {
                l.Add(repository.GetChartByChartID(id));
            }

            return l;
        }

        public List<Chart> GetAll()
        {
            return repository.GetAllFromChart();
        }

        public Chart InsertOne(Chart domainObject)
        {
            // The caller gets back the same object it passed in, including any values the
            // repository writes to it during Add.
            repository.Add(domainObject);

            return domainObject;
        }

        public List<Chart> InsertMany(List<Chart> domainObject)
        {
            List<Chart> l = new List<Chart>();
            // The returned list holds the same references in input order. A failure partway leaves
            // the earlier charts already added.
            foreach (Chart chart in domainObject)
            {
                repository.Add(chart);

                l.Add(chart);
            }

            return l;
        }


        public void UpdateOne(Chart domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Chart> domainObject)
        {
            // Each chart is saved separately in list order; nothing groups the calls.
            foreach (Chart chart in domainObject)
            {
                repository.Save(chart);
            }
        }

        public void DeleteOne(Chart domainObject)
        {
            // Only ChartID decides which record is removed.
            repository.Remove(domainObject.ChartID);
        }

        public void DeleteMany(List<Chart> domainObject)
        {
            foreach (Chart chart in domainObject)
            {
                repository.Remove(chart.ChartID);
            }
        }

        public List<Chart> ProcessManyChartXML(List<Chart> items)
        {
            // As in the other controllers, the root tag comes from the constructor, so an empty
            // list gives just <Charts> followed by </Charts>.
            StringBuilder sb = new StringBuilder("<Charts>");
            foreach (Chart chart in items)
            {
                sb.AppendLine("<Chart>");
                sb.AppendLine("<ChartID>" + chart.ChartID.ToString() + "</ChartID>");

                // A nullable field with no value is written as an empty element; otherwise the
                // text of its Value goes between the tags.
                if (!chart.ChartDataID.HasValue)
                {
                    sb.AppendLine("<ChartDataID></ChartDataID>");
                }
                else
                {
                    sb.AppendLine("<ChartDataID>" + chart.ChartDataID.Value.ToString() + "</ChartDataID>");
                }

                if (!chart.ChartSetID.HasValue)
                {
                    sb.AppendLine("<ChartSetID></ChartSetID>");
                }
                else
                {
                    sb.AppendLine("<ChartSetID>" + chart.ChartSetID.Value.ToString() + "</ChartSetID>");
                }
                sb.AppendLine("<Name>" + Global.ReplaceSepciaCharacterXML(chart.Name) + "</Name>");

                if (!chart.ChartTypeID.HasValue)
                {
                    sb.AppendLine("<ChartTypeID></ChartTypeID>");
                }
                else
                {
                    sb.AppendLine("<ChartTypeID>" + chart.ChartTypeID.Value.ToString() + "</ChartTypeID>");
                }

                if (!chart.Sequence.HasValue)
                {
                    sb.AppendLine("<Sequence></Sequence>");
                }
                else
                {
                    sb.AppendLine("<Sequence>" + chart.Sequence.Value.ToString() + "</Sequence>");
                }

                if (!chart.DivisionID.HasValue)
                {
                    sb.AppendLine("<DivisionID></DivisionID>");
                }
                else
                {
                    sb.AppendLine("<DivisionID>" + chart.DivisionID.Value.ToString() + "</DivisionID>");
                }

                if (!chart.LocationID.HasValue)
                {
                    sb.AppendLine("<LocationID></LocationID>");
                }
                else
                {
                    sb.AppendLine("<LocationID>" + chart.LocationID.Value.ToString() + "</LocationID>");
                }

                if (!chart.Active.HasValue)
                {
                    sb.AppendLine("<Active></Active>");
                }
                else
                {
                    sb.AppendLine("<Active>" + chart.Active.Value.ToString() + "</Active>");
                }

                if (!chart.Flags.HasValue)
                {
                    sb.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sb.AppendLine("<Flags>" + chart.Flags.Value.ToString() + "</Flags>");
                }

                if (!chart.CreatedOn.HasValue)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // The 12-hour "hh" plus invariant-culture "tt" means 14:05:09 on 3 March 2021
                    // becomes "2021-03-03 02:05:09 PM".
                    sb.AppendLine("<CreatedOn>" + chart.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(chart.CreatedBy) + "</CreatedBy>");

                if (!chart.LastUpdatedOn.HasValue)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedOn>" + chart.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(chart.LastUpdatedBy) + "</LastUpdatedBy>");

                if (!chart.DataSourceID.HasValue)
                {
                    sb.AppendLine("<DataSourceID></DataSourceID>");
                }
                else
                {
                    sb.AppendLine("<DataSourceID>" + chart.DataSourceID.Value.ToString() + "</DataSourceID>");
                }

                // A null or empty ActionRequired both give an empty element.
                if (String.IsNullOrEmpty(chart.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    // ActionRequired is appended through Global.ReplaceSepciaCharacterXML, like
                    // Name, CreatedBy and LastUpdatedBy.
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(chart.ActionRequired) + "</ActionRequired>");
                }
                sb.AppendLine("</Chart>");

            }
            sb.AppendLine("</Charts>");
            // The returned list comes from the repository, not from the charts passed in.
            return repository.ProcessManyChartXML(sb.ToString());
        }

        public List<Chart> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
        {
            // A null slot gives null; a boxed non-Boolean value throws InvalidCastException.
            Boolean? Active = (Boolean?)domainObject.SearchObjects[0];

            // SearchInts needs at least 9 entries, SearchStrings 2 and SearchBigInts 3. Only
            // strOptional1 is paired with a match code, s11searchmehod from int slot 6;
            // strOptional2 is passed on unchanged as the last argument.
            int? idsearchmethod = domainObject.SearchInts[0];
            int? intOptional1searchmethod = domainObject.SearchInts[1];
            int? intOptional2searchmethod = domainObject.SearchInts[2];
            int? s8searchmehod = domainObject.SearchInts[3];
            int? s9searchmehod = domainObject.SearchInts[4];
            int? s10searchmehod = domainObject.SearchInts[5];
            int? s11searchmehod = domainObject.SearchInts[6];
            int? s13searchmehod = domainObject.SearchInts[7];
            int? s14searchmehod = domainObject.SearchInts[8];
            String strOptional1 = domainObject.SearchStrings[0];
            String strOptional2 = domainObject.SearchStrings[1];


            Int64? idfrom = domainObject.SearchBigInts[0];
            Int64? idto = domainObject.SearchBigInts[1];
            Int64? lngOptional1 = domainObject.SearchBigInts[2];

            // The argument order follows GetChartSearch, not slot order. intOptional2searchmethod
            // is narrowed to Int16?: null stays null, and in an unchecked context a value outside
            // the Int16 range wraps, so 70000 becomes 4464.
            return repository.GetChartSearch(
                        idfrom,
                        idto,
                        lngOptional1,
                        SearchHelper.StringOp(s11searchmehod, strOptional1),
                        idsearchmethod,
                        intOptional1searchmethod,
                        (Int16?)intOptional2searchmethod,
                        s8searchmehod,
                        Active,
                        s9searchmehod,
                        s10searchmehod,
                        s13searchmehod,
                        s14searchmehod,
                        strOptional2
                        );
        }

        #endregion
    }
}
