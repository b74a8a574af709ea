/*
 * Stores TrackingProcessTemplate records through the IDALDataController contract, keyed by
 * TrackingProcessTemplateAutoID rather than TrackingProcessTemplateID. Ordinary reads and writes
 * forward to one static repository shared by all instances. The batch path
 * ProcessManyTrackingProcessTemplateXML instead serializes a whole list into a single XML string
 * and hands it to the repository in one call, returning the list the repository produces. Search
 * maps positional WCFSearchParameter slots onto the repository's arguments.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class TrackingProcessTemplateDataController : IDALDataController<TrackingProcessTemplate>
	{
		private static BraveNor.LIMS.DAL.DataAccess.TrackingProcessTemplateRepository repository;
		
        static TrackingProcessTemplateDataController()
        {
            repository = new TrackingProcessTemplateRepository("Oblavan");
        }
        public TrackingProcessTemplate GetOne(Int32 iD)
        {
			// Looks up by TrackingProcessTemplateAutoID. DeleteOne and DeleteMany remove by the
			// same field, not by TrackingProcessTemplateID.
			return repository.GetTrackingProcessTemplateByTrackingProcessTemplateAutoID(iD);
		}
		public List<TrackingProcessTemplate> GetMany(List<Int32> iD)
        {
			// A null list throws; an empty list returns an empty list.
			if(iD == null) 
            {
				throw new System.Exception("You must supply an id for TrackingProcessTemplate.GetMany.");
			}
			List<TrackingProcessTemplate> retVal = new List<TrackingProcessTemplate>();
			foreach (Int32 item in iD)
            {
			   retVal.Add(repository.GetTrackingProcessTemplateByTrackingProcessTemplateAutoID(item));
            }
			return retVal;
		}
		public List<TrackingProcessTemplate> GetAll()
        {
			return repository.GetAllFromTrackingProcessTemplate();
		}
		public TrackingProcessTemplate InsertOne
            (
                TrackingProcessTemplate domainObject
            )
        {
			repository.Add(domainObject);
            return domainObject;
		}
		public List<TrackingProcessTemplate> InsertMany(List<TrackingProcessTemplate> domainObject)
        {
			List<TrackingProcessTemplate> retVal = new List<TrackingProcessTemplate>();
            foreach (TrackingProcessTemplate item in domainObject)
            {
                // Unlike the XML batch below, this issues one Add per item and returns the input
                // objects themselves.
                repository.Add(item);
                retVal.Add(item);
            }
            return retVal;
		}

		public void UpdateOne(TrackingProcessTemplate domainObject)
        {
		    repository.Save(domainObject);
		}

		public void UpdateMany(List<TrackingProcessTemplate> domainObject)
        {
            foreach (TrackingProcessTemplate item in domainObject)
            {
                repository.Save(item);
            }
        }

		public void DeleteOne(TrackingProcessTemplate domainObject)
        {
			repository.Remove(domainObject.TrackingProcessTemplateAutoID);
		}

		public void DeleteMany(List<TrackingProcessTemplate> domainObject)
        {
            foreach (TrackingProcessTemplate item in domainObject)
            {
                repository.Remove(item.TrackingProcessTemplateAutoID);
            }
		}

		public List<TrackingProcessTemplate> ProcessManyTrackingProcessTemplateXML(List<TrackingProcessTemplate> items)
        {
            // The root tag is written without a line break, so the first child element follows it
            // directly. A null list throws at the foreach, while an empty list still sends a root
            // element with no children.
            StringBuilder xml = new StringBuilder("<TrackingProcessTemplates>");

            foreach (TrackingProcessTemplate item in items)
            {
                xml.AppendLine("<TrackingProcessTemplate>");
                xml.AppendLine("<TrackingProcessTemplateAutoID>" + item.TrackingProcessTemplateAutoID.ToString() + "</TrackingProcessTemplateAutoID>");
                xml.AppendLine("<TrackingProcessTemplateID>" + item.TrackingProcessTemplateID.ToString() + "</TrackingProcessTemplateID>");
                xml.AppendLine("<TrackingProcessID>" + item.TrackingProcessID.ToString() + "</TrackingProcessID>");
                xml.AppendLine("<TrackingChildProcessID>" + item.TrackingChildProcessID.ToString() + "</TrackingChildProcessID>");
                xml.AppendLine("<Sequence>" + item.Sequence.ToString() + "</Sequence>");
                // An unset nullable number becomes an empty element: Flags null gives
                // "<Flags></Flags>" and Flags 3 gives "<Flags>3</Flags>". LocationID and the two
                // dates follow the same rule.
                if (item.Flags == null)
                    xml.AppendLine("<Flags></Flags>");
                else xml.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");

                // Free-text fields go through Global.ReplaceSepciaCharacterXML before being
                // embedded, because the text is concatenated straight into the markup with no XML
                // writer.
                xml.AppendLine("<TrackingProcessTemplateName>" + Global.ReplaceSepciaCharacterXML(item.TrackingProcessTemplateName) + "</TrackingProcessTemplateName>");
                if (item.LocationID == null)
                    xml.AppendLine("<LocationID></LocationID>");
                else xml.AppendLine("<LocationID>" + item.LocationID.Value.ToString() + "</LocationID>");

                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                // The date uses a 12-hour clock with an AM/PM marker, e.g. 2:05 PM becomes "...
                // 02:05:00 PM"; the marker text comes from the invariant culture.
                if (item.CreatedOn == null)
                    xml.AppendLine("<CreatedOn></CreatedOn>");
                else xml.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");

                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (item.LastUpdatedOn == null)
                    xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else xml.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                // Only ActionRequired is tested with IsNullOrEmpty, so both null and "" produce an
                // empty element without calling the character replacement.
                if (string.IsNullOrEmpty(item.ActionRequired))
                    xml.AppendLine("<ActionRequired></ActionRequired>");
                else xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");

                // The element names and nesting built here are exactly what the repository
                // receives, so renaming a tag changes the document it is given.
                xml.AppendLine("</TrackingProcessTemplate>");
            }
            xml.AppendLine("</TrackingProcessTemplates>");

            // The returned list comes from the repository rather than from the items argument.
            return repository.ProcessManyTrackingProcessTemplateXML(xml.ToString());
        }

		public List<TrackingProcessTemplate> Search(WCFSearchParameter domainObject)
        {
			// SearchInts[0] through [3] pass through in order. SearchInts[4] pairs with
			// SearchStrings[0] via SearchHelper.StringOp, and then SearchInts[5] through [7] and
			// SearchStrings[1] follow. The parameter needs at least eight SearchInts and two
			// SearchStrings.
			return repository.GetTrackingProcessTemplateSearch(
			    domainObject.SearchInts[0],
			    domainObject.SearchInts[1],
			    domainObject.SearchInts[2],
			    domainObject.SearchInts[3],
			    SearchHelper.StringOp(domainObject.SearchInts[4], domainObject.SearchStrings[0]),
			    domainObject.SearchInts[5],
			    domainObject.SearchInts[6],
			    domainObject.SearchInts[7],
			    domainObject.SearchStrings[1]
		        );
		}
    }
}
