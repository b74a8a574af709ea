/*
 * Gives read, insert, update, delete, bulk XML processing and search access to food sample
 * records. Every call is passed to one static repository shared by all instances. The list methods
 * loop over their input and make one repository call per item, with no transaction around the
 * loop. ProcessManySampleFoodXML builds a single XML document from a list and hands it to the
 * repository in one call. Search unpacks positional values from a search parameter object into
 * named filters, pairs each text filter with its operator code, and forwards everything in a fixed
 * argument order.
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
    public class SampleFoodDataController : IDALDataBigIntController<SampleFood>
    {
        /// <summary>
        /// Static and shared by every instance. It is assigned once in the static constructor and
        /// not reassigned anywhere else here.
        /// </summary>
        private static SampleFoodRepository repository;

        /// <summary>
        /// Initializes the <see cref="SampleFoodDataController" /> class.
        /// </summary>
        static SampleFoodDataController()
        {
            // The static constructor runs once, before the first use of the class.
            repository = new SampleFoodRepository("Oblavan");
        }

        /// <summary>
        /// Gets the SampleFood object based on  the SampleID.
        /// </summary>
        /// <param name="iD">The LongID.</param>
        /// <returns></returns>
        public SampleFood GetOne(long iD)
        {
            return repository.GetSampleFoodBySampleID(iD);
        }

        /// <summary>
        /// Gets list of SampleFood objects based on supplied comma seperated list of SampleID.
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        [Obsolete]
        public List<SampleFood> GetMany(List<long> iD)
        {
            // A null list throws a plain Exception. An empty list returns an empty list without
            // touching the repository.
            if (iD == null) { throw new Exception("You must supply an id for SampleFood.GetMany."); }

            List<SampleFood> retvalues = new List<SampleFood>();

            // Makes one repository lookup per id, in input order, so a duplicate id yields a
            // duplicate entry in the result.
            foreach (long ID in iD)
            {
                retvalues.Add(repository.GetSampleFoodBySampleID(ID));
            }

            return retvalues;
        }

        /// <summary>
        /// Gets Food samples by supplied comma seperated list of SampleID.
        /// </summary>
        /// <param name="iDs">A comma seperated string.</param>
        /// <returns></returns>
        public List<SampleFood> GetMany(string iDs)
        {
            List<SampleFood> retvalues = new List<SampleFood>();

            // A null or empty string returns a new empty list with no repository call. A
            // whitespace-only string is not caught here and is passed on.
            if (string.IsNullOrEmpty(iDs)) { return retvalues; }

            // The empty list created above is discarded on this path, and the repository's own
            // list is returned.
            return repository.GetManySampleFoodBySampleIDs(iDs);
        }

        /// <summary>
        /// Gets Food Samples by JobID.
        /// </summary>
        /// <param name="jobID">The job identifier.</param>
        /// <returns></returns>
        public List<SampleFood> GetManyByJobID(long jobID)
        {
            // Only the second argument is set, and it matches the JobID slot in the call Search
            // makes. Every other filter is null.
            return repository.GetSampleFoodSearch(null, jobID, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
        }

        /// <summary>
        /// Gets all SampleFood objects.
        /// </summary>
        /// <returns></returns>
        public List<SampleFood> GetAll()
        {
            return repository.GetAllFromSampleFood();
        }

        /// <summary>
        /// Inserts a new Sample_foodr.
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public SampleFood InsertOne(SampleFood domainObject)
        {
            // Returns the same object it was given, after the repository's Add has run on it.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Insert multiple SampleFood items.
        /// </summary>
        /// <param name="domainObject">The Sample_foodr to Create.</param>
        /// <returns></returns>
        public List<SampleFood> InsertMany(List<SampleFood> domainObject)
        {
            // A null list throws when the loop starts. The result holds the same objects as the
            // input, in the same order.
            List<SampleFood> retValues = new List<SampleFood>();

            foreach (SampleFood item in domainObject)
            {
                // Each item is a separate Add call. If an exception occurs partway through, later
                // items are not attempted.
                repository.Add(item);
                retValues.Add(item);
            }

            return retValues;
        }

        /// <summary>
        /// Updates the SampleFood object.
        /// </summary>
        /// <param name="domainObject">The SampleFood.</param>
        public void UpdateOne(SampleFood domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update multiple SampleFood items.
        /// </summary>
        /// <param name="domainObject">The Sample_foodr to Update.</param>
        public void UpdateMany(List<SampleFood> domainObject)
        {
            foreach (SampleFood entity in domainObject)
            {
                // Each entity is saved with its own call, in list order.
                repository.Save(entity);
            }
        }

        /// <summary>
        /// Deletes the SampleFood object.
        /// </summary>
        /// <param name="domainObject">The SampleFood.</param>
        public void DeleteOne(SampleFood domainObject)
        {
            // Only SampleID is used to find the row. A null argument throws before the repository
            // is called.
            repository.Remove(domainObject.SampleID);
        }

        /// <summary>
        /// Delete multiple SampleFood items.
        /// </summary>
        /// <param name="domainObject">The Sample_foodr to Delete.</param>
        public void DeleteMany(List<SampleFood> domainObject)
        {
            foreach (SampleFood entity in domainObject)
            {
                // Removes by SampleID one entity at a time. An exception stops the loop, so later
                // entities are not removed.
                repository.Remove(entity.SampleID);
            }
        }

        /// <summary>
        /// Processes the many SampleFood samples in XML.
        /// </summary>
        /// <param name="items">The samples.</param>
        public List<SampleFood> ProcessManySampleFoodXML(List<SampleFood> items)
        {
            // The root start tag is written with no newline after it. Each AppendLine below adds
            // one element followed by a line break.
            StringBuilder sb = new StringBuilder("<SampleFoods>");

            foreach (SampleFood sampleFood in items)
            {
                sb.AppendLine("<SampleFood>");

                // SampleID is written with ToString and does not go through the special-character
                // helper.
                sb.AppendLine("<SampleID>" + sampleFood.SampleID.ToString() + "</SampleID>");
                // Text fields go through Global.ReplaceSepciaCharacterXML before they are placed
                // between tags. Numeric, boolean and date values do not.
                sb.AppendLine("<BSGrade>" + Global.ReplaceSepciaCharacterXML(sampleFood.BSGrade) + "</BSGrade>");

                // A null nullable field writes an empty element instead of omitting it, so every
                // sample carries the same set of elements.
                if (!sampleFood.ManufactureDate.HasValue)
                {
                    sb.AppendLine("<ManufactureDate></ManufactureDate>");
                }
                else
                {
                    // The date uses a 12-hour clock with an AM/PM designator. For example, fourteen
                    // hours five minutes renders as "02:05:00 PM". The designator comes from the
                    // invariant culture.
                    sb.AppendLine("<ManufactureDate>" + sampleFood.ManufactureDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</ManufactureDate>");
                }

                // A null text field is passed straight to the helper, so its output for null
                // decides the element content.
                sb.AppendLine("<OtherInformation>" + Global.ReplaceSepciaCharacterXML(sampleFood.OtherInformation) + "</OtherInformation>");
                sb.AppendLine("<ModeOfPacking>" + Global.ReplaceSepciaCharacterXML(sampleFood.ModeOfPacking) + "</ModeOfPacking>");
                sb.AppendLine("<ScientificName>" + Global.ReplaceSepciaCharacterXML(sampleFood.ScientificName) + "</ScientificName>");

                if (!sampleFood.SamplingByLab.HasValue)
                {
                    sb.AppendLine("<SamplingByLab></SamplingByLab>");
                }
                else
                {
                    // Boolean ToString writes "True" or "False" with a leading capital.
                    sb.AppendLine("<SamplingByLab>" + sampleFood.SamplingByLab.Value.ToString() + "</SamplingByLab>");
                }

                sb.AppendLine("<Ingredients>" + Global.ReplaceSepciaCharacterXML(sampleFood.Ingredients) + "</Ingredients>");
                sb.AppendLine("<Nutritions>" + Global.ReplaceSepciaCharacterXML(sampleFood.Nutritions) + "</Nutritions>");

                if (!sampleFood.IsVegetarian.HasValue)
                {
                    sb.AppendLine("<IsVegetarian></IsVegetarian>");
                }
                else
                {
                    sb.AppendLine("<IsVegetarian>" + sampleFood.IsVegetarian.Value.ToString() + "</IsVegetarian>");
                }

                sb.AppendLine("<Additives>" + Global.ReplaceSepciaCharacterXML(sampleFood.Additives) + "</Additives>");

                if (!sampleFood.BestBefore.HasValue)
                {
                    sb.AppendLine("<BestBefore></BestBefore>");
                }
                else
                {
                    // BestBefore uses the same 12-hour invariant-culture format as
                    // ManufactureDate. CreatedOn and LastUpdatedOn below use it too.
                    sb.AppendLine("<BestBefore>" + sampleFood.BestBefore.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</BestBefore>");
                }

                sb.AppendLine("<CountryOfOrigin>" + Global.ReplaceSepciaCharacterXML(sampleFood.CountryOfOrigin) + "</CountryOfOrigin>");
                sb.AppendLine("<RegulationCategory>" + Global.ReplaceSepciaCharacterXML(sampleFood.RegulationCategory) + "</RegulationCategory>");
                sb.AppendLine("<RegulationNo>" + Global.ReplaceSepciaCharacterXML(sampleFood.RegulationNo) + "</RegulationNo>");
                sb.AppendLine("<Remarks>" + Global.ReplaceSepciaCharacterXML(sampleFood.Remarks) + "</Remarks>");

                if (!sampleFood.IsRegConformed.HasValue)
                {
                    sb.AppendLine("<IsRegConformed></IsRegConformed>");
                }
                else
                {
                    sb.AppendLine("<IsRegConformed>" + sampleFood.IsRegConformed.Value.ToString() + "</IsRegConformed>");
                }

                sb.AppendLine("<Brand>" + Global.ReplaceSepciaCharacterXML(sampleFood.Brand) + "</Brand>");
                sb.AppendLine("<TestRequested>" + Global.ReplaceSepciaCharacterXML(sampleFood.TestRequested) + "</TestRequested>");
                sb.AppendLine("<SealCondition>" + Global.ReplaceSepciaCharacterXML(sampleFood.SealCondition) + "</SealCondition>");

                if (!sampleFood.IsSigned.HasValue)
                {
                    sb.AppendLine("<IsSigned></IsSigned>");
                }
                else
                {
                    sb.AppendLine("<IsSigned>" + sampleFood.IsSigned.Value.ToString() + "</IsSigned>");
                }

                sb.AppendLine("<Standard>" + Global.ReplaceSepciaCharacterXML(sampleFood.Standard) + "</Standard>");

                if (!sampleFood.Flags.HasValue)
                {
                    sb.AppendLine("<Flags></Flags>");
                }
                else
                {
                    // Flags is written with its default ToString and no culture argument.
                    sb.AppendLine("<Flags>" + sampleFood.Flags.Value.ToString() + "</Flags>");
                }

                if (!sampleFood.CreatedOn.HasValue)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    sb.AppendLine("<CreatedOn>" + sampleFood.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }

                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(sampleFood.CreatedBy) + "</CreatedBy>");

                if (!sampleFood.LastUpdatedOn.HasValue)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedOn>" + sampleFood.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }

                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(sampleFood.LastUpdatedBy) + "</LastUpdatedBy>");
                sb.AppendLine("<ReceiptCondition>" + Global.ReplaceSepciaCharacterXML(sampleFood.ReceiptCondition) + "</ReceiptCondition>");
                sb.AppendLine("<SampleCondition>" + Global.ReplaceSepciaCharacterXML(sampleFood.SampleCondition) + "</SampleCondition>");

                // Unlike the other text fields, ActionRequired is checked first, so a null or
                // empty value produces an empty element without calling the helper.
                if (string.IsNullOrEmpty(sampleFood.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(sampleFood.ActionRequired) + "</ActionRequired>");
                }

                sb.AppendLine("</SampleFood>");
            }

            // The root end tag closes the document after the last sample. An empty list yields
            // only the root start and end tags.
            sb.AppendLine("</SampleFoods>");

            // The whole document goes to the repository in one call, and the list it returns is
            // passed back unchanged.
            return repository.ProcessManySampleFoodXML(sb.ToString());
        }

        /// <summary>
        /// Allows dynamic searching of SampleFoods
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<SampleFood> Search(WCFSearchParameter domainObject)
        {
            // Each value is cast from object. A null entry becomes null and a boxed bool becomes
            // its value. Any other type throws InvalidCastException.
            bool? SamplingByLab = (bool?)domainObject.SearchObjects[0];
            bool? IsVegetarian = (bool?)domainObject.SearchObjects[1];
            bool? IsRegConformed = (bool?)domainObject.SearchObjects[2];
            bool? IsSigned = (bool?)domainObject.SearchObjects[3];

            // Fixed positions are read, so the parameter object must supply at least 4 objects, 18
            // ints, 16 strings, 2 big ints and 2 dates. Shorter collections throw when indexed.
            int? ActionRequiredID = domainObject.SearchInts[0];
            // Operator codes at SearchInts 1 to 15 pair with SearchStrings 0 to 14, offset by one.
            // For example, SearchInts[1] pairs with SearchStrings[0] for BSGrade, and
            // SearchInts[15] pairs with SearchStrings[14] for Standard.
            int? BSGradeOperator = domainObject.SearchInts[1];
            int? OtherInformationOperator = domainObject.SearchInts[2];
            int? ModeOfPackingOperator = domainObject.SearchInts[3];
            int? ScientificNameOperator = domainObject.SearchInts[4];
            int? IngredientsOperator = domainObject.SearchInts[5];
            int? NutritionsOperator = domainObject.SearchInts[6];
            int? AdditivesOperator = domainObject.SearchInts[7];
            int? CountryOfOriginOperator = domainObject.SearchInts[8];
            int? RegulationCategoryOperator = domainObject.SearchInts[9];
            int? RegulationNoOperator = domainObject.SearchInts[10];
            int? RemarksOperator = domainObject.SearchInts[11];
            int? BrandOperator = domainObject.SearchInts[12];
            int? TestRequestedOperator = domainObject.SearchInts[13];
            int? SealConditionOperator = domainObject.SearchInts[14];
            int? StandardOperator = domainObject.SearchInts[15];
            // SampleComment and PackageComment are integers and are passed as they are, not
            // combined with any string.
            int? SampleComment = domainObject.SearchInts[16];
            int? PackageComment = domainObject.SearchInts[17];

            string BSGrade = domainObject.SearchStrings[0];
            string OtherInformation = domainObject.SearchStrings[1];
            string ModeOfPacking = domainObject.SearchStrings[2];
            string ScientificName = domainObject.SearchStrings[3];
            string Ingredients = domainObject.SearchStrings[4];
            string Nutritions = domainObject.SearchStrings[5];
            string Additives = domainObject.SearchStrings[6];
            string CountryOfOrigin = domainObject.SearchStrings[7];
            string RegulationCategory = domainObject.SearchStrings[8];
            string RegulationNo = domainObject.SearchStrings[9];
            string Remarks = domainObject.SearchStrings[10];
            string Brand = domainObject.SearchStrings[11];
            string TestRequested = domainObject.SearchStrings[12];
            string SealCondition = domainObject.SearchStrings[13];
            string Standard = domainObject.SearchStrings[14];
            // SampleAnnex is the one text filter with no operator code. It is passed to the
            // repository without going through SearchHelper.StringOp.
            string SampleAnnex = domainObject.SearchStrings[15];

            // SampleID and JobID are the first two repository arguments. GetManyByJobID relies on
            // this order by filling only the second slot.
            long? SampleID = domainObject.SearchBigInts[0];
            long? JobID = domainObject.SearchBigInts[1];

            // Date filters are passed as they are. A null date leaves that filter as null.
            DateTime? ManufactureDate = domainObject.SearchDates[0];
            DateTime? BestBefore = domainObject.SearchDates[1];

            // The repository takes its arguments by position, so reordering them would silently
            // move filters to the wrong columns. Each text filter is replaced by the result of
            // SearchHelper.StringOp on its operator and value, while the booleans, ids and dates
            // go through unchanged.
            return repository.GetSampleFoodSearch(
                SampleID,
                JobID,
                SearchHelper.StringOp(BSGradeOperator, BSGrade),
                ManufactureDate,
                SearchHelper.StringOp(OtherInformationOperator, OtherInformation),
                SearchHelper.StringOp(ModeOfPackingOperator, ModeOfPacking),
                SearchHelper.StringOp(ScientificNameOperator, ScientificName),
                SamplingByLab,
                SearchHelper.StringOp(IngredientsOperator, Ingredients),
                SearchHelper.StringOp(NutritionsOperator, Nutritions),
                IsVegetarian,
                SearchHelper.StringOp(AdditivesOperator, Additives),
                BestBefore,
                SearchHelper.StringOp(CountryOfOriginOperator, CountryOfOrigin),
                SearchHelper.StringOp(RegulationCategoryOperator, RegulationCategory),
                SearchHelper.StringOp(RegulationNoOperator, RegulationNo),
                SearchHelper.StringOp(RemarksOperator, Remarks),
                IsRegConformed,
                SearchHelper.StringOp(BrandOperator, Brand),
                SearchHelper.StringOp(TestRequestedOperator, TestRequested),
                SearchHelper.StringOp(SealConditionOperator, SealCondition),
                IsSigned,
                SearchHelper.StringOp(StandardOperator, Standard),
                ActionRequiredID,
                SampleComment,
                PackageComment,
                SampleAnnex);
        }
    }
}
