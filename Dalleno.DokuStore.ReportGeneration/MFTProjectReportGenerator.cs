/*
 * Builds a report object tree for a project by copying fields from database records into report
 * model types. CreateReport fills the header (project name and location, own company, customer),
 * then walks each job, each job's distributions and each distribution's circuits. It appends one
 * report node per record, in the order the source collections enumerate them. Own-company data is
 * fetched through CompanyDAL; the customer and jobs come from the caller.
 */
using Dalleno.DokuStore.DAL;
using Dalleno.DokuStore.Model;
using Dalleno.DokuStore.ReportModel;
using Dalleno.DokuStore.ReportModel.MFT;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalleno.DokuStore.ReportGeneration
{
	public class MFTProjectReportGenerator
	{
		public MFTProjectReport CreateReport(Project project, List<MFTJob> jobs, Company customer)
		{
			if (project == null)
			{
				// Only the project is checked; a null jobs list throws a NullReferenceException at
				// the foreach below.
				throw new ArgumentNullException("project");
			}

			MFTProjectReport report = new MFTProjectReport();
			report.Name = project.Name;
			report.LocationName = project.LocationName;
			AddMyCompanyData(report);
			AddCustomerData(report, customer);
			// The list must exist before the loop because AddJobData appends to it rather than
			// creating it.
			report.Jobs = new List<Job>();
			foreach (var job in jobs)
			{
				AddJobData(report, job);
			}

			return report;
		}

		private void AddMyCompanyData(MFTProjectReport reportData)
		{
			// MyData is assigned before the lookup, so a missing company record leaves an empty
			// MyCompany on the report instead of null.
			reportData.MyData = new MyCompany();				

			Company myCompany = CompanyDAL.GetMyCompany();
			if (myCompany == null)
			{
				return;
			}

			reportData.MyData.Name = myCompany.Name;
			reportData.MyData.Address1 = myCompany.Address1;
			reportData.MyData.Address2 = myCompany.Address2;
			reportData.MyData.ZipCode = myCompany.ZipCode;
			reportData.MyData.City = myCompany.City;
			reportData.MyData.Country = myCompany.Country;
			reportData.MyData.Phone = myCompany.Phone;
			reportData.MyData.Fax = myCompany.Fax;
			reportData.MyData.EMail = myCompany.EMail;
			reportData.MyData.LogoImage = myCompany.LogoImage;
		}

		private void AddCustomerData(MFTProjectReport reportData, Company customer)
		{
			// A null customer likewise yields an empty Client rather than a null Customer.
			reportData.Customer = new Client();

			if (customer == null)
			{
				return;
			}

			reportData.Customer.CustomerNo = customer.CustomerNo;
			reportData.Customer.Name = customer.Name;
			reportData.Customer.Address1 = customer.Address1;
			reportData.Customer.Address2 = customer.Address2;
			reportData.Customer.ZipCode = customer.ZipCode;
			reportData.Customer.City = customer.City;
			reportData.Customer.Country = customer.Country;
			reportData.Customer.Phone = customer.Phone;
			reportData.Customer.Fax = customer.Fax;
			reportData.Customer.EMail = customer.EMail;
		}

		private void AddJobData(MFTProjectReport reportData, MFTJob dbJob)
		{
			Job job = new Job();
			// Index is set before the distributions are added because AddDistributionData reads
			// reportJob.Index to build their IndexString.
			job.Index = dbJob.Index;
			job.Distributions = new List<Distribution>();
			job.Key = dbJob.ObjectKey;
			job.Name = dbJob.Name;
			job.Wire = dbJob.WireItemName;
			job.Fuse = dbJob.FuseItemName;
			job.RCDType = dbJob.RCDTypeItemName;


			foreach(MFTDistribution dbDistribution in dbJob.Distributions)
			{
				AddDistributionData(job, dbDistribution);
			}

			reportData.Jobs.Add(job);

		}

		private void AddDistributionData(Job reportJob, MFTDistribution dbDistribution)
		{
			Distribution distribution = new Distribution();
			distribution.Index = dbDistribution.Index;
			// Combines the parent job index with this index, e.g. job 1, distribution 2 gives
			// "1-2".
			distribution.IndexString = string.Format("{0}-{1}", reportJob.Index, distribution.Index);
			distribution.Circuits = new List<Circuit>();
			distribution.Key = dbDistribution.ObjectKey;
			distribution.Name = dbDistribution.Name;
			distribution.Wire = dbDistribution.WireItemName;
			distribution.Fuse = dbDistribution.FuseItemName;
			distribution.RCDType = dbDistribution.RCDTypeItemName;


			foreach (MFTCircuit dbCircuit in dbDistribution.Circuits)
			{
				AddCircuitData(distribution, dbCircuit);
			}

			reportJob.Distributions.Add(distribution);
		}

		private void AddCircuitData(Distribution reportDistribution, MFTCircuit dbCircuit)
		{
			Circuit circuit = new Circuit();
			circuit.Index = dbCircuit.Index;
			// Uses the distribution's plain Index, not its IndexString, so circuit 3 under
			// distribution "1-2" gets "2-3".
			circuit.IndexString = string.Format("{0}-{1}", reportDistribution.Index, circuit.Index);
			circuit.Key = dbCircuit.ObjectKey;
			circuit.Name = dbCircuit.Name;
			circuit.Wire = dbCircuit.WireItemName;
			circuit.Fuse = dbCircuit.FuseItemName;
			circuit.RCDType = dbCircuit.RCDTypeItemName;

	
			reportDistribution.Circuits.Add(circuit);
		}
	}
}
