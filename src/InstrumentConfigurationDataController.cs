/*
 * Gives callers InstrumentConfiguration records through the IDALDataController operations, with
 * every call passed on to one repository that the static constructor creates for the type. Reads
 * come in three forms: one id, a list of ids looked up one at a time, and a single id string that
 * the repository resolves in one call. Writes and deletes loop over their input with one
 * repository call per item. Search maps a 21-slot int array, a 7-slot string array and a boxed
 * decimal onto the long parameter list of the repository search.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

public class InstrumentConfigurationDataController : IDALDataController<InstrumentConfiguration>
{
    /// <summary>
    /// Shared by all instances of this controller; it is assigned only in the static constructor.
    /// </summary>
    private static InstrumentConfigurationRepository repository;

    static InstrumentConfigurationDataController()
    {
        // Executes a single time, before the type is first used; an exception here turns every
        // later use of the type into a TypeInitializationException.
        repository = new InstrumentConfigurationRepository("Oblavan");
    }

    public InstrumentConfiguration GetOne(int iD)
    {
        return repository.GetInstrumentConfigurationByInstrumentConfigurationID(iD);
    }

    /// <summary>
    /// The Obsolete attribute makes the compiler warn at each call site. This overload still works,
    /// doing one lookup per id, while the string overload below reaches the repository once for the
    /// whole set.
    /// </summary>
    [Obsolete()]
    public List<InstrumentConfiguration> GetMany(List<int> iD)
    {
        // A null list throws, an empty list returns an empty list, and duplicate ids produce
        // duplicate entries in the result.
        if (iD == null)
        {
            throw new Exception("You must supply an id for InstrumentConfiguration.GetMany.");
        }

        List<InstrumentConfiguration> result = new List<InstrumentConfiguration>();

        foreach (int id in iD)
        {
            result.Add(repository.GetInstrumentConfigurationByInstrumentConfigurationID(id));
        }

        return result;
    }

    public List<InstrumentConfiguration> GetMany(string iDs)
    {
        List<InstrumentConfiguration> result = new List<InstrumentConfiguration>();
        // Null and "" return a new empty list without touching the repository. A string of spaces
        // passes this check and goes through. Otherwise the whole string is handed over in one
        // call, so its expected format is whatever the repository parses.
        if (string.IsNullOrEmpty(iDs))
        {
            return result;
        }

        return repository.GetManyInstrumentConfigurationByInstrumentConfigurations(iDs);
    }

    public List<InstrumentConfiguration> GetAll()
    {
        return repository.GetAllFromInstrumentConfiguration();
    }

    public InstrumentConfiguration InsertOne(InstrumentConfiguration domainObject)
    {
        repository.Add(domainObject);
        // Returns the caller's own object after Add, not a copy reloaded from storage.
        return domainObject;
    }

    public List<InstrumentConfiguration> InsertMany(List<InstrumentConfiguration> domainObject)
    {
        var result = new List<InstrumentConfiguration>();
        // Items are added one by one in list order. An exception from Add ends the loop, and the
        // items before it have already been passed to the repository.
        foreach (var obj in domainObject)
        {
            repository.Add(obj);
            result.Add(obj);
        }

        return result;
    }

    public void UpdateOne(InstrumentConfiguration domainObject)
    {
        repository.Save(domainObject);
    }

    public void UpdateMany(List<InstrumentConfiguration> domainObject)
    {
        foreach (var obj in domainObject)
        {
            repository.Save(obj);
        }
    }

    public void DeleteOne(InstrumentConfiguration domainObject)
    {
        // Only the id is used; the other fields of the object play no part in the delete.
        repository.Remove(domainObject.InstrumentConfigurationID);
    }

    public void DeleteMany(List<InstrumentConfiguration> domainObject)
    {
        foreach (var obj in domainObject)
        {
            repository.Remove(obj.InstrumentConfigurationID);
        }
    }

     public List<InstrumentConfiguration> Search(WCFSearchParameter domainObject)
    {
        
                 // The cast unboxes SearchObjects[0] as decimal?. Null gives null and a boxed
                 // decimal passes, but a boxed int or double throws InvalidCastException, so
                 // callers must box a decimal here.
                 decimal? version = (decimal?)domainObject.SearchObjects[0];
        var instrumentconfigurationid = domainObject.SearchInts[0];
        var instrumentid = domainObject.SearchInts[1];
        // The slots are not read in index order. Ids and flags sit in SearchInts 0 to 12, the six
        // operator codes in 13 to 18, and colorindicator and modifiedby_Op in 19 and 20.
        // SearchStrings 0 to 5 pair with those operators, and slot 6 holds the name.
        var instrumentconfigurationcode_Op = domainObject.SearchInts[13];
        var instrumentconfigurationdescription_Op = domainObject.SearchInts[14];
        var centriorstationid = domainObject.SearchInts[2];
        var departmentid = domainObject.SearchInts[3];
        var revenuecentreid = domainObject.SearchInts[4];
        var businessid = domainObject.SearchInts[5];
        var equationsetid_sulphur = domainObject.SearchInts[6];
        var equationsetid_carbon = domainObject.SearchInts[7];
        var equationsetid_nitrogen = domainObject.SearchInts[8];
        var equationsetid_oxygen = domainObject.SearchInts[9];
        var equationsetid_ash = domainObject.SearchInts[10];
        var instrumenttemplateblankname_Op = domainObject.SearchInts[15];
        var instrumenttemplatecalibname_Op = domainObject.SearchInts[16];
        var instrumenttemplatecorrectcalibname_Op = domainObject.SearchInts[17];
        var instrumenttemplateresultsname_Op = domainObject.SearchInts[18];
        var instrumenttypeid = domainObject.SearchInts[11];
        var active = domainObject.SearchInts[12];
        var colorindicator = domainObject.SearchInts[19];
        var modifiedby_Op = domainObject.SearchInts[20];
        var instrumentconfigurationcode_Param = domainObject.SearchStrings[0];
        var instrumentconfigurationdescription_Param = domainObject.SearchStrings[1];
        var instrumenttemplateblankname_Param = domainObject.SearchStrings[2];
        var instrumenttemplatecalibname_Param = domainObject.SearchStrings[3];
        var instrumenttemplatecorrectcalibname_Param = domainObject.SearchStrings[4];
        var instrumenttemplateresultsname_Param = domainObject.SearchStrings[5];
        var instrumentconfigurationname = domainObject.SearchStrings[6];
           // The repository takes its arguments in its own order, not the order they were read.
           // Version and colorindicator come after active, and each template name arrives as a
           // single StringOp result.
           return repository.GetInstrumentConfigurationSearch( instrumentconfigurationid ,instrumentid ,(SearchHelper.StringOp(instrumentconfigurationcode_Op, instrumentconfigurationcode_Param )),(SearchHelper.StringOp(instrumentconfigurationdescription_Op, instrumentconfigurationdescription_Param )),centriorstationid ,departmentid ,revenuecentreid ,businessid ,equationsetid_sulphur ,equationsetid_carbon ,equationsetid_nitrogen ,equationsetid_oxygen ,equationsetid_ash ,instrumenttypeid ,(SearchHelper.StringOp(instrumenttemplateblankname_Op, instrumenttemplateblankname_Param )),(SearchHelper.StringOp(instrumenttemplatecalibname_Op, instrumenttemplatecalibname_Param )),(SearchHelper.StringOp(instrumenttemplatecorrectcalibname_Op, instrumenttemplatecorrectcalibname_Param )),(SearchHelper.StringOp(instrumenttemplateresultsname_Op, instrumenttemplateresultsname_Param )),active ,version ,colorindicator ,modifiedby_Op ,instrumentconfigurationname);

    }

}
}
