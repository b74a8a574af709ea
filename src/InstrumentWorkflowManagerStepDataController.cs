/*
 * Handles InstrumentWorkflowManagerStep records through one static
 * InstrumentWorkflowManagerStepRepository, which the static constructor creates once for all
 * instances. Most members forward to the repository as they are, or loop over a list making one
 * call per item in order. Search turns positional ints and strings from a WCFSearchParameter into
 * filters for one repository search. ProcessManyInstrumentWorkflowManagerStepXML instead builds an
 * XML text for a whole list of steps by string concatenation, then sends that text in a single
 * repository call and returns the list the call gives back.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InstrumentWorkflowManagerStepDataController : IDALDataController<InstrumentWorkflowManagerStep>
    {
        /// <summary>
        /// Shared by all instances and assigned once by the static constructor before any member
        /// runs.
        /// </summary>
        static InstrumentWorkflowManagerStepRepository repository;

        static InstrumentWorkflowManagerStepDataController()
        {
            repository = new InstrumentWorkflowManagerStepRepository("Oblavan");
        }

        public InstrumentWorkflowManagerStep GetOne(Int32 iD)
        {
            return repository.GetInstrumentWorkflowManagerStepByInstrumentWorkflowManagerStepID(iD);
        }

        /// <summary>
        /// A null list throws a plain Exception. Otherwise each id is looked up separately, and the
        /// results are added unchecked in input order.
        /// </summary>
        public List<InstrumentWorkflowManagerStep> GetMany(List<Int32> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for InstrumentWorkflowManagerStep.GetMany.");
            }

            List<InstrumentWorkflowManagerStep> returnCollection = new List<InstrumentWorkflowManagerStep>();

            foreach (var id in iD)
            {
                returnCollection.Add(repository.GetInstrumentWorkflowManagerStepByInstrumentWorkflowManagerStepID(id));
            }

            return returnCollection;
        }

        public List<InstrumentWorkflowManagerStep> GetAll()
        {
            return repository.GetAllFromInstrumentWorkflowManagerStep();
        }

        public InstrumentWorkflowManagerStep InsertOne(InstrumentWorkflowManagerStep domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Returns a new list with the same references in input order. Items added before a failing
        /// Add are not rolled back here.
        /// </summary>
        public List<InstrumentWorkflowManagerStep> InsertMany(List<InstrumentWorkflowManagerStep> domainObject)
        {
            List<InstrumentWorkflowManagerStep> returnObject = new List<InstrumentWorkflowManagerStep>();

            foreach (InstrumentWorkflowManagerStep instrumentWorkflowManagerStep in domainObject)
            {
                repository.Add(instrumentWorkflowManagerStep);
                returnObject.Add(instrumentWorkflowManagerStep);
            }

            return returnObject;
        }

        public void UpdateOne(InstrumentWorkflowManagerStep domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<InstrumentWorkflowManagerStep> domainObject)
        {
            foreach (InstrumentWorkflowManagerStep instrumentWorkflowManagerStep in domainObject)
            {
                repository.Save(instrumentWorkflowManagerStep);
            }
        }

        /// <summary>
        /// Removal is by InstrumentWorkflowManagerStepID alone, and a null argument throws
        /// NullReferenceException.
        /// </summary>
        public void DeleteOne(InstrumentWorkflowManagerStep domainObject)
        {
            repository.Remove(domainObject.InstrumentWorkflowManagerStepID);
        }

        public void DeleteMany(List<InstrumentWorkflowManagerStep> domainObject)
        {
            foreach (InstrumentWorkflowManagerStep instrumentWorkflowManagerStep in domainObject)
            {
                repository.Remove(instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepID);
            }
        }

        /// <summary>
        /// Reads no SearchObjects. It needs at least 11 SearchInts and 4 SearchStrings, or indexing
        /// throws.
        /// </summary>
        public List<InstrumentWorkflowManagerStep> Search(WCFSearchParameter domainObject)
        {
            int? LocationID = domainObject.SearchInts[0];
            int? InstrumentWorkflowManagerStepID = domainObject.SearchInts[1];
            int? InstrumentWorkflowManagerID = domainObject.SearchInts[2];
            int? CycleNumber = domainObject.SearchInts[3];
            int? SequenceNo = domainObject.SearchInts[4];
            int? Flags = domainObject.SearchInts[5];

            // The qualifiers at SearchInts 6, 7 and 8 pair, in the same order, with SearchStrings
            // 0, 1 and 2 through SearchHelper.StringOp.
            int? ReferenceQual = domainObject.SearchInts[6];
            int? InstrumentStepNameQual = domainObject.SearchInts[7];
            int? InstrumentStepDescriptionQual = domainObject.SearchInts[8];
            // The two range bounds are passed unchanged as separate int? filters.
            int? TestTempRangeMin = domainObject.SearchInts[9];
            int? TestTempRangeMax = domainObject.SearchInts[10];

            string Reference = domainObject.SearchStrings[0];
            string InstrumentStepName = domainObject.SearchStrings[1];
            string InstrumentStepDescription = domainObject.SearchStrings[2];

            // FlashPointDefinition goes through as raw text, with no qualifier.
            string FlashPointDefinition = domainObject.SearchStrings[3];

            // InstrumentWorkflowManagerID comes first here although it is SearchInts[2]. This
            // order must follow the repository signature, not the array order.
            return repository.GetInstrumentWorkflowManagerStepSearch(
                InstrumentWorkflowManagerID,
                LocationID,
                InstrumentWorkflowManagerStepID,
                CycleNumber,
                SequenceNo,
                Flags,
                SearchHelper.StringOp(ReferenceQual, Reference),
                SearchHelper.StringOp(InstrumentStepNameQual, InstrumentStepName),
                SearchHelper.StringOp(InstrumentStepDescriptionQual, InstrumentStepDescription),
                TestTempRangeMin,
                TestTempRangeMax,
                FlashPointDefinition
            );
        }

        /// <summary>
        /// Writes the steps in list order into one XML text and makes a single repository call with
        /// it. An empty list gives only the opening and closing root tags, and a null list throws
        /// when the loop starts.
        /// </summary>
        public List<InstrumentWorkflowManagerStep> ProcessManyInstrumentWorkflowManagerStepXML(List<InstrumentWorkflowManagerStep> instrumentWorkflowManagerSteps)
        {
            // hh with tt gives a 12-hour clock, so 14:05:09 on 3 March 2021 becomes "03-Mar-2021
            // 02:05:09 PM"; month names follow the invariant culture.
            string dateFormat = "dd-MMM-yyyy hh:mm:ss tt";
            // The root tag is set through the constructor with no line break after it. Every later
            // tag is ended by AppendLine with Environment.NewLine.
            StringBuilder Xml = new StringBuilder("<InstrumentWorkflowManagerSteps>");

            foreach (InstrumentWorkflowManagerStep instrumentWorkflowManagerStep in instrumentWorkflowManagerSteps)
            {
                Xml.AppendLine("<InstrumentWorkflowManagerStep>");
                Xml.AppendLine("<InstrumentWorkflowManagerStepID>" + instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepID.ToString() + "</InstrumentWorkflowManagerStepID>");
                Xml.AppendLine("<LocationID>" + instrumentWorkflowManagerStep.LocationID.ToString() + "</LocationID>");
                Xml.AppendLine("<InstrumentWorkflowManagerID>" + instrumentWorkflowManagerStep.InstrumentWorkflowManagerID.ToString() + "</InstrumentWorkflowManagerID>");
                Xml.AppendLine("<ProcessStepID>" + instrumentWorkflowManagerStep.ProcessStepID.ToString() + "</ProcessStepID>");
                // Only the text fields go through Global.ReplaceSepciaCharacterXML. The ids above
                // and the numbers and dates below are written with ToString, with nothing else
                // applied.
                Xml.AppendLine("<InstrumentWorkflowManagerStepName>" + Global.ReplaceSepciaCharacterXML(instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepName) + "</InstrumentWorkflowManagerStepName>");
                Xml.AppendLine("<InstrumentWorkflowManagerStepDescription>" + Global.ReplaceSepciaCharacterXML(instrumentWorkflowManagerStep.InstrumentWorkflowManagerStepDescription) + "</InstrumentWorkflowManagerStepDescription>");
                Xml.AppendLine("<ProcessStepMode>" + Global.ReplaceSepciaCharacterXML(instrumentWorkflowManagerStep.ProcessStepMode) + "</ProcessStepMode>");
                // GetValueOrDefault turns null into 0. A step with no SequenceNo and Flags 3
                // writes a SequenceNo element holding 0 and a Flags element holding 3, so a null
                // and a real 0 look the same in the output.
                Xml.AppendLine("<SequenceNo>" + instrumentWorkflowManagerStep.SequenceNo.GetValueOrDefault().ToString() + "</SequenceNo>");
                Xml.AppendLine("<Flags>" + instrumentWorkflowManagerStep.Flags.GetValueOrDefault().ToString() + "</Flags>");
                Xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(instrumentWorkflowManagerStep.LastUpdatedBy) + "</LastUpdatedBy>");
                // ToString on an empty nullable returns an empty string, so a missing date writes
                // an empty element. A present date uses dateFormat with the invariant culture, so
                // the text does not depend on the server's culture.
                if (!instrumentWorkflowManagerStep.LastUpdatedOn.HasValue)
                    Xml.AppendLine("<LastUpdatedOn>" + instrumentWorkflowManagerStep.LastUpdatedOn.ToString() + "</LastUpdatedOn>");
                else
                    Xml.AppendLine("<LastUpdatedOn>" + instrumentWorkflowManagerStep.LastUpdatedOn.Value.ToString(dateFormat, CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                Xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(instrumentWorkflowManagerStep.CreatedBy) + "</CreatedBy>");
                // Uses the same empty-or-formatted split as LastUpdatedOn.
                if (!instrumentWorkflowManagerStep.CreatedOn.HasValue)
                    Xml.AppendLine("<CreatedOn>" + instrumentWorkflowManagerStep.CreatedOn.ToString() + "</CreatedOn>");
                else
                    Xml.AppendLine("<CreatedOn>" + instrumentWorkflowManagerStep.CreatedOn.Value.ToString(dateFormat, CultureInfo.InvariantCulture) + "</CreatedOn>");
                Xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(instrumentWorkflowManagerStep.ActionRequired) + "</ActionRequired>");
                Xml.AppendLine("</InstrumentWorkflowManagerStep>");
            }

            // The root closes only after every step is written, so the repository gets the
            // complete text in one call.
            Xml.AppendLine("</InstrumentWorkflowManagerSteps>");

            // The result is the repository's list, not the list passed in.
            return repository.ProcessManyInstrumentWorkflowManagerStepXML(Xml.ToString());
        }
    }
}
