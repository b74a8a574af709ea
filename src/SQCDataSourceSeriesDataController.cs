/*
 * Passes SQCDataSourceSeries records between callers and one static repository. Reads, inserts,
 * updates and deletes are made singly or looped with one repository call per item. Each series
 * record has an optional SQCDataSourceID, which both the XML batch and the search pass along.
 * ProcessManySQCDataSourceSeriesXML writes a list as one XML document under the root element
 * SQCDataSourceSeriess and lets the repository process it in one call. Search maps fixed positions
 * of a WCFSearchParameter onto the repository's search arguments.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SQCDataSourceSeriesDataController : IDALDataController<SQCDataSourceSeries>
    {
        
        /// <summary>
        /// Shared by all instances, because it is static and assigned once.
        /// </summary>
        private static SQCDataSourceSeriesRepository repository;

        /// <summary>
        /// Runs once, before the class is first used, so repository is set before any instance
        /// method reads it.
        /// </summary>
        static SQCDataSourceSeriesDataController()
        {
            repository = new SQCDataSourceSeriesRepository("Oblavan");
        }

        public SQCDataSourceSeries GetOne(int iD)
        {
            
            return repository.GetSQCDataSourceSeriesBySQCDataSourceSeriesID(iD);
        }

        /// <summary>
        /// A null list throws and an empty list yields an empty result. Each id, duplicates
        /// included, is fetched separately and added in input order, so three ids always give three
        /// entries.
        /// </summary>
        public List<SQCDataSourceSeries> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SQCDataSourceSeries.GetMany.");
            }
            List<SQCDataSourceSeries> results = new List<SQCDataSourceSeries>();

            foreach (var item in iD)
            {
                results.Add(repository.GetSQCDataSourceSeriesBySQCDataSourceSeriesID(item));
            }

            return results;
        }

        public List<SQCDataSourceSeries> GetAll()
        {
            return repository.GetAllFromSQCDataSourceSeries();
        }

        /// <summary>
        /// Hands back the very object passed in, so the caller sees any change the repository made
        /// to it during Add.
        /// </summary>
        public SQCDataSourceSeries InsertOne(SQCDataSourceSeries domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Adds items one at a time with no null check on the list. If an Add throws partway
        /// through, the earlier items have already gone to the repository and the method returns
        /// nothing.
        /// </summary>
        public List<SQCDataSourceSeries> InsertMany(List<SQCDataSourceSeries> domainObject)
        {
            List<SQCDataSourceSeries> results = new List<SQCDataSourceSeries>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                results.Add(item);
            }

            return results;
        }

        public void UpdateOne(SQCDataSourceSeries domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Saves items one by one. If a Save throws midway, the earlier Save calls have already run
        /// and the later ones never run.
        /// </summary>
        public void UpdateMany(List<SQCDataSourceSeries> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(SQCDataSourceSeries domainObject)
        {
            repository.Remove(domainObject.SQCDataSourceSeriesID);
        }

        /// <summary>
        /// Uses only each item's SQCDataSourceSeriesID. A null entry in the list throws when its ID
        /// is read, after the entries before it have been removed.
        /// </summary>
        public void DeleteMany(List<SQCDataSourceSeries> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.SQCDataSourceSeriesID);
            }
        }

        public List<SQCDataSourceSeries> ProcessManySQCDataSourceSeriesXML(List<SQCDataSourceSeries> items)
        {
            // The opening root tag has no trailing line break, and the closing tag written after
            // the loop must use the same name, including its spelling, for the document to be well
            // formed.
            StringBuilder xmlString = new StringBuilder("<SQCDataSourceSeriess>");
            foreach (var item in items)
            {
                xmlString.AppendLine("<SQCDataSourceSeries>");
                xmlString.AppendLine("<SQCDataSourceSeriesID>" + item.SQCDataSourceSeriesID.ToString() + "</SQCDataSourceSeriesID>");
                // SQCDataSourceID is nullable here, unlike the record's own ID, and a missing
                // value becomes an empty element.
                if (item.SQCDataSourceID == null)
                    xmlString.AppendLine("<SQCDataSourceID></SQCDataSourceID>");
                else
                    xmlString.AppendLine("<SQCDataSourceID>" + item.SQCDataSourceID.Value.ToString() + "</SQCDataSourceID>");
                xmlString.AppendLine("<Name>" + Global.ReplaceSepciaCharacterXML(item.Name) + "</Name>");
                if (item.DataPointTypeID == null)
                    xmlString.AppendLine("<DataPointTypeID></DataPointTypeID>");
                else
                    xmlString.AppendLine("<DataPointTypeID>" + item.DataPointTypeID.Value.ToString() + "</DataPointTypeID>");
                // ColumnName is text and so goes through the same special-character replacement as
                // Name.
                xmlString.AppendLine("<ColumnName>" + Global.ReplaceSepciaCharacterXML(item.ColumnName) + "</ColumnName>");
                if (item.Flags == null)
                    xmlString.AppendLine("<Flags></Flags>");
                else
                    xmlString.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                // Invariant culture with hh and tt gives a 12-hour time plus AM or PM, for example
                // 02:05:09 PM for 14:05:09, whatever the current culture is.
                if (item.CreatedOn == null)
                    xmlString.AppendLine("<CreatedOn></CreatedOn>");
                else
                    xmlString.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                xmlString.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null)
                    xmlString.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    xmlString.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                xmlString.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // ActionRequired goes through the special-character replacement applied to Name
                // and ColumnName.
                if (String.IsNullOrEmpty(item.ActionRequired))
                    xmlString.AppendLine("<ActionRequired></ActionRequired>");
                else
                    xmlString.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                xmlString.AppendLine("</SQCDataSourceSeries>");
            }
            xmlString.AppendLine("</SQCDataSourceSeriess>");


            

            // The repository processes the batch in one call, and its returned list is what the
            // caller receives.
            return repository.ProcessManySQCDataSourceSeriesXML(xmlString.ToString());
        }

        public List<SQCDataSourceSeries> Search(WCFSearchParameter domainObject)
        {
			// SearchInts must have at least 8 entries and SearchStrings at least 3, or the
			// indexing throws before any query runs.
			int? iD       = domainObject.SearchInts[0];
			int? sQCDataSourceID   = domainObject.SearchInts[1];
			int? dataPointTypeID   = domainObject.SearchInts[2];
			int? flags = domainObject.SearchInts[3];
			int? createdOnPredicate   = domainObject.SearchInts[4];
			int? lastUpdatedOnPredicate = domainObject.SearchInts[5];
			int? lastOperation   = domainObject.SearchInts[6];
			int? actionFlag     = domainObject.SearchInts[7];
      
			string name   = domainObject.SearchStrings[0];
			string columnName = domainObject.SearchStrings[1];
			string actionRequired = domainObject.SearchStrings[2];



            // sQCDataSourceID and dataPointTypeID are passed as plain ints, while SearchInts[4]
            // and [5] act as the operators that SearchHelper.StringOp pairs with name and column
            // name. lastOperation, actionFlag and actionRequired go through unchanged. The
            // argument order must match the repository method's parameters.
            return repository.GetSQCDataSourceSeriesSearch(iD, sQCDataSourceID,SearchHelper.StringOp(createdOnPredicate,name), dataPointTypeID,SearchHelper.StringOp(lastUpdatedOnPredicate, columnName), flags,lastOperation,actionFlag,actionRequired);
        }



	}
}
