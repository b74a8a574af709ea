/*
 * Serves SpecElement records through IDALDataController<SpecElement>, forwarding each call to one
 * SpecElementRepository shared by all instances. The list variants of get, insert, update and
 * delete repeat the single-record repository call once per item in list order, while GetManyByIDs
 * and Search each make one repository call. Search turns WCFSearchParameter slots into named
 * filters before querying.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecElementDataController : IDALDataController<SpecElement>
    {
        static SpecElementRepository repository;

        static SpecElementDataController()
        {
            repository = new SpecElementRepository("Oblavan");
        }

        public SpecElement GetOne(int iD)
        {
            return repository.GetSpecElementBySpecElementID(iD);
        }
        /// <summary>
        /// One repository read per id in list order, duplicates included; an empty list gives an
        /// empty result and null throws.
        /// </summary>
        public List<SpecElement> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SpecElement.GetMany.");
            }

            else
            {
                List<SpecElement> objs = new List<SpecElement>();
                foreach (int i in iD)
                {
                    objs.Add(repository.GetSpecElementBySpecElementID(i));
                }
                return objs;
            }
        }

        /// <summary>
        /// Rejects a null or empty XML string before reaching the repository; the enum value is
        /// sent as its member name via ToString, so renaming an enum member changes the text the
        /// repository receives.
        /// </summary>
        public List<SpecElement> GetManyByIDs(string strXMLIDs, SpecElementGetMany FieldName)
        {
            if (string.IsNullOrEmpty(strXMLIDs))
            {
                throw new Exception("You must supply an XML containing job ids for SpecElementDataController.GetManyByIDS.");
            }

            return repository.GetManySpecElementByIDs(strXMLIDs, FieldName.ToString());
        }

        public List<SpecElement> GetAll()
        {
            return repository.GetAllFromSpecElement();
        }

        /// <summary>
        /// Returns the argument itself, not a record read back from the repository.
        /// </summary>
        public SpecElement InsertOne(SpecElement domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        public List<SpecElement> InsertMany(List<SpecElement> domainObject)
        {
            List<SpecElement> lstSpecElement = new List<SpecElement>();

            foreach (SpecElement obj in domainObject)
            {
                repository.Add(obj);
                lstSpecElement.Add(obj);
            }

            return lstSpecElement;
        }
        public void UpdateOne(SpecElement domainObject)
        {
            repository.Save(domainObject);
        }
        public void UpdateMany(List<SpecElement> domainObject)
        {
            foreach (SpecElement obj in domainObject)
            {
                repository.Save(obj);
            }
        }
        public void DeleteOne(SpecElement domainObject)
        {
            repository.Remove(domainObject.SpecElementID);
        }
        public void DeleteMany(List<SpecElement> domainObject)
        {
            foreach (SpecElement obj in domainObject)
            {
                repository.Remove(obj.SpecElementID);
            }
        }

        /// <summary>
        /// Needs at least 9 SearchInts, 4 SearchStrings and 1 SearchBigInts entry. Operators in
        /// slots 4 to 6 are merged into their text by StringOp, e.g. ShortName =
        /// StringOp(SearchInts[5], SearchStrings[1]), whereas the condition, comment and
        /// action-required operators go to the repository as bare codes.
        /// </summary>
        public List<SpecElement> Search(WCFSearchParameter domainObject)
        {
            int? ClassificationTypeID = domainObject.SearchInts[0];
            int? ElementGroupID = domainObject.SearchInts[1];
            int? ElementID = domainObject.SearchInts[2];
            int? ConditionOperator = domainObject.SearchInts[3];
            int? LongNameOperator = domainObject.SearchInts[4];
            int? ShortNameOperator = domainObject.SearchInts[5];
            int? FormulaOperator = domainObject.SearchInts[6];
            int? CommentOperator = domainObject.SearchInts[7];
            int? ActionRequiredOperator = domainObject.SearchInts[8];

            string LongName = SearchHelper.StringOp(LongNameOperator, domainObject.SearchStrings[0]);
            string ShortName = SearchHelper.StringOp(ShortNameOperator, domainObject.SearchStrings[1]);
            string Formula = SearchHelper.StringOp(FormulaOperator, domainObject.SearchStrings[2]);
            // Condition stays raw text; its operator travels separately as ConditionOperator.
            string Condition = domainObject.SearchStrings[3];

            // The element id comes from the long slots rather than SearchInts, so it may exceed
            // the int range.
            long? SpecElementID = domainObject.SearchBigInts[0];

            return repository.GetSpecElementSearch(ClassificationTypeID, SpecElementID, LongName, ShortName, Formula, ElementGroupID, ElementID, ConditionOperator, CommentOperator, ActionRequiredOperator, Condition);
        }

    }
}
