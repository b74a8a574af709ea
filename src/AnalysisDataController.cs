/*
 * Exposes Analysis records through the generic IDALDataController contract by forwarding each call
 * to one shared AnalysisRepository. Lookups work by integer ID or by analysis code, and the list
 * forms loop once per key. Writes and deletes make one repository call per object. Search unpacks
 * a WCFSearchParameter's positional arrays into the repository's filter arguments. No state is
 * kept apart from the static repository, so every instance works against the same one.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AnalysisDataController : IDALDataController<Analysis>
    {
        /// <summary>
        /// Static, so it is shared by all instances and threads; the static constructor assigns it
        /// before any member can run.
        /// </summary>
        private static AnalysisRepository repository;
        
        /// <summary>
        /// The static constructor runs once per AppDomain, so all instances share one repository
        /// built with "Oblavan". If it throws, the type stays unusable and every later use raises
        /// TypeInitializationException.
        /// </summary>
        static AnalysisDataController()
        {
            repository = new AnalysisRepository("Oblavan");
        }

        public Analysis GetAnalysisByAnalysisCode(string analysisCode)
        {
            // Only null is rejected here; an empty string goes on to the repository unchanged.
            if(analysisCode == null)
            {
                throw new Exception("You must supply an code for Analysis.GetAnalysisByAnalysisCode.");
            }
            return repository.GetAnalysisByAnalysisCode(analysisCode);
        }

        public List<Analysis> GetMany(List<string> analysisCodes)
        {
            if (analysisCodes == null)
            {
                throw new Exception("You must supply an digestCode for Digest.GetMany.");
            }

            List<Analysis> list = new List<Analysis>();

            // Makes one repository lookup per code and keeps input order; a repeated code gives a
            // repeated entry, and an empty list returns an empty list.
            foreach (string code in analysisCodes)
            {
                list.Add(repository.GetAnalysisByAnalysisCode(code));
            }

            return list;
        }

        public Analysis GetOne(int code)
        {
            return repository.GetAnalysisByAnalysisID(code);
        }

        public List<Analysis> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for Analysis.GetMany.");
            }

            List<Analysis> list = new List<Analysis>();

            foreach (int id in iD)
            {
                list.Add(repository.GetAnalysisByAnalysisID(id));
            }

            return list;
        }

        public List<Analysis> GetAll()
        {
            return repository.GetAllFromAnalysis();
        }

        public Analysis InsertOne(Analysis domainObject)
        {
            // Returns the caller's own instance rather than a fresh read, so the result reflects
            // any change Add makes to that object.
            repository.Add(domainObject);
            return domainObject;
        }

        public List<Analysis> InsertMany(List<Analysis> domainObject)
        {
            List<Analysis> list = new List<Analysis>();

            // Items are added one at a time; if Add throws partway, earlier items stay added and
            // no list is returned.
            foreach (var item in domainObject)
            {
                repository.Add(item);
                list.Add(item);
            }

            return list;
        }

        public void UpdateOne(Analysis domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Analysis> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(Analysis domainObject)
        {
            // Analysis rows are removed by the pair of AnalysisCode and LocationID, not by a
            // single integer ID.
            repository.Remove(domainObject.AnalysisCode, domainObject.LocationID);
        }

        public void DeleteMany(List<Analysis> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.AnalysisCode, item.LocationID);
            }
        }

        public List<Analysis> Search(WCFSearchParameter domainObject)
        {
            // The positional layout is the contract with the caller. SearchObjects[0] must be null
            // or a boxed bool, or the cast throws. SearchInts needs at least 7 entries and
            // SearchStrings at least 5. Each of the three string filters is paired with its
            // operator code through SearchHelper.StringOp, and ElementID is passed before SchemeID
            // in the repository call.
            bool? Active = (bool?)domainObject.SearchObjects[0];
            int? AnalyticalSetupID = domainObject.SearchInts[0];
            int? AnalysisCodeOp = domainObject.SearchInts[1];
            int? ElementSymbolOp = domainObject.SearchInts[2];
            int? OldAnalysisCodeOp = domainObject.SearchInts[3];
            int? StudyID = domainObject.SearchInts[4];
            int? SchemeID = domainObject.SearchInts[5];
            int? ElementID = domainObject.SearchInts[6];
            string AnalysisCode = domainObject.SearchStrings[0];
            string ElementSymbol = domainObject.SearchStrings[1];
            string OldAnalysisCode = domainObject.SearchStrings[2];
            string AnalysisType = domainObject.SearchStrings[3];
            string Study = domainObject.SearchStrings[4];

            return repository.GetAnalysisSearch(Active, AnalyticalSetupID, SearchHelper.StringOp(AnalysisCodeOp, AnalysisCode), SearchHelper.StringOp(ElementSymbolOp, ElementSymbol), SearchHelper.StringOp(OldAnalysisCodeOp, OldAnalysisCode), StudyID, ElementID, SchemeID, AnalysisType, Study);
        }

    }
}
