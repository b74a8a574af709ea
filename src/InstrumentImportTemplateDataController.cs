/*
 * Gives callers InstrumentImportTemplate records through the IDALDataController operations,
 * forwarding every call to a single repository that the static constructor creates once for the
 * type. Single calls forward directly, and list calls loop with one repository call per item in
 * list order. Search reads five ints and two strings by position and passes them to the repository
 * search in one call.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

public class InstrumentImportTemplateDataController : IDALDataController<InstrumentImportTemplate>
{
    /// <summary>
    /// Static: all controller instances share this one repository.
    /// </summary>
    private static InstrumentImportTemplateRepository repository;

    static InstrumentImportTemplateDataController()
    {
        repository = new InstrumentImportTemplateRepository("Oblavan");
    }

    public InstrumentImportTemplate GetOne(int iD)
    {
        return repository.GetInstrumentImportTemplateByInstrumentImportTemplateID(iD);
    }

    public List<InstrumentImportTemplate> GetMany(List<int> iD)
    {
        // Throws on a null list; an empty list yields an empty result, and a repeated id is
        // fetched and listed again.
        if (iD == null)
        {
            throw new Exception("You must supply an id for InstrumentImportTemplate.GetMany.");
        }

        List<InstrumentImportTemplate> result = new List<InstrumentImportTemplate>();

        foreach (int id in iD)
        {
            result.Add(repository.GetInstrumentImportTemplateByInstrumentImportTemplateID(id));
        }

        return result;
    }

    public List<InstrumentImportTemplate> GetAll()
    {
        return repository.GetAllFromInstrumentImportTemplate();
    }

    public InstrumentImportTemplate InsertOne(InstrumentImportTemplate domainObject)
    {
        repository.Add(domainObject);
        // The returned object is the argument itself, so the caller sees whatever state it has
        // after Add.
        return domainObject;
    }

    public List<InstrumentImportTemplate> InsertMany(List<InstrumentImportTemplate> domainObject)
    {
        var result = new List<InstrumentImportTemplate>();
        // Add and the result list stay in step. An Add that throws stops the loop, and items added
        // before it are not undone by this method.
        foreach (var obj in domainObject)
        {
            repository.Add(obj);
            result.Add(obj);
        }

        return result;
    }

    public void UpdateOne(InstrumentImportTemplate domainObject)
    {
        repository.Save(domainObject);
    }

    public void UpdateMany(List<InstrumentImportTemplate> domainObject)
    {
        foreach (var obj in domainObject)
        {
            repository.Save(obj);
        }
    }

    public void DeleteOne(InstrumentImportTemplate domainObject)
    {
        // The delete is driven only by InstrumentImportTemplateID; the rest of the object is
        // ignored.
        repository.Remove(domainObject.InstrumentImportTemplateID);
    }

    public void DeleteMany(List<InstrumentImportTemplate> domainObject)
    {
        foreach (var obj in domainObject)
        {
            repository.Remove(obj.InstrumentImportTemplateID);
        }
    }

     public List<InstrumentImportTemplate> Search(WCFSearchParameter domainObject)
    {
        
        // Needs at least five SearchInts and two SearchStrings. The string slots run against the
        // reading order: the destination-table value is at 0 and the template name is at 1.
        var active = domainObject.SearchInts[0];
        var instrumentid = domainObject.SearchInts[1];
        var destinationtable_Op = domainObject.SearchInts[2];
        var colorindicator = domainObject.SearchInts[3];
        var modifiedby = domainObject.SearchInts[4];
        var instrumentimporttemplatename = domainObject.SearchStrings[1];
        var destinationtable_Param = domainObject.SearchStrings[0];
           // Only the destination table is merged with an operator code. The template name and
           // modifiedby reach the repository as raw values.
           return repository.GetInstrumentImportTemplateSearch( active ,instrumentid ,(SearchHelper.StringOp(destinationtable_Op, destinationtable_Param )),colorindicator ,modifiedby ,instrumentimporttemplatename);

    }

}
}
