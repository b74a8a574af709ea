/*
 * Carries only ClientID, a non-nullable int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Client
    {
        public int ClientID { get; set; }
    }
}
