/*
 * Passes JobToOven links between callers and a JobToOvenRepository shared by all instances, adding
 * them one at a time and deleting them by their job and oven pair. ProcessManyJobToOvenXML instead
 * writes a whole list into one XML string and hands it to the repository in a single call. It
 * returns whatever list the repository produces from that string. Nullable fields become empty
 * elements. Dates and temperatures use the invariant culture, so the text does not change with the
 * server's regional settings.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;
using System;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobToOvenDataController : IDALDataController<JobToOven>
    {
        /// <summary>
        /// Static and shared by every instance. The static constructor creates it once before first
        /// use, and a failure there makes the type unusable for the process.
        /// </summary>
        private static JobToOvenRepository repository;
        static JobToOvenDataController()
        {
            repository = new JobToOvenRepository("Oblavan");
        }

        public JobToOven GetOne(int iD)
        {
            throw new NotImplementedException();
        }

        public List<JobToOven> GetMany(List<int> iD)
        {
            throw new NotImplementedException();
        }

        public List<JobToOven> GetAll()
        {
            throw new NotImplementedException();
        }

        public JobToOven InsertOne(JobToOven domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Each link is added in list order, and the returned list holds the same references. If
        /// Add fails midway, earlier links remain added.
        /// </summary>
        public List<JobToOven> InsertMany(List<JobToOven> domainObject)
        {
            List<JobToOven> items = new List<JobToOven>();
            foreach(var d in domainObject)
            {
                repository.Add(d);
                items.Add(d);
            }
            return items;
        }

        public void UpdateOne(JobToOven domainObject)
        {
            throw new NotImplementedException();
        }

        public void UpdateMany(List<JobToOven> domainObject)
        {
            foreach(var d in domainObject)
            {
                throw new NotImplementedException();
            }
        }

        public void DeleteOne(JobToOven domainObject)
        {
            // Removal is keyed on the JobID and OvenID pair, not on JobToOvenID.
            repository.Remove(domainObject.JobID, domainObject.OvenID);
        }

        public void DeleteMany(List<JobToOven> domainObject)
        {
            foreach (var d in domainObject)
            {
                repository.Remove(d.JobID, d.OvenID);
            }
        }
        /// <summary>
        /// Builds one JobToOven element per item inside a JobToOvens root, in list order. An empty
        /// list yields just &lt;JobToOvens&gt;&lt;/JobToOvens&gt; followed by a line break. The
        /// repository receives the text exactly as built, so renaming or reordering elements
        /// changes its input.
        /// </summary>
        public List<JobToOven> ProcessManyJobToOvenXML(List<JobToOven> items)
        {
            // The root tag is the constructor seed, so it has no line break after it, unlike the
            // AppendLine output that follows.
            System.Text.StringBuilder strXml = new System.Text.StringBuilder("<JobToOvens>");
            foreach(JobToOven item in items)
            {
                strXml.AppendLine("<JobToOven>");
                strXml.AppendLine("<JobToOvenID>" + item.JobToOvenID.ToString() + "</JobToOvenID>");
                strXml.AppendLine("<JobID>" + item.JobID.ToString() + "</JobID>");
                strXml.AppendLine("<OvenID>" + item.OvenID.ToString() + "</OvenID>");
                // A null date is written as an empty element rather than being omitted, so every
                // item carries the same set of tags.
                if (item.StartDate == null)
                {
                    strXml.AppendLine("<StartDate></StartDate>");
                }
                else
                {
                    // The 12-hour hh pattern depends on tt for AM or PM, so 14:05:09 becomes
                    // 02:05:09 PM. The invariant culture fixes the designators and digits whatever
                    // the thread culture is.
                    strXml.AppendLine("<StartDate>" + ((DateTime)item.StartDate).ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</StartDate>");
                }
                if (item.FinishDate == null)
                {
                    strXml.AppendLine("<FinishDate></FinishDate>");
                }
                else
                {
                    strXml.AppendLine("<FinishDate>" + ((DateTime)item.FinishDate).ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</FinishDate>");
                }
                if (item.Temperature == null)
                {
                    strXml.AppendLine("<Temperature></Temperature>");
                }
                else
                {
                    // The invariant culture keeps a point as the decimal separator, so 37.5 stays
                    // 37.5 instead of becoming 37,5 under cultures that use a comma.
                    strXml.AppendLine("<Temperature>" + Convert.ToString(item.Temperature, CultureInfo.InvariantCulture) + "</Temperature>");
                }
                if (item.TemperatureUnitID == null)
                {
                    strXml.AppendLine("<TemperatureUnitID></TemperatureUnitID>");
                }
                else
                {
                    strXml.AppendLine("<TemperatureUnitID>" + item.TemperatureUnitID.ToString() + "</TemperatureUnitID>");
                }
                // Free-text fields pass through Global.ReplaceSepciaCharacterXML before they are
                // placed between tags.
                strXml.AppendLine("<TrayNo>" + Global.ReplaceSepciaCharacterXML(item.TrayNo) + "</TrayNo>");
                strXml.AppendLine("<ThermometerUsed>" + Global.ReplaceSepciaCharacterXML(item.ThermometerUsed) + "</ThermometerUsed>");
                strXml.AppendLine("<ThePot>" + Global.ReplaceSepciaCharacterXML(item.ThePot) + "</ThePot>");
                // Null and empty text both produce an empty element, so the helper runs only for
                // non-empty text.
                if(string.IsNullOrEmpty(item.ActionRequired))
                {
                    strXml.AppendLine("<ActionRequired></ActionRequired>");
                }else
                {
                    strXml.AppendLine("<ActionRequired>"+ Global.ReplaceSepciaCharacterXML(item.ActionRequired)+"</ActionRequired>");
                }
                strXml.AppendLine("</JobToOven>");
            }
            strXml.AppendLine("</JobToOvens>");
            // The complete document goes to the repository in one call, and its returned list is
            // passed straight back.
            return repository.ProcessManyJobToOvenXML(strXml.ToString());
        }
    }
}
