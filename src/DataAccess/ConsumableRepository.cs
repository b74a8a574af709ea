/*
 * Reads and searches Consumable rows through the generic Repository base, keyed on ConsumableID;
 * System is imported for the DateTime creation and modification arguments.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ConsumableRepository : Repository<Consumable>
    {
        public ConsumableRepository(string databaseName) : base(databaseName, "ConsumableID")
        {
        }

        public List<Consumable> GetAllFromConsumable()
        {
            return GetAll();
        }

        public Consumable GetConsumableByConsumableID(int consumableID)
        {
            return GetOne(consumableID);
        }

        /// <summary>
        /// isActive, consumableDescription, supplier, supplierProductNo, batchNo, pONumber, certificateNo, supplierCode, flags, maximumTemperature, unitID, packagingMaterialTypeID, tDSID, chemicalDescription, isMicroBio, quantityIn, minimumQty, labNumber, lastModifiedBy, createdOn, lastModifiedOn, consumableCategoryID, consumableTypeID name no column of Consumable, so they filter nothing.
        /// </summary>
        public List<Consumable> GetConsumableSearch(bool? isActive, string consumableDescription, string supplier, int? consumableID, string supplierProductNo, string batchNo, bool? isPurchased, string pONumber, string certificateNo, string supplierCode, decimal? concentration, int? flags, int? maximumTemperature, int? unitID, string uNNumber, int? packagingMaterialTypeID, int? concentrationUnitID, int? tDSID, string chemicalDescription, bool? isMicroBio, int? quantityIn, short? minimumQty, string type, string labNumber, int? lastModifiedBy, DateTime? createdOn, DateTime? lastModifiedOn, int? consumableCategoryID, int? consumableTypeID, string actionRequired)
        {
            // All thirty arguments go to Search under their own parameter names, in declaration
            // order; consumableID, isPurchased, concentration, uNNumber, concentrationUnitID, type
            // and actionRequired are the ones the summary above does not list.
            return Search(new { isActive, consumableDescription, supplier, consumableID, supplierProductNo, batchNo, isPurchased, pONumber, certificateNo, supplierCode, concentration, flags, maximumTemperature, unitID, uNNumber, packagingMaterialTypeID, concentrationUnitID, tDSID, chemicalDescription, isMicroBio, quantityIn, minimumQty, type, labNumber, lastModifiedBy, createdOn, lastModifiedOn, consumableCategoryID, consumableTypeID, actionRequired });
        }

        /// <summary>
        /// Hands the XML text to the base's ProcessXML unchanged and returns its Consumable list.
        /// </summary>
        public List<Consumable> ProcessManyConsumableXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
