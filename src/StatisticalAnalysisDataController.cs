/*
 * Maps StatisticalAnalysis records onto one StatisticalAnalysisRepository held in a static field,
 * so every instance of the controller shares the repository the static constructor builds. Single
 * and batch reads, inserts, updates and deletes forward to it, and the batch forms make one call
 * per item. ProcessManyStatisticalAnalysisXML turns a whole list into one XML document for a
 * single repository call. Search unpacks a positional WCFSearchParameter into the repository's
 * search method, which SearchByChartSetID also calls with only the chart set filter.
 */
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{ 
	public class StatisticalAnalysisDataController : IDALDataBigIntController<StatisticalAnalysis>
	{
		/// <summary>
		/// Static, so it is shared by all instances; it is assigned once by the static constructor.
		/// </summary>
		static StatisticalAnalysisRepository repository;

		/// <summary>
		/// Builds one XML document with a &lt;StatisticalAnalysis&gt; element per item, in list
		/// order, sends it to the repository and returns whatever list comes back. A null list
		/// throws at the foreach. An empty list sends only the root open and close tags.
		/// </summary>
		public List<StatisticalAnalysis> ProcessManyStatisticalAnalysisXML(List<StatisticalAnalysis> items)
		{
			StringBuilder str = new StringBuilder("<StatisticalAnalysiss>");
			foreach (StatisticalAnalysis p in items)
			{
				
					str.AppendLine("<StatisticalAnalysis>");
					str.AppendLine("<StatisticalAnalysisID>"+ p.StatisticalAnalysisID.ToString() +"</StatisticalAnalysisID>");
				// Nullable id and numeric fields are left out entirely when they have no value,
				// whereas Active, CreatedOn and LastUpdatedOn below are written as empty elements.
				if(p.ChartSetID.HasValue)				
					str.AppendLine("<ChartSetID>"+ p.ChartSetID.Value.ToString() +"</ChartSetID>");
				if(p.ChartDataID.HasValue)				
					str.AppendLine("<ChartDataID>"+ p.ChartDataID.Value.ToString() +"</ChartDataID>");
					// Text fields are always written, after passing through
					// Global.ReplaceSepciaCharacterXML.
					str.AppendLine("<Description>"+ Global.ReplaceSepciaCharacterXML(p.Description)  +"</Description>");
				if(p.Mean.HasValue)				
					str.AppendLine("<Mean>"+ p.Mean.Value.ToString(CultureInfo.InvariantCulture) +"</Mean>");
				if(p.SigmaRMS.HasValue)				
					str.AppendLine("<SigmaRMS>"+ p.SigmaRMS.Value.ToString(CultureInfo.InvariantCulture) +"</SigmaRMS>");
				if(p.DataCount.HasValue)				
					str.AppendLine("<DataCount>"+ p.DataCount.Value.ToString() +"</DataCount>");
				if(p.DFValue.HasValue)				
					str.AppendLine("<DFValue>"+ p.DFValue.Value.ToString(CultureInfo.InvariantCulture) +"</DFValue>");
				if(p.DeltaAverage.HasValue)				
					str.AppendLine("<DeltaAverage>"+ p.DeltaAverage.Value.ToString(CultureInfo.InvariantCulture) +"</DeltaAverage>");
				if(p.DeltaSigma.HasValue)				
					str.AppendLine("<DeltaSigma>"+ p.DeltaSigma.Value.ToString(CultureInfo.InvariantCulture) +"</DeltaSigma>");
				if(p.Reproducibility.HasValue)				
					str.AppendLine("<Reproducibility>"+ p.Reproducibility.Value.ToString(CultureInfo.InvariantCulture) +"</Reproducibility>");
				if(p.Repeatability.HasValue)				
					str.AppendLine("<Repeatability>"+ p.Repeatability.Value.ToString(CultureInfo.InvariantCulture) +"</Repeatability>");
				if(p.PRValue.HasValue)				
					str.AppendLine("<PRValue>"+ p.PRValue.Value.ToString(CultureInfo.InvariantCulture) +"</PRValue>");
				if(p.TPIValue.HasValue)				
					str.AppendLine("<TPIValue>"+ p.TPIValue.Value.ToString(CultureInfo.InvariantCulture) +"</TPIValue>");
					str.AppendLine("<TPIevaluation>"+ Global.ReplaceSepciaCharacterXML(p.TPIevaluation)  +"</TPIevaluation>");
				if(p.XtwoActual.HasValue)				
					str.AppendLine("<XtwoActual>"+ p.XtwoActual.Value.ToString(CultureInfo.InvariantCulture) +"</XtwoActual>");
				if(p.XtwoCritical.HasValue)				
					str.AppendLine("<XtwoCritical>"+ p.XtwoCritical.Value.ToString(CultureInfo.InvariantCulture) +"</XtwoCritical>");
				if(p.ADRMSValue.HasValue)				
					str.AppendLine("<ADRMSValue>"+ p.ADRMSValue.Value.ToString(CultureInfo.InvariantCulture) +"</ADRMSValue>");
				if(p.ADMRValue.HasValue)				
					str.AppendLine("<ADMRValue>"+ p.ADMRValue.Value.ToString(CultureInfo.InvariantCulture) +"</ADMRValue>");
				str.AppendLine("<XtwoActualEvaluation>"+ Global.ReplaceSepciaCharacterXML(p.XtwoActualEvaluation)  +"</XtwoActualEvaluation>");
				if(p.StatusID.HasValue)				
					str.AppendLine("<StatusID>"+ p.StatusID.Value.ToString() +"</StatusID>");
				if(p.LocationID.HasValue)				
					str.AppendLine("<LocationID>"+ p.LocationID.Value.ToString() +"</LocationID>");
				if(p.DivisionID.HasValue)				
					str.AppendLine("<DivisionID>"+ p.DivisionID.Value.ToString() +"</DivisionID>");
				if(!p.Active.HasValue)
					str.AppendLine("<Active></Active>");
				else
					str.AppendLine("<Active>"+ p.Active.Value.ToString() +"</Active>");
				if(p.Flags.HasValue)				
					str.AppendLine("<Flags>"+ p.Flags.Value.ToString() +"</Flags>");
				if(!p.CreatedOn.HasValue)
					str.AppendLine("<CreatedOn></CreatedOn>");
				else
					str.AppendLine("<CreatedOn>"+ p.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) +"</CreatedOn>");
					str.AppendLine("<CreatedBy>"+ Global.ReplaceSepciaCharacterXML(p.CreatedBy)  +"</CreatedBy>");
				if(!p.LastUpdatedOn.HasValue)
					str.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
				else
					str.AppendLine("<LastUpdatedOn>"+ p.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) +"</LastUpdatedOn>");
					str.AppendLine("<LastUpdatedBy>"+ Global.ReplaceSepciaCharacterXML(p.LastUpdatedBy)  +"</LastUpdatedBy>");
					str.AppendLine("<ADRMSEvaluation>"+ Global.ReplaceSepciaCharacterXML(p.ADRMSEvaluation)  +"</ADRMSEvaluation>");
					str.AppendLine("<ADMREvaluation>"+ Global.ReplaceSepciaCharacterXML(p.ADMREvaluation)  +"</ADMREvaluation>");
				if(p.SitePrecision.HasValue)				
					str.AppendLine("<SitePrecision>"+ p.SitePrecision.Value.ToString(CultureInfo.InvariantCulture) +"</SitePrecision>");
				if(p.FValue.HasValue)				
					str.AppendLine("<FValue>"+ p.FValue.Value.ToString(CultureInfo.InvariantCulture) +"</FValue>");
				if(p.FCritical.HasValue)				
					str.AppendLine("<FCritical>"+ p.FCritical.Value.ToString(CultureInfo.InvariantCulture) +"</FCritical>");
				if(p.TValue.HasValue)				
					str.AppendLine("<TValue>"+ p.TValue.Value.ToString(CultureInfo.InvariantCulture) +"</TValue>");
				if(p.TCritical.HasValue)				
					str.AppendLine("<TCritical>"+ p.TCritical.Value.ToString(CultureInfo.InvariantCulture) +"</TCritical>");
					str.AppendLine("<FEvaluation>"+ Global.ReplaceSepciaCharacterXML(p.FEvaluation)  +"</FEvaluation>");
					str.AppendLine("<TEvaluation>"+ Global.ReplaceSepciaCharacterXML(p.TEvaluation)  +"</TEvaluation>");
				// Unlike the other text fields, a null or empty value becomes an empty element
				// without calling the replace helper.
				if(string.IsNullOrEmpty(p.ActionRequired))
					str.AppendLine("<ActionRequired></ActionRequired>");
				else
					str.AppendLine("<ActionRequired>"+ Global.ReplaceSepciaCharacterXML(p.ActionRequired)  +"</ActionRequired>");
				
					str.AppendLine("</StatisticalAnalysis>");
					
			}
			str.AppendLine("</StatisticalAnalysiss>");

			return repository.ProcessManyStatisticalAnalysisXML(str.ToString());
		}
		/// <summary>
		/// Fills only the second of the twelve search arguments, the position that carries the
		/// chart set id in Search; every other filter, paging and sorting argument is null.
		/// </summary>
		public List<StatisticalAnalysis> SearchByChartSetID(long ChartSetID )
		{
			return repository.GetStatisticalAnalysisSearch(null, ChartSetID, null, null, null, null, null, null, null, null, null, null);
		}

	   /// <summary>
	   /// Runs once before the class is first used and creates the shared repository that every
	   /// method below depends on.
	   /// </summary>
	   static StatisticalAnalysisDataController()
		{
			repository = new StatisticalAnalysisRepository("Oblavan");
		}

		
		public StatisticalAnalysis GetOne(long iD)
		{
			return repository.GetStatisticalAnalysisByStatisticalAnalysisID(iD);
		}

		/// <summary>
		/// Fetches each id with its own repository call, so results keep the input order, duplicate
		/// ids produce repeated entries, and an empty list returns an empty list. Only a null list
		/// is rejected.
		/// </summary>
		public List<StatisticalAnalysis> GetMany(List<long> iD)
		{
			if (iD == null)
			{
				throw new Exception("You must supply an id for StatisticalAnalysis.GetMany.");
			}
			List<StatisticalAnalysis> items = new List<StatisticalAnalysis>();

			foreach (long id in iD)
			{
				items.Add(repository.GetStatisticalAnalysisByStatisticalAnalysisID(id));
			}
			return items;
		}


		public List<StatisticalAnalysis> GetAll()
		{
			return repository.GetAllFromStatisticalAnalysis();
		}

		/// <summary>
		/// Returns the same instance that was passed to Add, so any values Add sets on it are
		/// visible to the caller.
		/// </summary>
		public StatisticalAnalysis InsertOne(StatisticalAnalysis domainObject)
		{
			repository.Add(domainObject);
			return domainObject;
		}

		/// <summary>
		/// Adds items one at a time and returns the same instances in input order; if an Add
		/// throws, items already added are not undone here.
		/// </summary>
		public List<StatisticalAnalysis> InsertMany(List<StatisticalAnalysis> domainObject)
		{
			 List<StatisticalAnalysis> items = new List<StatisticalAnalysis>();
			foreach(StatisticalAnalysis s in domainObject)
			{
			repository.Add(s);
			items.Add(s);
			}
			return items;
		}

		public void UpdateOne(StatisticalAnalysis domainObject)
		{
			repository.Save(domainObject);
		}
		public void UpdateMany(List<StatisticalAnalysis> domainObject)
		{
			foreach (StatisticalAnalysis s in domainObject)
			{
				repository.Save(s);
			}
		}
		public void DeleteOne(StatisticalAnalysis domainObject)
		{
			repository.Remove(domainObject.StatisticalAnalysisID);
		}
		public void DeleteMany(List<StatisticalAnalysis> domainObject)
		{
			foreach (StatisticalAnalysis s in domainObject)
			{
				repository.Remove(s.StatisticalAnalysisID);
			}
		}

			/// <summary>
			/// Reads filters by fixed position, so callers must fill SearchObjects, SearchInts,
			/// SearchStrings and SearchBigInts in exactly this order and to at least these indexes,
			/// or an index exception is thrown.
			/// </summary>
			public List<StatisticalAnalysis> Search(WCFSearchParameter domainObject)
			{
				// Unboxing cast: a null element gives null, and an element that is not a boolean
				// throws InvalidCastException.
				bool? Active = (bool?)domainObject.SearchObjects[0];
				int? SearchActionInt = domainObject.SearchInts[0];
				int? SearchDivisionID = domainObject.SearchInts[1];
				int? SearchLocationID = domainObject.SearchInts[2];
				int? SearchPageNumber = domainObject.SearchInts[3];
				int? SearchPageSize = domainObject.SearchInts[4];
				int? SearchSortOrder = domainObject.SearchInts[5];
				int? SearchStatusID = domainObject.SearchInts[6];
				string SearchActionString = domainObject.SearchStrings[0];
				string SearchSortColumn = domainObject.SearchStrings[1];
				long? SearchStatisticalAnalysisID = domainObject.SearchBigInts[0];
				long? SearchChartSetID = domainObject.SearchBigInts[1];
				long? SearchChartDataID = domainObject.SearchBigInts[2];
				// Arguments go to the repository in a different order from the one used to read
				// them. Page size and action string are merged by SearchHelper.StringOp into one
				// argument. The location id is narrowed to short while null stays null; in the
				// default unchecked context a value outside the short range wraps, so 40000
				// becomes -25536.
				return repository.GetStatisticalAnalysisSearch(SearchStatisticalAnalysisID,SearchChartSetID,SearchChartDataID,SearchHelper.StringOp(SearchPageSize, SearchActionString),SearchActionInt,SearchDivisionID,SearchLocationID == null ? null : ((short)SearchLocationID),Active,SearchPageNumber,SearchSortOrder,SearchStatusID,SearchSortColumn);
			}
	}
}
