/*
 * Gives callers InstrumentType records through the IDALDataController operations, plus a lookup by
 * location, with each call forwarded to a repository that the static constructor creates once for
 * the type. List methods loop with one repository call per item in list order, and Search maps
 * five ints and two strings by position onto the repository search.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

public class InstrumentTypeDataController : IDALDataController<InstrumentType>
{
    /// <summary>
    /// Set once in the static constructor and shared by every instance of this controller.
    /// </summary>
    private static InstrumentTypeRepository repository;

    static InstrumentTypeDataController()
    {
        repository = new InstrumentTypeRepository("Oblavan");
    }

    public InstrumentType GetOne(int iD)
    {
        return repository.GetInstrumentTypeByInstrumentTypeID(iD);
    }

    public List<InstrumentType> GetInstrumentTypeByLocationID(int locationID)
    {
        // A pure pass-through: the location id goes to the repository as given, and its list is
        // returned unchanged.
        return repository.GetInstrumentTypeByLocationID(locationID);
    }

    public List<InstrumentType> GetMany(List<int> iD)
    {
        // A null list throws with the message below. An empty list returns empty, and duplicates
        // appear once per occurrence.
        if (iD == null)
        {
            throw new Exception("You must supply an id for Instruments.GetMany.");
        }

        List<InstrumentType> result = new List<InstrumentType>();

        foreach (int id in iD)
        {
            result.Add(repository.GetInstrumentTypeByInstrumentTypeID(id));
        }

        return result;
    }

    public List<InstrumentType> GetAll()
    {
        return repository.GetAllFromInstrumentType();
    }

    public InstrumentType InsertOne(InstrumentType domainObject)
    {
        repository.Add(domainObject);
        // Returns the argument itself after Add, so the caller keeps its own reference.
        return domainObject;
    }

    public List<InstrumentType> InsertMany(List<InstrumentType> domainObject)
    {
        var result = new List<InstrumentType>();
        foreach (var obj in domainObject)
        {
            repository.Add(obj);
            result.Add(obj);
        }

        return result;
    }

    public void UpdateOne(InstrumentType domainObject)
    {
        repository.Save(domainObject);
    }

    public void UpdateMany(List<InstrumentType> domainObject)
    {
        foreach (var obj in domainObject)
        {
            repository.Save(obj);
        }
    }

    public void DeleteOne(InstrumentType domainObject)
    {
        // Removes by InstrumentTypeID alone.
        repository.Remove(domainObject.InstrumentTypeID);
    }

    public void DeleteMany(List<InstrumentType> domainObject)
    {
        foreach (var obj in domainObject)
        {
            repository.Remove(obj.InstrumentTypeID);
        }
    }

     public List<InstrumentType> Search(WCFSearchParameter domainObject)
    {
        
        // The slots are read out of order: the code operator is at SearchInts[2] while
        // disciplineid is at [1], and the name is at SearchStrings[0] while the code value is at
        // [1]. At least five ints and two strings are needed.
        var instrumenttypeid = domainObject.SearchInts[0];
        var instrumenttypecode_Op = domainObject.SearchInts[2];
        var disciplineid = domainObject.SearchInts[1];
        var active = domainObject.SearchInts[3];
        var modifiedby = domainObject.SearchInts[4];
        var instrumenttypecode_Param = domainObject.SearchStrings[1];
        var instrumenttypename = domainObject.SearchStrings[0];
           // Only the type code is merged with an operator. The name and modifiedby are passed as
           // raw values.
           return repository.GetInstrumentTypeSearch( instrumenttypeid ,disciplineid ,(SearchHelper.StringOp(instrumenttypecode_Op, instrumenttypecode_Param )),active ,modifiedby ,instrumenttypename);

    }

}
}
