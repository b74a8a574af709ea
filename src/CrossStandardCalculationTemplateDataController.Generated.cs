/*
 * Routes the generic long-keyed data-controller calls for CrossStandardCalculationTemplate records
 * to a single repository that every instance of the controller shares. The single-item methods
 * make one repository call each. The batch methods loop over their input and call the repository
 * once per item, so a failure partway through leaves the earlier items already processed. Search
 * takes values from fixed positions in the arrays of a WCFSearchParameter and passes them to the
 * repository's search method.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	public class CrossStandardCalculationTemplateDataController : IDALDataBigIntController<CrossStandardCalculationTemplate>
	{
		/// <summary>
		/// Static, so every controller instance uses this one repository. The static constructor
		/// builds it once, before the first use of the class. If that constructor throws, every
		/// later use of the type fails with a TypeInitializationException.
		/// </summary>
		private static DataAccess.CrossStandardCalculationTemplateRepository repository;
		static CrossStandardCalculationTemplateDataController()
		{
			repository = new DataAccess.CrossStandardCalculationTemplateRepository("Oblavan");
		}

		public CrossStandardCalculationTemplate GetOne(long iD)
		{
			return repository.GetCrossStandardCalculationTemplateByCrossStandardCalculationTemplateID(iD);
		}

		/// <summary>
		/// Each ID in the input triggers one repository lookup, and the results keep the input
		/// order. A duplicate ID is looked up twice and appears twice, and an empty list returns an
		/// empty list.
		/// </summary>
		public List<CrossStandardCalculationTemplate> GetMany(List<long> iD)
		{
			// Only a null list is rejected, with a plain Exception. An empty list passes this
			// check.
			if(iD == null)
			{
				throw new Exception("You must supply an id for CrossStandardCalculationTemplate.GetMany.");
			}
			else
			{
				List<CrossStandardCalculationTemplate> newList = new List<CrossStandardCalculationTemplate>();
				foreach(long ID in iD)
				{
					// Whatever the repository returns for an ID is added as it is, with no
					// filtering here.
					newList.Add(repository.GetCrossStandardCalculationTemplateByCrossStandardCalculationTemplateID(ID));
				}
				return newList;
			}
		}

		public List<CrossStandardCalculationTemplate> GetAll()
		{
			return repository.GetAllFromCrossStandardCalculationTemplate();
		}

		public CrossStandardCalculationTemplate InsertOne(CrossStandardCalculationTemplate domainObject)
		{
			repository.Add(domainObject);
			// Returns the argument itself rather than reading the record back from the store.
			return domainObject;
		}

		/// <summary>
		/// Returns a new list that holds the same object references in the input order. A null list
		/// makes the foreach throw a NullReferenceException.
		/// </summary>
		public List<CrossStandardCalculationTemplate> InsertMany(List<CrossStandardCalculationTemplate> domainObject)
		{
			List<CrossStandardCalculationTemplate> newList = new List<CrossStandardCalculationTemplate>();
			foreach(CrossStandardCalculationTemplate CrossStandardCalculationTemplate in domainObject)
			{
				repository.Add(CrossStandardCalculationTemplate);
				newList.Add(CrossStandardCalculationTemplate);
			}
			return newList;
		}

		public void UpdateOne(CrossStandardCalculationTemplate domainObject)
		{
			repository.Save(domainObject);
		}

		public void UpdateMany(List<CrossStandardCalculationTemplate> domainObject)
		{
			foreach(CrossStandardCalculationTemplate CrossStandardCalculationTemplate in domainObject)
			{
				repository.Save(CrossStandardCalculationTemplate);
			}
		}

		/// <summary>
		/// Only the ID is used for the delete, so the object's other fields have no effect.
		/// </summary>
		public void DeleteOne(CrossStandardCalculationTemplate domainObject)
		{
			repository.Remove(domainObject.CrossStandardCalculationTemplateID);
		}

		public void DeleteMany(List<CrossStandardCalculationTemplate> domainObject)
		{
			foreach(CrossStandardCalculationTemplate CrossStandardCalculationTemplate in domainObject)
			{
				repository.Remove(CrossStandardCalculationTemplate.CrossStandardCalculationTemplateID);
			}
		}

		//Generated search functions

		public List<CrossStandardCalculationTemplate> Search(ServiceObjects.WCFSearchParameter domainObject)
		{
			// SearchObjects must be an object[] whose element 0 is null or a boxed bool. Any other
			// type throws an InvalidCastException.
			bool? isActive = (bool?)((object[])domainObject.SearchObjects)[0];
			// Each slot index is an agreement with the code that fills the parameter, and a
			// collection that is too short fails on this read. Even slots from 0 to 4 hold values
			// and the odd slots after them hold operators; slot 6 is a value.
			int? crossStandardCalculationTemplateTypeID = domainObject.SearchInts[0];
			int? crossStandardCalculationTemplateTypeID_Op = domainObject.SearchInts[1];
			int? equipmentTypeID = domainObject.SearchInts[2];
			int? equipmentTypeID_Op = domainObject.SearchInts[3];
			int? flags = domainObject.SearchInts[4];
			int? flags_Op = domainObject.SearchInts[5];
			int? methodID = domainObject.SearchInts[6];
			string equation = domainObject.SearchStrings[0];
			string equationNode = domainObject.SearchStrings[1];
			string keyComponent = domainObject.SearchStrings[2];
			long? crossStandardCalculationTemplateID = domainObject.SearchBigInts[0];
			long? schemeID = domainObject.SearchBigInts[1];
			// Arguments are passed by position in the repository's parameter order, which differs
			// from the order in which they were read. Moving one argument silently changes which
			// filter it feeds. SearchHelper.StringOp takes an int? and a string, and its result is
			// passed where a plain string would go.
			return repository.GetCrossStandardCalculationTemplateSearch(crossStandardCalculationTemplateID, SearchHelper.StringOp(equipmentTypeID_Op, equation), equationNode, crossStandardCalculationTemplateTypeID, schemeID, isActive, crossStandardCalculationTemplateTypeID_Op, flags, equipmentTypeID, flags_Op, methodID, keyComponent);
		}
	}
}
