// After-visit data: the discharge and its release note and reference documents, the receipt,
// the visit's assessments, history, plans, images and payments.
using System;

namespace Mobile.DOL.Common
{
    public class Discharge
    {
        public string PatientVisitIdEncrypted { get; set; }

        public string DoctorName { get; set; }

        public string Diagnosis { get; set; }

        public string Instructions { get; set; }

        public DateTime? DischargeDate { get; set; }
    }

    public class ReleaseNote
    {
        public string Title { get; set; }

        public string Text { get; set; }
    }

    public class ReferenceDocument
    {
        public string Title { get; set; }

        public string Url { get; set; }
    }

    public class Receipt
    {
        public string PatientVisitIdEncrypted { get; set; }

        public DateTime? VisitDate { get; set; }

        public decimal Fee { get; set; }

        public decimal Discount { get; set; }

        public decimal AmountPaid { get; set; }

        public string PaymentMethod { get; set; }
    }

    public class PatientVisitAssessment
    {
        public string Code { get; set; }

        public string Description { get; set; }
    }

    public class PatientVisitHistory
    {
        public string Description { get; set; }

        public DateTime? CreatedDate { get; set; }
    }

    public class PatientVisitPlan
    {
        public string Description { get; set; }
    }

    public class VisitImage
    {
        public long ImageId { get; set; }

        public string FileName { get; set; }

        public DateTime? CreatedDate { get; set; }
    }

    public class PatientVisitImage
    {
        public string FileName { get; set; }

        public DateTime? CreatedDate { get; set; }
    }

    public class VisitPayment
    {
        public decimal Amount { get; set; }

        public DateTime? PaymentDate { get; set; }

        public string Description { get; set; }
    }
}
