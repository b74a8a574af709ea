using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Data controller for container types, using the same pattern as the consumable controller
    /// with one shared static repository.
    /// </summary>
    public class ContainerTypeDataController : IDALDataController<ContainerType>
    {
        /// <summary>
        /// Shared by all instances and threads and created once in the static constructor.
        /// </summary>
        private static ContainerTypeRepository repository;
        static ContainerTypeDataController()
        {
            repository = new ContainerTypeRepository("Oblavan");
        }

        public ContainerType GetOne(int iD)
        {
            return repository.GetContainerTypeByContainerTypeID(iD);
        }

        public List<ContainerType> GetMany(List<int> iD)
        {
            // Only null throws; an empty list returns an empty list.
            if (iD == null) //Placeholder for other get criteria.
            {
                throw new Exception("You must supply an id for ContainerType.GetMany.");
            }

            //We cannot query on a list, as linq-to-sql does not support it, so iterate, get and add them one by one.
            List<ContainerType> ls = new List<ContainerType>();
            // Fetched one id at a time, in input order, so duplicates are repeated in the result.
            foreach (int id in iD)
            {
                ls.Add(repository.GetContainerTypeByContainerTypeID(id));
            }
            return ls;
        }

        /// <summary>
        /// get all Container Types.
        /// </summary>
        public List<ContainerType> GetAll()
        {
            return repository.GetAllFromContainerType();
        }
        /// <summary>
        /// Saves the new ContainerType domain object to the repository.
        /// </summary>
        /// <returns>ContainerType</returns>
        public ContainerType InsertOne(ContainerType domainObject)
        {
            repository.Add(domainObject);

            // The caller gets back the same instance it passed in.
            return domainObject;
        }


        /// <summary>
        /// Saves the new ContainerType domain objects to the repository.
        /// </summary>
        /// <returns>List<ContainerType></returns>
        public List<ContainerType> InsertMany(List<ContainerType> domainObject)
        {
            List<ContainerType> ls= new List<ContainerType>();
            // Each item is added separately, so a failure leaves the earlier items already added.
            foreach (ContainerType s in domainObject)
            {
                repository.Add(s);
                ls.Add(s);
            }
            return ls;
        }

        /// <summary>
        /// Update the DAO with the supplied ContainerType domain object.
        /// </summary>
        public void UpdateOne(ContainerType domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update the DAO with the supplied ContainerType domain objects.
        /// </summary>
        public void UpdateMany(List<ContainerType> domainObject)
        {
            // Saved one by one with no rollback if a later save fails.
            foreach (ContainerType o in domainObject)
            {
                repository.Save(o);
            }
        }

        /// <summary>
        /// Delete the supplied ContainerType domain object from the DAO.
        /// </summary>
        public void DeleteOne(ContainerType domainObject)
        {
            // Deletes by ID only.
            repository.Remove(domainObject.ContainerTypeID);
        }

        /// <summary>
        /// Delete the supplied ContainerType domain objects from the DAO.
        /// </summary>
        public void DeleteMany(List<ContainerType> domainObject)
        {
            foreach (ContainerType o in domainObject)
            {
                repository.Remove(o.ContainerTypeID);
            }
        }

        /// <summary>
        /// 在这个方法内部创建XML
        /// </summary>
        public List<ContainerType> ProcessManyContainerTypeXML(List<ContainerType> items)
        {
            // An empty list gives just the ContainerTypes root with no children.
            StringBuilder sb = new StringBuilder("<ContainerTypes>");
            foreach (var item in items)
            {
                sb.AppendLine("<ContainerType>");
               //因为这里的ContainerType没有写获取FK的属性,所以Import和Export都可以使用这个方法.

                sb.AppendLine("<ContainerTypeID>" + item.ContainerTypeID.ToString() + "</ContainerTypeID>");//no problem
                //string
                sb.AppendLine("<ContainerTypeDescription>" + Global.ReplaceSepciaCharacterXML(item.ContainerTypeDescription) + "</ContainerTypeDescription>");//ok
                //decimal?
                if (!item.ContainerSize.HasValue)
                {
                    sb.AppendLine("<ContainerSize></ContainerSize>");
                }
                else
                {
                    // decimal.ToString uses the invariant culture, so the decimal separator does not
                    // depend on the thread culture.
                    sb.AppendLine("<ContainerSize>" + item.ContainerSize.Value.ToString(CultureInfo.InvariantCulture) + "</ContainerSize>");//ok
                }
                //排除FK
                //int?
                if (!item.ContainerUnitID.HasValue)
                {
                    // A null nullable value is written as an empty element and never left out.
                    sb.AppendLine("<ContainerUnitID></ContainerUnitID>");
                }
                else
                {
                    sb.AppendLine("<ContainerUnitID>" + item.ContainerUnitID.Value.ToString() + "</ContainerUnitID>");//ok
                }

                // Written as "True" or "False".
                sb.AppendLine("<Active>" + item.Active.ToString() + "</Active>");//no problem
                //int?
                if (!item.Flags.HasValue)
                {
                    sb.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sb.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");//ok
                }
                //DateTime?
                if (!item.CreatedOn.HasValue)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // "hh" with "tt" is a 12-hour clock with an AM/PM marker. For example, 14:05
                    // becomes "2024-01-01 02:05:00 PM". The invariant culture keeps the marker
                    // present under every thread culture.
                    sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");//ok
                }
                //string
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");//ok
                //string
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");//ok
                //DateTime?
                if (!item.LastUpdatedOn.HasValue)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");//ok
                }
                //int?
                if (!item.DivisionID.HasValue)
                {
                    sb.AppendLine("<DivisionID></DivisionID>");
                }
                else
                {
                    sb.AppendLine("<DivisionID>" + item.DivisionID.Value.ToString() + "</DivisionID>");//ok
                }
                //int?
                if (!item.LocationID.HasValue)
                {
                    sb.AppendLine("<LocationID></LocationID>");
                }
                else
                {
                    sb.AppendLine("<LocationID>" + item.LocationID.Value.ToString() + "</LocationID>");//ok
                }

                // Null and empty both give an empty element.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }

                sb.AppendLine("</ContainerType>");
            }
            sb.AppendLine("</ContainerTypes>");

            // The repository gets the whole batch as one XML string.
            return repository.ProcessManyContainerTypeXML(sb.ToString());
        }

        /// <summary>
        /// 搜索
        /// </summary>
        public List<ContainerType> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
        {
            // Positional parameters: the indexes must match the order the caller uses, and a type
            // mismatch or a short array throws.
            decimal? ContainerSize = (decimal?)domainObject.SearchObjects[0];
            bool? Active = (bool?)domainObject.SearchObjects[1];
            int? ContainerTypeID = domainObject.SearchInts[0];
            int? ContainerUnitID = domainObject.SearchInts[1];
            int? DivisionID = domainObject.SearchInts[2];
            int? Flags = domainObject.SearchInts[3];
            int? LocationID = domainObject.SearchInts[4];
            int? ContainerTypeDescriptionOperator = domainObject.SearchInts[5];
            int? MinContainers = domainObject.SearchInts[6];
            int? MaxContainers = domainObject.SearchInts[7];
            string ContainerTypeDescription = (domainObject.SearchStrings[0]);
            string CreatedBy = (domainObject.SearchStrings[1]);
            // Flags is cast to short?, so values outside the short range wrap around in the
            // default unchecked context. CreatedBy goes through without an operator.
            return repository.GetContainerTypeSearch(ContainerTypeID, SearchHelper.StringOp(ContainerTypeDescriptionOperator, ContainerTypeDescription), ContainerSize, ContainerUnitID, Active, DivisionID, (short?)Flags, LocationID, MinContainers, MaxContainers, CreatedBy);
        }

    }
}
