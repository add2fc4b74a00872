/*
 * Carries two result columns: a byte array and a nullable Guid.
 */
namespace KtimaStatement
{
    using System;

    public class addPerson_Result
    {
        public byte[] Column1 { get; set; }
        public Nullable<System.Guid> Column2 { get; set; }
    }
}
