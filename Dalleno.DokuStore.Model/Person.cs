using System.Linq;

namespace Dalleno.DokuStore.Model
{
    /// <summary>
    /// A tester or customer contact person belonging to a company.
    /// </summary>
    public class Person
    {
        public int Id { get; set; }

        public int CompanyId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Defaults to None (0) until set.
        /// </summary>
        public EPersonGender Gender { get; set; }

        public string Phone { get; set; }

        public string MobilePhone { get; set; }

        public string EMail { get; set; }

        public string Notice { get; set; }

        ///<summary>
        ///Specifies that perso is facility operator.
        ///True: Person is facility operator 
        /// </summary>
        public bool IsFacilityOperator { get; set; }

        ///<summary>
        ///Qualification info, e.g. electrial specialist from AEG.
        ///</summary>
        public string QualificationInfo { get; set; }

        /// <summary>
        /// Person class for distinguish the person in tester and facility responsible.
        /// </summary>
        public EPersonClass ClassId { get; set; }

        /// <summary>
        /// If true don't print signature beside image.
        /// </summary>
        public bool NoSignatureText { get; set; }

        /// <summary>
        /// Person signature image.
        /// Fileformat is PNG.
        /// </summary>
        public byte[] SignatureImage { get; set; }
    }
}
