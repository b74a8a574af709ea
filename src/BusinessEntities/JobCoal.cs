/*
 * Adds nothing of its own and inherits JobMasterID from JobMaster.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobCoal : JobMaster
    {
    }
}
