/*
 * Exposes inspection-location records through the generic IDALDataController contract by
 * forwarding each call to one InspectionLocationRepository held in a static field, so every
 * controller instance shares the same repository. Single and batch reads, inserts, updates and
 * deletes map onto repository calls, and the batch methods loop in list order.
 * ProcessManyInspectionLocationXML turns a whole list into one XML string and makes a single
 * repository call. Search unpacks positional arrays from a WCFSearchParameter into the
 * repository's search method.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BraveNor.LIMS.DAL.DataAccess;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InspectionLocationDataController : IDALDataController<InspectionLocation>
    {
        /// <summary>
        /// Shared by all instances of the controller; it is assigned in the static constructor and
        /// not reassigned anywhere in this class.
        /// </summary>
        private static InspectionLocationRepository repository;

        /// <summary>
        /// Runs once, before the class is first used, so the repository exists before any instance
        /// method runs; if the repository constructor throws, the type cannot be initialised and
        /// every later use fails with a TypeInitializationException.
        /// </summary>
        static InspectionLocationDataController()
        {
            repository = new InspectionLocationRepository("Oblavan");
        }


		public InspectionLocation GetOne(int iD)
		{
			return repository.GetInspectionLocationByInspectionLocationID(iD);
		}

		public List<InspectionLocation> GetMany(List<int> iD)
		{
			// Only a null list is rejected; an empty list gives an empty result.
			if(iD == null)
			{
				throw new Exception("You must supply an id for InspectionLocation.GetMany.");
			}
			List<InspectionLocation> list = new List<InspectionLocation>();
			
			// One repository lookup per ID, in input order, so [3, 3, 7] makes three calls and
			// returns three entries, the first two for ID 3.
			foreach(int id in iD)
			{
				list.Add(repository.GetInspectionLocationByInspectionLocationID(id));
			}
			
			return list;
		}

		public List<InspectionLocation> GetAll()
		{
			return repository.GetAllFromInspectionLocation();
		}
		
		public InspectionLocation InsertOne(InspectionLocation domainObject)
		{
			repository.Add(domainObject);
			// Returns the same reference it was given, so the caller sees whatever state Add
			// leaves on the object.
			return domainObject;
		}
		
		public List<InspectionLocation> InsertMany(List<InspectionLocation> domainObject)
		{
			List<InspectionLocation> list = new List<InspectionLocation>();
			
			// A null list fails at the foreach with a NullReferenceException; if Add throws for
			// one item, the items before it have already been passed to Add and the rest are not.
			foreach(InspectionLocation item in domainObject)
			{
				repository.Add(item);
				list.Add(item);
			}
			
			return list;
		}
		
		public void UpdateOne(InspectionLocation domainObject)
		{
			repository.Save(domainObject);
		}
		
		public void UpdateMany(List<InspectionLocation> domainObject)
		{
			foreach(InspectionLocation item in domainObject)
			{
				repository.Save(item);
			}
		}
		
		public void DeleteOne(InspectionLocation domainObject)
		{
			// Only the ID is used, so the other fields of the object play no part in the delete.
			repository.Remove(domainObject.InspectionLocationID);
		}
		
		public void DeleteMany(List<InspectionLocation> domainObject)
		{
			foreach(InspectionLocation item in domainObject)
			{
				repository.Remove(item.InspectionLocationID);
			}
		}

        public List<InspectionLocation> ProcessManyInspectionLocationXML(List<InspectionLocation> items)
        {

            // The root tag comes from the constructor and each element from AppendLine, so the
            // element names and order here make up the document the repository receives; an empty
            // list gives only the root pair.
            System.Text.StringBuilder xml = new System.Text.StringBuilder("<InspectionLocations>");

            foreach (InspectionLocation item in items)
            {
                xml.AppendLine("<InspectionLocation>");
                xml.AppendLine("<InspectionLocationID>" + item.InspectionLocationID.ToString() + "</InspectionLocationID>");

                // String fields pass through Global.ReplaceSepciaCharacterXML before going between
                // tags, while numbers and dates are written directly.
                xml.AppendLine("<InspectionLocationName>" + Global.ReplaceSepciaCharacterXML(item.InspectionLocationName) + "</InspectionLocationName>");

                xml.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(item.Description) + "</Description>");

                // A nullable with no value becomes an empty element instead of being left out, so
                // every child element appears for each item; an Active of true is written as
                // "True".
                if (!item.Active.HasValue)
                {
                    xml.AppendLine("<Active></Active>");
                }
                else
                {
                    xml.AppendLine("<Active>" + item.Active.Value.ToString() + "</Active>");
                }


                if (!item.Flags.HasValue)
                {
                    xml.AppendLine("<Flags></Flags>");
                }
                else
                {
                    xml.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }


                if (!item.CreatedOn.HasValue)
                {
                    xml.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // Uses a 12-hour clock with an AM/PM marker under the invariant culture. For
                    // example, 14:05:09 on 3 March 2020 is written as "2020-03-03 02:05:09 PM".
                    xml.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</CreatedOn>");
                }

                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");

                if (!item.LastUpdatedOn.HasValue)
                {
                    xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    xml.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }

                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");

                xml.AppendLine("<InspectionLocationTypeName>" + Global.ReplaceSepciaCharacterXML(item.InspectionLocationTypeName) + "</InspectionLocationTypeName>");


                if (!item.DivisionID.HasValue)
                {
                    xml.AppendLine("<DivisionID></DivisionID>");
                }
                else
                {
                    xml.AppendLine("<DivisionID>" + item.DivisionID.Value.ToString() + "</DivisionID>");
                }

                xml.AppendLine("<Country>" + Global.ReplaceSepciaCharacterXML(item.Country) + "</Country>");
                xml.AppendLine("<City>" + Global.ReplaceSepciaCharacterXML(item.City) + "</City>");


                // ActionRequired is checked for null or empty first, so both null and "" give an
                // empty element without calling the helper.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    xml.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }

                xml.AppendLine("</InspectionLocation>");

            }
            xml.AppendLine("</InspectionLocations>");

            // The whole batch reaches the repository in one call, and the list it returns is this
            // method's result.
            return repository.ProcessManyInspectionLocationXML(xml.ToString());

        }

        public List<InspectionLocation> Search(WCFSearchParameter domainObject)
        {
			// Each value comes from a fixed position in the parameter arrays, so callers must fill
			// SearchObjects, SearchInts and SearchStrings in exactly this layout; for example,
			// SearchInts[3] is the operator paired with SearchStrings[0]. The cast unboxes
			// SearchObjects[0], which works for a boxed bool or null and throws
			// InvalidCastException for any other type.
			bool? _Active = (bool?)domainObject.SearchObjects[0];
			int? _InspectionLocationID = domainObject.SearchInts[0];
			int? _InspectionLocationTypeID = domainObject.SearchInts[1];
			int? _DivisionID = domainObject.SearchInts[2];
			int? _InspectionLocationNameOperator = domainObject.SearchInts[3];
			int? _DescriptionOperator = domainObject.SearchInts[4];
			int? _LastUpdatedByOperator = domainObject.SearchInts[5];
			int? _CreatedOnOperator = domainObject.SearchInts[6];
			int? _LastUpdatedOnOperator = domainObject.SearchInts[7];
			int? _CountryOperator = domainObject.SearchInts[8];
			int? _CityOperator = domainObject.SearchInts[9];
			string _InspectionLocationName = domainObject.SearchStrings[0];
			string _Description = domainObject.SearchStrings[1];
			string _LastUpdatedBy = domainObject.SearchStrings[2];
			string _ActionRequired = domainObject.SearchStrings[3];
			string _Country = domainObject.SearchStrings[4];
			string _City = domainObject.SearchStrings[5];
            // Each operator and text pair is combined by SearchHelper.StringOp before being passed
            // on; the (short?) cast narrows DivisionID, so values outside the short range cannot
            // pass through unchanged.
            return repository.GetInspectionLocationSearch(_InspectionLocationID, SearchHelper.StringOp(_InspectionLocationNameOperator, _InspectionLocationName), SearchHelper.StringOp(_DescriptionOperator, _Description), _Active, _InspectionLocationTypeID, SearchHelper.StringOp(_LastUpdatedByOperator, _LastUpdatedBy), (short?)_DivisionID , _CreatedOnOperator , _LastUpdatedOnOperator , _ActionRequired, SearchHelper.StringOp(_CountryOperator, _Country), SearchHelper.StringOp(_CityOperator, _City));
        }

       
        }
}
