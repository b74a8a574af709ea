/*
 * Forwards create, read, update, delete, search and batch XML calls for ReportingComment records,
 * keyed by long ids, to one static ReportingCommentRepository. List methods loop with one
 * repository call per element and keep the input order. ProcessManyReportingCommentXML turns a
 * list into one XML document that is sent in a single call. Search unpacks positional values from
 * a WCFSearchParameter, including two long record ids. GetManyReportingCommentsByField hands its
 * three strings straight to the repository.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Implements the long-keyed controller interface, so GetOne and GetMany take long ids rather
    /// than int.
    /// </summary>
    public class ReportingCommentDataController : IDALDataBigIntController<ReportingComment>
    {
        #region Attributes
        /// <summary>
        /// Set only in the static constructor and shared by all instances and threads.
        /// </summary>
        static ReportingCommentRepository repository = null;

        #endregion

        #region Constructor

        static ReportingCommentDataController()
        {
            // The static constructor builds this once per AppDomain with the "Oblavan" argument.
            repository = new ReportingCommentRepository("Oblavan");
        }

        #endregion

        #region GetOne

        /// <summary>
        /// Returns the repository's result for this key unchanged, with no checks here.
        /// </summary>
        public ReportingComment GetOne(long ID)
        {
            return repository.GetReportingCommentByReportingCommentID(ID);
        }

        #endregion

        #region GetMany

        /// <summary>
        /// Makes one lookup per id in input order, duplicates included; e.g. [5, 5] yields two
        /// entries. A null list throws, and an empty list returns an empty list.
        /// </summary>
        public List<ReportingComment> GetMany(List<long> ID)
        {
            if (ID == null)
                throw new Exception("You must supply an id for ReportingComment.GetMany.");

            List<ReportingComment> reportingcommentList = new List<ReportingComment>();
            foreach (long item in ID)
            {
                reportingcommentList.Add(repository.GetReportingCommentByReportingCommentID(item));
            }
            return reportingcommentList;
        }
        #endregion
        /// <summary>
        /// Does no checks here; all three strings, including the optional extraParameter, reach the
        /// repository exactly as given.
        /// </summary>
        public List<ReportingComment> GetManyReportingCommentsByField(string xmlFields, string searchField, string extraParameter = "")
        {
            return repository.GetManyReportingCommentsByField(xmlFields, searchField, extraParameter);
        }

        #region GetAll

        public List<ReportingComment> GetAll()
        {
            return repository.GetAllFromReportingComment();
        }
        #endregion

        #region InsertOne

        public ReportingComment InsertOne(ReportingComment domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        #endregion

        #region InsertMany

        /// <summary>
        /// Returns the same references that were passed in. A failing Add stops the loop, with
        /// earlier items already passed on.
        /// </summary>
        public List<ReportingComment> InsertMany(List<ReportingComment> domainObject)
        {
            List<ReportingComment> values = new List<ReportingComment>();
            foreach (ReportingComment item in domainObject)
            {
                repository.Add(item);
                values.Add(item);
            }
            return values;
        }
        #endregion

        #region UpdateOne

        public void UpdateOne(ReportingComment domainObject)
        {
            repository.Save(domainObject);
        }
        #endregion

        #region UpdateMany

        /// <summary>
        /// Saves in list order; an exception part way leaves earlier items saved.
        /// </summary>
        public void UpdateMany(List<ReportingComment> domainObject)
        {
            foreach (ReportingComment item in domainObject)
            {
                repository.Save(item);
            }
        }
        #endregion

        #region DeleteOne

        /// <summary>
        /// Only ReportingCommentID is read from the object.
        /// </summary>
        public void DeleteOne(ReportingComment domainObject)
        {
            repository.Remove(domainObject.ReportingCommentID);
        }
        #endregion

        #region DeleteMany

        /// <summary>
        /// Removes by id in list order; a failure part way leaves earlier ids removed.
        /// </summary>
        public void DeleteMany(List<ReportingComment> domainObject)
        {
            foreach (ReportingComment item in domainObject)
            {
                repository.Remove(item.ReportingCommentID);
            }
        }
        #endregion
        /// <summary>
        /// Builds one XML document with a fixed element order for each comment and sends it in a
        /// single repository call. Nullable numbers without a value become empty elements, e.g. no
        /// SecondRecordID gives &lt;SecondRecordID&gt;&lt;/SecondRecordID&gt;.
        /// </summary>
        public List<ReportingComment> ProcessManyReportingCommentXML(List<ReportingComment> items)
        {
            // The root tag is the builder's initial text, so no line break follows it. An empty
            // list yields just <ReportingComments></ReportingComments> followed by a line break.
            StringBuilder xmlbuilder = new StringBuilder("<ReportingComments>");

            foreach (ReportingComment item in items)
            {
                xmlbuilder.AppendLine("<ReportingComment>");
                // ReportingCommentID is written exactly as ToString gives it, with no HasValue
                // check.
                xmlbuilder.AppendLine("<ReportingCommentID>" + item.ReportingCommentID.ToString() + "</ReportingCommentID>");
                xmlbuilder.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");
                if (!item.RecordID.HasValue)
                {
                    xmlbuilder.AppendLine("<RecordID></RecordID>");
                }
                else
                {
                    xmlbuilder.AppendLine("<RecordID>" + item.RecordID.Value.ToString() + "</RecordID>");
                }
                if (!item.SecondRecordID.HasValue)
                {
                    xmlbuilder.AppendLine("<SecondRecordID></SecondRecordID>");
                }
                else
                {
                    xmlbuilder.AppendLine("<SecondRecordID>" + item.SecondRecordID.Value.ToString() + "</SecondRecordID>");
                }
                // Text fields are passed through ReplaceSepciaCharacterXML before they are
                // embedded.
                xmlbuilder.AppendLine("<Efficiency>" + Global.ReplaceSepciaCharacterXML(item.Efficiency) + "</Efficiency>");
                xmlbuilder.AppendLine("<Evaluation>" + Global.ReplaceSepciaCharacterXML(item.Evaluation) + "</Evaluation>");
                xmlbuilder.AppendLine("<Comment>" + Global.ReplaceSepciaCharacterXML(item.Comment) + "</Comment>");
                if (!item.ItemOrder.HasValue)
                {
                    xmlbuilder.AppendLine("<ItemOrder></ItemOrder>");
                }
                else
                {
                    xmlbuilder.AppendLine("<ItemOrder>" + item.ItemOrder.Value.ToString() + "</ItemOrder>");
                }
                xmlbuilder.AppendLine("<CommentTitle>" + Global.ReplaceSepciaCharacterXML(item.CommentTitle) + "</CommentTitle>");
                xmlbuilder.AppendLine("<TranslatedComment>" + Global.ReplaceSepciaCharacterXML(item.TranslatedComment) + "</TranslatedComment>");
                if (!item.Flags.HasValue)
                {
                    xmlbuilder.AppendLine("<Flags></Flags>");
                }
                else
                {
                    xmlbuilder.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                xmlbuilder.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (!item.CreatedOn.HasValue)
                {
                    xmlbuilder.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // Uses a 12-hour clock plus an AM/PM marker from the invariant culture, e.g.
                    // 14:05:09 on 2 March 2020 is written as "2020-03-02 02:05:09 PM".
                    xmlbuilder.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                xmlbuilder.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (!item.LastUpdatedOn.HasValue)
                {
                    xmlbuilder.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // Uses the same 12-hour invariant-culture pattern as CreatedOn, so whatever
                    // reads the document must parse both timestamps the same way.
                    xmlbuilder.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                // The three condition fields are written with no emptiness check. ActionRequired
                // below skips the helper when it is null or empty and writes an empty element
                // instead.
                xmlbuilder.AppendLine("<Condition>" + Global.ReplaceSepciaCharacterXML(item.Condition) + "</Condition>");
                xmlbuilder.AppendLine("<ConditionColour>" + Global.ReplaceSepciaCharacterXML(item.ConditionColour) + "</ConditionColour>");
                xmlbuilder.AppendLine("<FinalConditionColour>" + Global.ReplaceSepciaCharacterXML(item.FinalConditionColour) + "</FinalConditionColour>");
                if (String.IsNullOrEmpty(item.ActionRequired))
                {
                    xmlbuilder.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    xmlbuilder.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                xmlbuilder.AppendLine("</ReportingComment>");
            }

            xmlbuilder.AppendLine("</ReportingComments>");

            // The whole document goes to the repository at once, and its returned list is passed
            // back unchanged.
            return repository.ProcessManyReportingCommentXML(xmlbuilder.ToString());
        }

        /// <summary>
        /// Reads SearchInts 0 to 5, SearchStrings 0 to 2 and SearchBigInts 0 and 1 by position; any
        /// shorter collection makes the indexing throw.
        /// </summary>
        public List<ReportingComment> Search(WCFSearchParameter domainObject)
        {

            int? ReportingCommentID = domainObject.SearchInts[0];
            int? ItemOrder = domainObject.SearchInts[1];
            int? Flags = domainObject.SearchInts[2];
            int? CreatedBy = domainObject.SearchInts[3];
            int? LastUpdatedBy = domainObject.SearchInts[4];
            int? ActionRequired = domainObject.SearchInts[5];
            string BelongsTo = domainObject.SearchStrings[0];
            string Comment = domainObject.SearchStrings[1];
            string TranslatedComment = domainObject.SearchStrings[2];
            long? RecordID = domainObject.SearchBigInts[0];
            long? SecondRecordID = domainObject.SearchBigInts[1];

            // Arguments are positional and must match the repository's parameter order, which
            // starts with RecordID rather than the comment id. ReportingCommentID is paired with
            // BelongsTo, and ItemOrder with Comment, through SearchHelper.StringOp, each pair
            // filling one argument.
            return repository.GetReportingCommentSearch(RecordID,
                                                      SearchHelper.StringOp(ReportingCommentID, BelongsTo),
                                                      SecondRecordID,
                                                      SearchHelper.StringOp(ItemOrder, Comment),
                                                      Flags,
                                                      CreatedBy,
                                                      LastUpdatedBy,
                                                      ActionRequired, 
													  TranslatedComment);
        }
    }

}
