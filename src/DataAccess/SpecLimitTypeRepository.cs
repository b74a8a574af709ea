/*
 * Reads and searches SpecLimitType rows through inherited Repository calls keyed on
 * SpecLimitTypeID, with a field-based list lookup; unlike several neighbouring repositories, it
 * has no XML loader.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SpecLimitTypeRepository : Repository<SpecLimitType>
    {
        public SpecLimitTypeRepository(string databaseName) : base(databaseName, "SpecLimitTypeID")
        {
        }

        public List<SpecLimitType> GetAllFromSpecLimitType()
        {
            return GetAll();
        }

        /// <summary>
        /// The two strings reach GetManyByField in the order xmlFields, searchField.
        /// </summary>
        public List<SpecLimitType> GetManySpecLimitTypeByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public SpecLimitType GetSpecLimitTypeBySpecLimitTypeID(int specLimitTypeID)
        {
            // The argument is matched against SpecLimitTypeID, the key column given to the base
            // constructor.
            return GetOne(specLimitTypeID);
        }

        /// <summary>
        /// rs_CodeID, rs_SortOrder, rs_NullLimits, rs_NameStr, rs_DescriptionStr, rs_SpecialTypeStr, rs_Flags, rs_ActionRequired, rs_ActionRequiredStr name no column of SpecLimitType, so they filter nothing.
        /// </summary>
        public List<SpecLimitType> GetSpecLimitTypeSearch(int? specLimitTypeID, int? rs_CodeID, int? rs_SortOrder, int? rs_NullLimits, string rs_NameStr, string rs_DescriptionStr, string rs_SpecialTypeStr, int? rs_Flags, int? rs_ActionRequired, string rs_ActionRequiredStr)
        {
            // The ten values reach Search under their parameter names; specLimitTypeID is the only
            // one without the rs_ prefix.
            return Search(new { specLimitTypeID, rs_CodeID, rs_SortOrder, rs_NullLimits, rs_NameStr, rs_DescriptionStr, rs_SpecialTypeStr, rs_Flags, rs_ActionRequired, rs_ActionRequiredStr });
        }
    }
}
