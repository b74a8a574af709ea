/*
 * Maps one log record type between callers and a data repository. Each method turns the caller's
 * entity, list or search parameter object into calls on a single static repository and passes its
 * result back. The batch read, insert, update and delete methods loop and make one repository call
 * per element. The batch XML method instead builds one XML document from all items and makes a
 * single call. Search unpacks fixed positions of the parameter object into repository filter
 * arguments, wrapping text filters with SearchHelper.StringOp.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Configuration; // Must Add Manually!
using System.Data.SqlClient; // REQUIRED

using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
     /// <summary>
     /// Controller over ixverention log records keyed by a 64-bit ID. All instances share one
     /// repository, so its state is process-wide.
     /// </summary>
     public class OblavanIxverentionDataController : IDALDataBigIntController<OblavanIxverention>
    {
        /// <summary>
        /// Shared by every instance of this controller. It is set once by the static constructor
        /// and never reassigned afterwards.
        /// </summary>
        static OblavanIxverentionRepository repository;

        /// <summary>
        /// Runs once, before the type is first used, so the repository exists before any method
        /// runs. If the repository constructor throws, every later use of this class fails with a
        /// TypeInitializationException.
        /// </summary>
        static OblavanIxverentionDataController()
        {
            repository = new OblavanIxverentionRepository("Oblavan");
        }

        /// <summary>
        /// Passes the ID straight through. For an unknown ID the caller gets whatever the
        /// repository returns.
        /// </summary>
        public OblavanIxverention GetOne(long iD)
        {
            return repository.GetOblavanIxverentionByOblavanIxverentionID(iD);
        }

        public List<OblavanIxverention> GetMany(List<long> iD)
        {
            // A null list is rejected with a plain Exception. An empty list returns an empty list
            // without touching the repository. Results keep input order, and a repeated ID is
            // fetched and listed once per occurrence: [7, 7, 9] gives three entries.
            if (iD == null)
            {
                throw new Exception("You must supply an id for OblavanIxverention.GetMany.");
            }
            List<OblavanIxverention> foundIemOblavanIxverentions = new List<OblavanIxverention>();
            foreach (var id in iD)
            {
                // The ID keeps its full long range, so every ID is looked up under its own number.
                long iDInt = id;
                foundIemOblavanIxverentions.Add(repository.GetOblavanIxverentionByOblavanIxverentionID(iDInt));
            }
            return foundIemOblavanIxverentions;
        }

        public List<OblavanIxverention> GetAll()
        {
            return repository.GetAllFromOblavanIxverention();
        }

        public OblavanIxverention InsertOne(OblavanIxverention domainObject)
        {
            // Returns the same instance it received, so the caller sees whatever state Add leaves
            // on it.
            repository.Add(domainObject);
            return domainObject;
        }

        public List<OblavanIxverention> InsertMany(List<OblavanIxverention> domainObject)
        {
            List<OblavanIxverention> lstInsertOblavanIxverention = new List<OblavanIxverention>();
            // Calls Add once per item, in list order. If an Add throws, the items already added
            // stay added and no list is returned. The result holds the same references, not
            // copies.
            foreach (OblavanIxverention item in domainObject)
            {
                repository.Add(item);
                lstInsertOblavanIxverention.Add(item);
            }

            return lstInsertOblavanIxverention;
        }

        public void UpdateOne(OblavanIxverention domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<OblavanIxverention> domainObject)
        {
            foreach (OblavanIxverention item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(OblavanIxverention domainObject)
        {
            // Only the key is used; the rest of the object is ignored.
            repository.Remove(domainObject.OblavanIxverentionID);
        }

        public void DeleteMany(List<OblavanIxverention> domainObject)
        {
            // As in the other batch methods, a failure part-way leaves the earlier removals in
            // place.
            foreach (OblavanIxverention item in domainObject)
            {
                repository.Remove(item.OblavanIxverentionID);
            }
        }

        public List<OblavanIxverention> ProcessManyOblavanIxverentionXML(List<OblavanIxverention> items)
        {
            // The root tag is started without a line break, so the first record tag follows on the
            // same line. An empty list yields only the opening and closing root tags, and the
            // repository is still called once with that document.
            StringBuilder sbItem = new StringBuilder("<OblavanIxverentions>");            

            foreach (OblavanIxverention item in items)
            {
                sbItem.AppendLine("<OblavanIxverention>");

                sbItem.AppendLine("<OblavanIxverentionID>" + item.OblavanIxverentionID.ToString() + "</OblavanIxverentionID>");
                if (!item.DateTime.HasValue)
                {
                    sbItem.AppendLine("<DateTime></DateTime>");
                }
                else
                {
                    // The format "yyyy-MM-dd hh:mm:ss tt" uses a 12-hour clock with the invariant
                    // culture's AM/PM designator. For example, 14:05 is written as "02:05:00 PM",
                    // and the marker is never empty.
                    sbItem.AppendLine("<DateTime>" + item.DateTime.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</DateTime>");
                }
                sbItem.AppendLine("<Action>" + Global.ReplaceSepciaCharacterXML(item.Action) + "</Action>");
                sbItem.AppendLine("<Type>" + Global.ReplaceSepciaCharacterXML(item.Type) + "</Type>");
                sbItem.AppendLine("<ObjectXML>" + Global.ReplaceSepciaCharacterXML(item.ObjectXML) + "</ObjectXML>");
                // bool.ToString writes True or False with a capital first letter.
                sbItem.AppendLine("<IsIxverented>" + item.IsIxverented.ToString() + "</IsIxverented>");

                if (!item.ID.HasValue)
                {
                    sbItem.AppendLine("<ID></ID>");
                }
                else
                {
                    sbItem.AppendLine("<ID>" + item.ID.Value.ToString() + "</ID>");
                }
                if (!item.ResultID.HasValue)
                {
                    sbItem.AppendLine("<ResultID></ResultID>");
                }
                else
                {
                    sbItem.AppendLine("<ResultID>" + item.ResultID.Value.ToString() + "</ResultID>");
                }

                sbItem.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");
                sbItem.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(item.RecordID) + "</RecordID>");
                sbItem.AppendLine("<ResponseMessage>" + Global.ReplaceSepciaCharacterXML(item.ResponseMessage) + "</ResponseMessage>");

                if (!item.Flags.HasValue)
                {
                    sbItem.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sbItem.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                sbItem.AppendLine("<ProcessedBy>" + Global.ReplaceSepciaCharacterXML(item.ProcessedBy) + "</ProcessedBy>");
                if (!item.ProcessedOn.HasValue)
                {
                    sbItem.AppendLine("<ProcessedOn></ProcessedOn>");
                }
                else
                {
                    // Uses the same 12-hour format as DateTime: 00:30 becomes 12:30:00 AM and
                    // 12:30 becomes 12:30:00 PM, so only the tt marker tells them apart.
                    sbItem.AppendLine("<ProcessedOn>" + item.ProcessedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</ProcessedOn>");
                }
                // Null and empty both give an empty element here without calling the replacement.
                // The free-text fields above go through the replacement whatever their value.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    sbItem.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    // Like the free-text fields above, this value goes through the
                    // special-character replacement.
                    sbItem.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                if (string.IsNullOrEmpty(item.SourceSystemResponse))
                {
                    sbItem.AppendLine("<SourceSystemResponse></SourceSystemResponse>");
                }
                else
                {
                    sbItem.AppendLine("<SourceSystemResponse>" + Global.ReplaceSepciaCharacterXML(item.SourceSystemResponse) + "</SourceSystemResponse>");
                }
                sbItem.AppendLine("</OblavanIxverention>");
            }

            sbItem.AppendLine("</OblavanIxverentions>");

            // The whole batch goes to the repository as one string, and the list it returns is
            // passed back unchanged.
            return repository.ProcessManyOblavanIxverentionXML(sbItem.ToString());
        }




        public List<OblavanIxverention> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // Reads fixed positions of the parameter object: SearchObjects[0], SearchInts[0..8],
            // SearchBigInts[0], SearchStrings[0..6] and SearchDates[0..1]. Callers must fill each
            // of them in this order, because reading past the end of a list or array throws. The
            // cast of SearchObjects[0] accepts null or a boxed bool and throws
            // InvalidCastException for any other value.
            bool? isIxverented = (bool?)domainObject.SearchObjects[0];
            int? actionOp = domainObject.SearchInts[0];
            int? actionOperator = domainObject.SearchInts[1];
            int? typeOp = domainObject.SearchInts[2];
            int? typeOperator = domainObject.SearchInts[3];
            int? belogsToOp = domainObject.SearchInts[4];
            int? belogsToOperator = domainObject.SearchInts[5];
            int? recordIDOp = domainObject.SearchInts[6];
            int? recordIDOperator = domainObject.SearchInts[7];
            int? reponseMessageOperator = domainObject.SearchInts[8];
            long? oblavanIxverentionID = domainObject.SearchBigInts[0];
            string action = domainObject.SearchStrings[0];
            string type = domainObject.SearchStrings[1];
            string belongsTo = domainObject.SearchStrings[2];
            string recordID = domainObject.SearchStrings[3];
            string reponseMessage = domainObject.SearchStrings[4];
            string oblavanResponseMessage = domainObject.SearchStrings[5];
            string processedBy = domainObject.SearchStrings[6];
            DateTime? fromATimeStamp = domainObject.SearchDates[0];
            DateTime? toATimeStamp = domainObject.SearchDates[1];

            // Arguments are positional. Each text filter is paired with an operator code through
            // SearchHelper.StringOp, while processedBy and the operator codes actionOp,
            // recordIDOperator and reponseMessageOperator go to the repository as they are.
            return repository.GetOblavanIxverentionSearch(oblavanIxverentionID, fromATimeStamp, SearchHelper.StringOp(actionOperator, action), SearchHelper.StringOp(typeOp, type), isIxverented, SearchHelper.StringOp(typeOperator, belongsTo), SearchHelper.StringOp(belogsToOp, recordID), SearchHelper.StringOp(belogsToOperator, reponseMessage), actionOp, SearchHelper.StringOp(recordIDOp, oblavanResponseMessage), toATimeStamp, recordIDOperator, reponseMessageOperator, processedBy);
        }
    }
}
