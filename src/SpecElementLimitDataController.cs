/*
 * Serves SpecElementLimit records through IDALDataController<SpecElementLimit> by forwarding each
 * call to one SpecElementLimitRepository held in a static field. The list variants of get, insert,
 * update and delete loop the single-record repository call in list order, so a failure partway
 * leaves the earlier items already processed. GetManyByIDs checks its XML argument before one
 * repository call, and Search maps positional search slots to named limit filters.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecElementLimitDataController: IDALDataController<SpecElementLimit>
    {
        /// <summary>
        /// Assigned once by the static constructor and read by all instances.
        /// </summary>
        static SpecElementLimitRepository repository;
        static SpecElementLimitDataController()
        {
            repository = new SpecElementLimitRepository("Oblavan");
        }

        public SpecElementLimit GetOne(int iD)
        {
            return repository.GetSpecElementLimitBySpecElementLimitID(iD);
        }
        /// <summary>
        /// Returns results in id order with one repository read per id, duplicates included; an
        /// empty list yields an empty result and null is rejected.
        /// </summary>
        public List<SpecElementLimit> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SpecElementLimit.GetMany.");
            }

            else
            {
                List<SpecElementLimit> objs = new List<SpecElementLimit>();
                foreach (int i in iD)
                {
                    objs.Add(repository.GetSpecElementLimitBySpecElementLimitID(i));
                }
                return objs;
            }
        }

        public List<SpecElementLimit> GetAll()
        {
            return repository.GetAllFromSpecElementLimit();
        }

        /// <summary>
        /// Null or empty XML throws before any repository call; FieldName reaches the repository as
        /// its enum member name.
        /// </summary>
        public List<SpecElementLimit> GetManyByIDs(string strXMLIDs, SpecElementLimitGetMany FieldName)
        {
            if (string.IsNullOrEmpty(strXMLIDs))
            {
                throw new Exception("You must supply an XML containing job ids for SpecElementLimitDataController.GetManyByIDS.");
            }

            return repository.GetManySpecElementLimitByIDs(strXMLIDs, FieldName.ToString());
        }

        public SpecElementLimit InsertOne(SpecElementLimit domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// The returned list is new but holds the same objects that were passed in, in the same
        /// order.
        /// </summary>
        public List<SpecElementLimit> InsertMany(List<SpecElementLimit> domainObject)
        {
            List<SpecElementLimit> lstSpecElementLimit = new List<SpecElementLimit>();

            foreach (SpecElementLimit obj in domainObject)
            {
                repository.Add(obj);
                lstSpecElementLimit.Add(obj);
            }

            return lstSpecElementLimit;
        }
        public void UpdateOne(SpecElementLimit domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<SpecElementLimit> domainObject)
        {
            foreach (SpecElementLimit obj in domainObject)
            {
                repository.Save(obj);
            }
        }

        /// <summary>
        /// Only SpecElementLimitID is read from the argument.
        /// </summary>
        public void DeleteOne(SpecElementLimit domainObject)
        {
            repository.Remove(domainObject.SpecElementLimitID);
        }
        public void DeleteMany(List<SpecElementLimit> domainObject)
        {
            foreach (SpecElementLimit obj in domainObject)
            {
                repository.Remove(obj.SpecElementLimitID);
            }
        }

        /// <summary>
        /// Requires at least 16 SearchInts and 10 SearchStrings. SearchInts 5 to 13 are operator
        /// codes paired in order with SearchStrings 0 to 8, e.g. Precision =
        /// StringOp(SearchInts[12], SearchStrings[7]).
        /// </summary>
        public List<SpecElementLimit> Search(WCFSearchParameter domainObject)
        {
            int? SpecElementLimitID = domainObject.SearchInts[0];
            int? SpecID = domainObject.SearchInts[1];
            int? EffectiveVersion = domainObject.SearchInts[2];
            int? ratingTypeID = domainObject.SearchInts[3];
            int? dataFormatID = domainObject.SearchInts[4];
            int? IntLowerLimitOperator = domainObject.SearchInts[5];
            int? IntUpperLimitOperator = domainObject.SearchInts[6];
            int? CheckPublishOperator = domainObject.SearchInts[7];
            int? CheckLowerOperator = domainObject.SearchInts[8];
            int? CheckUpperOperator =domainObject.SearchInts[9];
            int? PublishLowerOperator = domainObject.SearchInts[10];
            int? PublishUpperOperator = domainObject.SearchInts[11];
            int? PrecisionOperator = domainObject.SearchInts[12];
            int? UnitOperator = domainObject.SearchInts[13];
            // These two slots are plain filter values, not operators, and go to the repository
            // unchanged.
            int? CheckElementCondition = domainObject.SearchInts[14];
            int? ElementID = domainObject.SearchInts[15];

            string IntLowerLimit = SearchHelper.StringOp(IntLowerLimitOperator, domainObject.SearchStrings[0]);
            string IntUpperLimit = SearchHelper.StringOp(IntUpperLimitOperator, domainObject.SearchStrings[1]);
            string CheckElementPublish =SearchHelper.StringOp(CheckPublishOperator, domainObject.SearchStrings[2]);
            string CheckLowerLimit = SearchHelper.StringOp(CheckLowerOperator, domainObject.SearchStrings[3]);
            string CheckUpperLimit = SearchHelper.StringOp(CheckUpperOperator, domainObject.SearchStrings[4]);
            string PublishLowerLimit = SearchHelper.StringOp(PublishLowerOperator, domainObject.SearchStrings[5]);
            string PublishUpperLimit = SearchHelper.StringOp(PublishUpperOperator, domainObject.SearchStrings[6]);
            string Precision =SearchHelper.StringOp(PrecisionOperator, domainObject.SearchStrings[7]);
            string Unit = SearchHelper.StringOp(UnitOperator, domainObject.SearchStrings[8]);
            // The effective date is passed as raw text with no operator.
            string StartEffectiveDate = domainObject.SearchStrings[9]; 

            // Arguments are positional, so this order must match the repository signature exactly;
            // many are strings, and swapping two of them would still compile.
            return repository.GetSpecElementLimitSearch(SpecElementLimitID, SpecID, EffectiveVersion, ratingTypeID,
                 IntLowerLimit, IntUpperLimit, CheckElementPublish, CheckLowerLimit, CheckUpperLimit, PublishLowerLimit, PublishUpperLimit,
                 dataFormatID, Precision, Unit, CheckElementCondition, ElementID, StartEffectiveDate);
        }
    }
}
