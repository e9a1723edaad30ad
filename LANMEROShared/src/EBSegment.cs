/*
 * Holds the values of one X12 EB segment as strings, set either through properties or through the
 * constructor, and writes them out as one delimited segment line with ToString.
 */
namespace LANMEROShared
{
	public class EBSegment
	{
		public string EligibilityOrBenefitInformationCode { get; set; }
		public string CoverageLevelCode { get; set; }
		public string ServiceTypeCode { get; set; }
		public string PlanName { get; set; }
		public string TimePeriodQualifier { get; set; }
		public string MonetaryAmount { get; set; }
		public string BenefitPercent { get; set; }
		public string AuthCertIndicator { get; set; }

		/// <summary>
		/// Leaves every property null; string.Format prints a null as an empty element, so ToString
		/// still yields a full segment.
		/// </summary>
		public EBSegment() { }

		/// <summary>
		/// Copies each argument to the property of the same name, unchanged and unchecked.
		/// </summary>
		public EBSegment(string EligibilityOrBenefitInformationCode, string CoverageLevelCode, string ServiceTypeCode,
			string PlanName, string TimePeriodQualifier, string MonetaryAmount, string BenefitPercent, string AuthCertIndicator)
		{
			this.EligibilityOrBenefitInformationCode = EligibilityOrBenefitInformationCode;
			this.CoverageLevelCode = CoverageLevelCode;
			this.ServiceTypeCode = ServiceTypeCode;
			this.PlanName = PlanName;
			this.TimePeriodQualifier = TimePeriodQualifier;
			this.MonetaryAmount = MonetaryAmount;
			this.BenefitPercent = BenefitPercent;
			this.AuthCertIndicator = AuthCertIndicator;
		}
		
		/// <summary>
		/// Returns EB segment string.
		/// </summary>
		public override string ToString()
		{
			// Elements EB04, EB09 and EB10 are always written empty; with only the first code set
			// to "1", the result is "EB*1**********~".
			return string.Format("EB*{0}*{1}*{2}**{3}*{4}*{5}*{6}***{7}~",
				EligibilityOrBenefitInformationCode, CoverageLevelCode, ServiceTypeCode,
				PlanName, TimePeriodQualifier, MonetaryAmount, BenefitPercent, AuthCertIndicator);
		}
	}
}
