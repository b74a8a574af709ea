using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Serves one SchemeToStandardRevision type through a single shared repository, so every
    /// instance and every thread works through the same repository object.
    /// </summary>
    public class SchemeToStandardRevisionDataController : IDALDataController<SchemeToStandardRevision>
    {
        static SchemeToStandardRevisionRepository repository;

        /// <summary>
        /// The static constructor runs once per process, before the first use of the class, so the
        /// repository and its "Oblavan" argument are fixed for the life of the process.
        /// </summary>
        static SchemeToStandardRevisionDataController()
        {
            repository = new SchemeToStandardRevisionRepository("Oblavan");
        }

        /// <summary>
        /// Get the SchemeToStandardRevision with the id passed in.
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public SchemeToStandardRevision GetOne(int iD)
        {
            return repository.GetSchemeToStandardRevisionBySchemeToStandardRevisionID(iD);
        }

        /// <summary>
        /// Get many SchemeToStandardRevisions with the id list passed in.
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public List<SchemeToStandardRevision> GetMany(List<int> iD)
        {
            // A null list is rejected here, while an empty list is accepted and gives an empty
            // result.
            if (iD == null)
            {
                throw new Exception("You must supply an id for SchemeToStandardRevision.GetMany.");
            }

            List<SchemeToStandardRevision> rv = new List<SchemeToStandardRevision>();

            // Each id costs one repository call, and results keep the order of the ids, duplicates
            // included, so the output can be matched back to the input by position.
            foreach (int id in iD)
            {
                rv.Add(repository.GetSchemeToStandardRevisionBySchemeToStandardRevisionID(id));
            }

            return rv;
        }

        /// <summary>
        /// Get all SchemeToStandardRevisions.
        /// </summary>
        /// <returns></returns>
        public List<SchemeToStandardRevision> GetAll()
        {
            return repository.GetAllFromSchemeToStandardRevision();
        }

        /// <summary>
        /// Insert a single SchemeToStandardRevision and return the inserted SchemeToStandardRevision
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public SchemeToStandardRevision InsertOne(SchemeToStandardRevision domainObject)
        {

            // The same object passed in is returned, so any values the repository sets on it
            // during Add are what the caller gets back.
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Insert many SchemeToStandardRevisions and return the inserted SchemeToStandardRevisions.
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<SchemeToStandardRevision> InsertMany(List<SchemeToStandardRevision> domainObject)
        {
            List<SchemeToStandardRevision> inserted = new List<SchemeToStandardRevision>();

            // Items are added one at a time with no shared transaction at this level; if one Add
            // throws, the earlier items stay added and the exception stops the loop.
            foreach (var item in domainObject)
            {
                repository.Add(item);
                inserted.Add(item);
            }

            return inserted;
        }

        /// <summary>
        /// Update the given SchemeToStandardRevision.
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateOne(SchemeToStandardRevision domainObject)
        {

            repository.Save(domainObject);
        }

        /// <summary>
        /// Update many SchemeToStandardRevisions.
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateMany(List<SchemeToStandardRevision> domainObject)
        {
            // Each Save is a separate call, so a failure partway through leaves the earlier items
            // saved.
            foreach (var item in domainObject)
            {

                repository.Save(item);
            }
        }

        /// <summary>
        /// Delete the given SchemeToStandardRevision.
        /// </summary>
        /// <param name="domainObject"></param>
        public void DeleteOne(SchemeToStandardRevision domainObject)
        {

            // Only the id is passed on, so the object needs nothing but a correct
            // SchemeToStandardRevisionID to be deleted.
            repository.Remove(domainObject.SchemeToStandardRevisionID);
        }

        /// <summary>
        /// Delete many SchemeToStandardRevisions.
        /// </summary>
        /// <param name="domainObject"></param>
        public void DeleteMany(List<SchemeToStandardRevision> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.SchemeToStandardRevisionID);
            }
        }

        /// <summary>
        /// Process many SchemeToStandardRevisions.
        ///    - Query database in XML mode.
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public List<SchemeToStandardRevision> ProcessManySchemeToStandardRevisionXML(List<SchemeToStandardRevision> items)
        {
            // The root opening tag is placed in the builder without a line break, so the first
            // item element follows it on the same line; the repository receives the whole batch as
            // one XML string.
            StringBuilder sb = new StringBuilder("<SchemeToStandardRevisions>");
            foreach (var item in items)
            {
                sb.AppendLine("<SchemeToStandardRevision>");
                sb.AppendLine("<SchemeToStandardRevisionID>" + item.SchemeToStandardRevisionID + "</SchemeToStandardRevisionID>");
                sb.AppendLine("<SchemeID>" + item.SchemeID + "</SchemeID>");
                // Free-text fields go through the XML escaping helper so that characters such as
                // angle brackets do not break the document; numeric ids need no escaping.
                sb.AppendLine("<DigestCode>" + Global.ReplaceSepciaCharacterXML(item.DigestCode) + "</DigestCode>");
                sb.AppendLine("<StandardRevisionNo>" + Global.ReplaceSepciaCharacterXML(item.StandardRevisionNo) + "</StandardRevisionNo>");
                sb.AppendLine("<Status>" + Global.ReplaceSepciaCharacterXML(item.Status) + "</Status>");
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");

                // A missing date is sent as an empty element rather than being left out, so every
                // item carries the same set of elements.
                if (item.CreatedOn == null)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // The 12-hour clock with an AM/PM marker is used, for example 2:05 in the
                    // afternoon becomes "2024-03-01 02:05:00 PM"; the invariant culture is used,
                    // so the "tt" text is always AM or PM whatever the current culture.
                    sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");

                if (item.LastUpdatedOn == null)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }

                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    // ActionRequired goes through the same XML escaping helper as the other
                    // free-text fields.
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                sb.AppendLine("</SchemeToStandardRevision>");
            }
            sb.AppendLine("</SchemeToStandardRevisions>");

            // The repository gets the whole batch in a single call and returns the list it builds
            // from the result.
            return repository.ProcessManySchemeToStandardRevisionXML(sb.ToString());

        }

        /// <summary>
        /// Get SchemeToStandardRevision items for the search parameters.
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<SchemeToStandardRevision> Search(WCFSearchParameter domainObject)
        {

            // Search values are read by fixed position, so callers must fill SearchInts with at
            // least 7 entries and SearchStrings with at least 4, in this order; a shorter array
            // throws.
            int? iD = domainObject.SearchInts[0];
            int? schemeID = domainObject.SearchInts[1];
            int? digestCodeSearchType = domainObject.SearchInts[2];
            int? standardRevisionNoSearchType = domainObject.SearchInts[3];
            int? statusSearchType = domainObject.SearchInts[4];
            int? createdOnSearchType = domainObject.SearchInts[5];
            int? lastUpdatedOnSearchType = domainObject.SearchInts[6];
            string digestCodeWildcard = domainObject.SearchStrings[0];
            string standardRevisionNoWildcard = domainObject.SearchStrings[1];
            string statusWildcard = domainObject.SearchStrings[2];
            string actionRequired = domainObject.SearchStrings[3];

            // Each text filter is combined with its search type through SearchHelper.StringOp
            // before it reaches the repository, while actionRequired is passed through as it is.
            return repository.GetSchemeToStandardRevisionSearch(iD, schemeID, SearchHelper.StringOp(digestCodeSearchType, digestCodeWildcard), SearchHelper.StringOp(standardRevisionNoSearchType, standardRevisionNoWildcard), SearchHelper.StringOp(statusSearchType, statusWildcard), createdOnSearchType, lastUpdatedOnSearchType, actionRequired);
        }
    }

}
