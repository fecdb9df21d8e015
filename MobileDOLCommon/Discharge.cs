/*
 * After-visit data: the discharge and its release note and reference documents, the receipt,
 * the visit's assessments, history, plans, images and payments.
 */
using System;

namespace Mobile.DOL.Common
{
    public class Discharge
    {
        public string PatientVisitIdEncrypted { get; set; }

        public string DoctorName { get; set; }

        public DateTime? DischargeDate { get; set; }
    }

    public class ReleaseNote
    {
    }

    public class ReferenceDocument
    {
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
    }

    public class PatientVisitHistory
    {
    }

    public class PatientVisitPlan
    {
    }

    public class VisitImage
    {
    }

    public class PatientVisitImage
    {
        public string FileName { get; set; }

        public DateTime? CreatedDate { get; set; }
    }

    public class VisitPayment
    {
    }
}
