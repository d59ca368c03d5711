using System.Collections.Generic;

namespace Dalleno.DokuStore.Model
{
    /// <summary>
    /// A customer or the own company, with its contact persons and projects.
    /// </summary>
    public class Company
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string CustomerNo { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string EMail { get; set; }
        public string Notice { get; set; }
        public ECompanyClass ClassId { get; set; }

        /// <summary>
        /// Company logo image.
        /// </summary>
        public byte[] LogoImage { get; set; }

        /// <summary>
        /// Starts empty so persons and projects can be added without a null check.
        /// </summary>
        public List<Person> Persons { get; set; } = new List<Person>();
        public List<Project> Projects { get; set; } = new List<Project>();
    }
}
