/*
 * Passes SQCDataSource records between callers and a single static repository. Single and batch
 * reads, inserts, updates and deletes go straight to the repository, and the batch forms make one
 * repository call per item. ProcessManySQCDataSourceXML instead writes a whole list into one XML
 * string and hands it to the repository in a single call, returning the list the repository gives
 * back. Search unpacks a WCFSearchParameter by fixed array positions into the repository's search
 * arguments. The runtime runs the static constructor before the class is first used, so the
 * repository is set before any method reads it.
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
    public class SQCDataSourceDataController : IDALDataController<SQCDataSource>
    {
        
        /// <summary>
        /// Static, so every instance of this controller shares the one repository object created by
        /// the static constructor.
        /// </summary>
        private static SQCDataSourceRepository repository;

        static SQCDataSourceDataController()
        {
            repository = new SQCDataSourceRepository("Oblavan");
        }

        public SQCDataSource GetOne(int iD)
        {
            
            return repository.GetSQCDataSourceBySQCDataSourceID(iD);
        }

        /// <summary>
        /// A null list throws before any lookup, and an empty list returns an empty list. Each id
        /// costs one repository call and results keep input order. A repeated id is fetched and
        /// added again, so ids [5, 5] yield two entries, each being whatever the repository
        /// returned for 5.
        /// </summary>
        public List<SQCDataSource> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SQCDataSource.GetMany.");
            }
            List<SQCDataSource> results = new List<SQCDataSource>();

            foreach (var item in iD)
            {
                results.Add(repository.GetSQCDataSourceBySQCDataSourceID(item));
            }

            return results;
        }

        public List<SQCDataSource> GetAll()
        {
            return repository.GetAllFromSQCDataSource();
        }

        /// <summary>
        /// Returns the same reference it was given. Any change the repository's Add makes to the
        /// object is therefore visible to the caller through the returned value.
        /// </summary>
        public SQCDataSource InsertOne(SQCDataSource domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// There is no null check here, so a null list fails in the foreach. Nothing undoes earlier
        /// calls: if the third Add throws, the first two items have already been passed to the
        /// repository and no list is returned.
        /// </summary>
        public List<SQCDataSource> InsertMany(List<SQCDataSource> domainObject)
        {
            List<SQCDataSource> results = new List<SQCDataSource>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                results.Add(item);
            }

            return results;
        }

        public void UpdateOne(SQCDataSource domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<SQCDataSource> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Only SQCDataSourceID is passed on, so no other property of the object affects the
        /// delete.
        /// </summary>
        public void DeleteOne(SQCDataSource domainObject)
        {
            repository.Remove(domainObject.SQCDataSourceID);
        }

        public void DeleteMany(List<SQCDataSource> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.SQCDataSourceID);
            }
        }

        public List<SQCDataSource> ProcessManySQCDataSourceXML(List<SQCDataSource> items)
        {
            // The builder starts with the root tag and no line break, so the first <SQCDataSource>
            // lands on the same line. With an empty list the result is just
            // <SQCDataSources></SQCDataSources> followed by a newline.
            StringBuilder xmlString = new StringBuilder("<SQCDataSources>");
            foreach (var item in items)
            {
                xmlString.AppendLine("<SQCDataSource>");
                xmlString.AppendLine("<SQCDataSourceID>" + item.SQCDataSourceID.ToString() + "</SQCDataSourceID>");
                // Text fields go through Global.ReplaceSepciaCharacterXML before being placed
                // between tags, while numeric fields are written with plain ToString.
                xmlString.AppendLine("<Name>" + Global.ReplaceSepciaCharacterXML(item.Name) + "</Name>");
                xmlString.AppendLine("<WhereClause>" + Global.ReplaceSepciaCharacterXML(item.WhereClause) + "</WhereClause>");
                // A null value is written as an empty element rather than left out, so every
                // record carries the same set of child elements.
                if (item.DivisionID == null)
                    xmlString.AppendLine("<DivisionID></DivisionID>");
                else
                    xmlString.AppendLine("<DivisionID>" + item.DivisionID.Value.ToString() + "</DivisionID>");
                if (item.LocationID == null)
                    xmlString.AppendLine("<LocationID></LocationID>");
                else
                    xmlString.AppendLine("<LocationID>" + item.LocationID.Value.ToString() + "</LocationID>");
                if (item.Flags == null)
                    xmlString.AppendLine("<Flags></Flags>");
                else
                    xmlString.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                // Dates use the invariant culture and a 12-hour clock with an AM/PM designator, so
                // a time of 14:05:09 is written as 02:05:09 PM after the date part.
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
                // ActionRequired goes through Global.ReplaceSepciaCharacterXML, and a null or empty value becomes an
                // empty element.
                if (String.IsNullOrEmpty(item.ActionRequired))
                    xmlString.AppendLine("<ActionRequired></ActionRequired>");
                else
                    xmlString.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                xmlString.AppendLine("</SQCDataSource>");
            }
            xmlString.AppendLine("</SQCDataSources>");


            

            // The whole batch goes to the repository as one string. The caller gets the list the
            // repository returns, not the input list.
            return repository.ProcessManySQCDataSourceXML(xmlString.ToString());
        }

        /// <summary>
        /// Reads SearchInts positions 0 to 7 and SearchStrings positions 0 to 2. Shorter
        /// collections throw an index error before the repository is called.
        /// </summary>
        public List<SQCDataSource> Search(WCFSearchParameter domainObject)
        {
			int? iD       = domainObject.SearchInts[0];
			int? divisionID   = domainObject.SearchInts[1];
			int? locationID = domainObject.SearchInts[2];
			int? flags = domainObject.SearchInts[3];
			int? createdOnPredicate   = domainObject.SearchInts[4];
			int? lastUpdatedOnPredicate = domainObject.SearchInts[5];
			int? lastOperation   = domainObject.SearchInts[6];
			int? actionFlag     = domainObject.SearchInts[7];
      
			string name   = domainObject.SearchStrings[0];
			string whereClause = domainObject.SearchStrings[1];
			string actionRequired = domainObject.SearchStrings[2];



            // Positions decide meaning. SearchInts[4] is paired with the name text and
            // SearchInts[5] with the where-clause text through SearchHelper.StringOp, while
            // SearchInts[6] and [7] and the actionRequired text go straight through. The explicit
            // (short?) cast keeps null as null and, in the default unchecked context, wraps values
            // outside the short range, so 70000 becomes 4464.
            return repository.GetSQCDataSourceSearch(iD, SearchHelper.StringOp(createdOnPredicate,name), SearchHelper.StringOp(lastUpdatedOnPredicate, whereClause), (short?)divisionID, locationID, flags, lastOperation, actionFlag, actionRequired);
        }



	}
}
