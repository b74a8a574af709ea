/*
 * Holds only an integer AddressID, which reads 0 until assigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Address
    {
        public int AddressID { get; set; }
    }
}
