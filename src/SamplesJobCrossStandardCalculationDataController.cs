/*
 * Provides create, read, update, delete and search for samples-job cross-standard calculation
 * records, routing every call to one static repository. The single-record and plain list methods
 * call the repository once per item. InsertManyXML and UpdateManyXML instead turn a whole list
 * into one XML string with the same element layout and send it in a single repository call. Search
 * reads fixed positions of a search parameter object and passes them on as ID ranges and filter
 * operators.
 */
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BV = BraveNor;
using Models = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Holds no state apart from the static repository, so instances are interchangeable and calls
    /// through any instance reach the same repository object.
    /// </summary>
    public class SamplesJobCrossStandardCalculationDataController : IDALDataBigIntController<Models.SamplesJobCrossStandardCalculation>
    {
        /// <summary>
        /// Assigned only in the static constructor and never reassigned in this class; every method
        /// reads it.
        /// </summary>
        static SamplesJobCrossStandardCalculationRepository repository;
        /// <summary>
        /// The static constructor runs once per application domain, so every instance of this
        /// controller uses the same repository, built with the fixed name "Oblavan".
        /// </summary>
        static SamplesJobCrossStandardCalculationDataController()
        {
            repository = new SamplesJobCrossStandardCalculationRepository("Oblavan");
        }

        public Models.SamplesJobCrossStandardCalculation GetOne(long iD)
        {
            return repository.GetSamplesJobCrossStandardCalculationBySamplesJobCrossStandardCalculationID(iD);
        }

        public List<Models.SamplesJobCrossStandardCalculation> GetMany(List<long> iD)
        {
            // A null list raises a plain Exception. An empty list returns an empty list without
            // calling the repository.
            if (iD == null) { throw new Exception("You must supply an id for SamplesJobCrossStandardCalculation.GetMany."); }

            List<Models.SamplesJobCrossStandardCalculation> items = new List<Models.SamplesJobCrossStandardCalculation>();
            // Makes one lookup per id, in input order, so the results line up with the ids. A
            // repeated id is fetched and added again.
            foreach(long id in iD)
            {
                items.Add(repository.GetSamplesJobCrossStandardCalculationBySamplesJobCrossStandardCalculationID(id));
            }
            return items;
        }

        public List<Models.SamplesJobCrossStandardCalculation> GetAll()
        {
            return repository.GetAllFromSamplesJobCrossStandardCalculation();
        }

        public Models.SamplesJobCrossStandardCalculation InsertOne(Models.SamplesJobCrossStandardCalculation domainObject)
        {
            repository.Add(domainObject);

            // Returns the same instance passed to Add, so any state Add set on it is visible to
            // the caller.
            return domainObject;
        }

        public List<Models.SamplesJobCrossStandardCalculation> InsertMany(List<Models.SamplesJobCrossStandardCalculation> domainObject)
        {
            List<Models.SamplesJobCrossStandardCalculation> items = new List<Models.SamplesJobCrossStandardCalculation>();
            // Adds items one by one, and this method does not undo them on failure. If Add throws
            // midway, the earlier items remain added and the exception propagates. The result is a
            // new list with the same references.
            foreach(Models.SamplesJobCrossStandardCalculation item in domainObject)
            {
                repository.Add(item);

                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// Sends the whole list to the repository as one XML document in a single call. The
        /// returned list is whatever the repository produces, not domainObjects itself, so its
        /// objects may differ from the input. An empty list still sends the outer wrapper element
        /// with no children.
        /// </summary>
        public List<Models.SamplesJobCrossStandardCalculation> InsertManyXML(List<Models.SamplesJobCrossStandardCalculation> domainObjects)
        {
            StringBuilder sb = new StringBuilder("<SamplesJobCrossStandardCalculations>");

            foreach(Models.SamplesJobCrossStandardCalculation item in domainObjects)
            {
                sb.AppendLine("<SamplesJobCrossStandardCalculation>");
                // The key and ID fields are written with ToString() and no character replacement,
                // unlike the text fields further down.
                sb.AppendLine("<SamplesJobCrossStandardCalculationID>" + item.SamplesJobCrossStandardCalculationID.ToString() + "</SamplesJobCrossStandardCalculationID>");
                sb.AppendLine("<CrossStandardCalculationTemplateID>" + item.CrossStandardCalculationTemplateID.ToString() + "</CrossStandardCalculationTemplateID>");
                sb.AppendLine("<JobID>" + item.JobID.ToString() + "</JobID>");
                sb.AppendLine("<SampleID>" + item.SampleID.ToString() + "</SampleID>");
                // A Flags value that is absent becomes an empty element; otherwise ToString on the
                // nullable gives the underlying number.
                if(!item.Flags.HasValue)
                {
                    sb.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sb.AppendLine("<Flags>" + item.Flags.ToString() + "</Flags>");
                }
                sb.AppendLine("<LocationID>" + item.LocationID.ToString() + "</LocationID>");
                // Null and empty CreatedBy both produce an empty element, so the XML carries no
                // difference between them. Only non-empty text is passed through
                // Global.ReplaceSepciaCharacterXML.
                if(string.IsNullOrEmpty(item.CreatedBy))
                {
                    sb.AppendLine("<CreatedBy></CreatedBy>");
                }
                else
                {
                    sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                }
                if(!item.CreatedOn.HasValue)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // GetValueOrDefault runs only after the HasValue check, so it returns the
                    // stored value rather than the default. The invariant culture with hh and tt
                    // gives a 12-hour time, for example 03:30:05 PM for 15:30:05.
                    sb.AppendLine("<CreatedOn>" + item.CreatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                // LastUpdatedBy follows the same rule as CreatedBy: null or empty gives an empty
                // element, and other text goes through the replacement helper.
                if(string.IsNullOrEmpty(item.LastUpdatedBy))
                {
                    sb.AppendLine("<LastUpdatedBy></LastUpdatedBy>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                }
                if(!item.LastUpdatedOn.HasValue)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                sb.AppendLine("</SamplesJobCrossStandardCalculation>");
            }

            sb.AppendLine("</SamplesJobCrossStandardCalculations>");

            // The repository's result is returned unchanged.
            return repository.InsertManySamplesJobCrossStandardCalculationXML(sb.ToString());
        }

        public void UpdateOne(Models.SamplesJobCrossStandardCalculation domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Models.SamplesJobCrossStandardCalculation> domainObject)
        {
            // Saves items in list order. An exception from Save stops the loop, keeps the earlier
            // saves and skips the rest.
            foreach(Models.SamplesJobCrossStandardCalculation p in domainObject)
            {
                repository.Save(p);
            }
        }

        /// <summary>
        /// Produces exactly the same element layout as InsertManyXML, so a change to the record
        /// shape has to be made in both builders to keep them in step. The repository call's
        /// result, if any, is discarded, so this method returns nothing to the caller.
        /// </summary>
        public void UpdateManyXML(List<Models.SamplesJobCrossStandardCalculation> domainObjects)
        {
            StringBuilder sb = new StringBuilder("<SamplesJobCrossStandardCalculations>");

            foreach(Models.SamplesJobCrossStandardCalculation item in domainObjects)
            {
                sb.AppendLine("<SamplesJobCrossStandardCalculation>");
                sb.AppendLine("<SamplesJobCrossStandardCalculationID>" + item.SamplesJobCrossStandardCalculationID.ToString() + "</SamplesJobCrossStandardCalculationID>");
                sb.AppendLine("<CrossStandardCalculationTemplateID>" + item.CrossStandardCalculationTemplateID.ToString() + "</CrossStandardCalculationTemplateID>");
                sb.AppendLine("<JobID>" + item.JobID.ToString() + "</JobID>");
                sb.AppendLine("<SampleID>" + item.SampleID.ToString() + "</SampleID>");
                if(!item.Flags.HasValue)
                {
                    sb.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sb.AppendLine("<Flags>" + item.Flags.ToString() + "</Flags>");
                }
                sb.AppendLine("<LocationID>" + item.LocationID.ToString() + "</LocationID>");
                if(string.IsNullOrEmpty(item.CreatedBy))
                {
                    sb.AppendLine("<CreatedBy></CreatedBy>");
                }
                else
                {
                    sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                }
                if(!item.CreatedOn.HasValue)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // Uses the same time format as the insert path, so both XML builders hand the
                    // repository identical date text for the same value.
                    sb.AppendLine("<CreatedOn>" + item.CreatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                if(string.IsNullOrEmpty(item.LastUpdatedBy))
                {
                    sb.AppendLine("<LastUpdatedBy></LastUpdatedBy>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                }
                if(!item.LastUpdatedOn.HasValue)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }

                sb.AppendLine("</SamplesJobCrossStandardCalculation>");
            }

            sb.AppendLine("</SamplesJobCrossStandardCalculations>");

            repository.UpdateManySamplesJobCrossStandardCalculationXML(sb.ToString());
        }

        public void DeleteOne(Models.SamplesJobCrossStandardCalculation domainObject)
        {
            // Only SamplesJobCrossStandardCalculationID is read; the object's other fields play no
            // part in the delete.
            repository.Remove(domainObject.SamplesJobCrossStandardCalculationID);
        }

        public void DeleteMany(List<Models.SamplesJobCrossStandardCalculation> domainObject)
        {
            // Removes records in list order. If Remove throws, the loop stops, and the earlier
            // removals have already been made.
            foreach(Models.SamplesJobCrossStandardCalculation p in domainObject)
            {
                repository.Remove(p.SamplesJobCrossStandardCalculationID);
            }
        }

        /// <summary>
        /// The arrays are read by fixed position. SearchInts needs at least four entries,
        /// SearchStrings one and SearchBigInts four, otherwise an indexing exception is thrown
        /// before any repository call.
        /// </summary>
        public List<Models.SamplesJobCrossStandardCalculation> Search(BV.LIMS.ServiceObjects.WCFSearchParameter domainObject)
        {
            // int SearchInts index 0 = CrossStandardCalculationTemplateIDSearchOperator
            int? crossStandardCalculationTemplateIDSearchOperator = domainObject.SearchInts[0];
            // int SearchInts index 1 = FlagsSearchOperator
            int? flagsSearchOperator = domainObject.SearchInts[1];
            // int SearchInts index 2 = LocationIDSearchOperator
            int? locationIDSearchOperator = domainObject.SearchInts[2];
            // int SearchInts index 3 = CreatedBySearchOperator
            int? createdBySearchOperator = domainObject.SearchInts[3];

            // String SearchStrings index 0 = CreatedBySearchValue
            string createdBySearchValue = domainObject.SearchStrings[0];

            // BigInt SearchBigInts index 0 = SamplesJobCrossStandardCalculationIDStart
            long? samplesJobCrossStandardCalculationIDStart = domainObject.SearchBigInts[0];
            // BigInt SearchBigInts index 1 = SamplesJobCrossStandardCalculationIDEnd
            long? samplesJobCrossStandardCalculationIDEnd = domainObject.SearchBigInts[1];
            // BigInt SearchBigInts index 2 = JobIDStart
            long? jobIDStart = domainObject.SearchBigInts[2];
            // BigInt SearchBigInts index 3 = JobIDEnd
            long? jobIDEnd = domainObject.SearchBigInts[3];

            // The record ID and the job ID each arrive as a start and end pair. The template,
            // flags, location and created-by filters arrive as operators. createdBySearchOperator
            // from SearchInts[3] pairs with createdBySearchValue from SearchStrings[0], and the
            // two are passed as separate arguments rather than combined through
            // SearchHelper.StringOp.
            return repository.GetSamplesJobCrossStandardCalculationSearch(samplesJobCrossStandardCalculationIDStart, samplesJobCrossStandardCalculationIDEnd, jobIDStart, jobIDEnd
                ,crossStandardCalculationTemplateIDSearchOperator, flagsSearchOperator, locationIDSearchOperator, createdBySearchOperator, createdBySearchValue);
        }
    }
}
