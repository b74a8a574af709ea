/*
 * Single integer key property, so new instances simply report zero.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StorageAction
    {
        public int StorageActionID { get; set; }
    }
}
