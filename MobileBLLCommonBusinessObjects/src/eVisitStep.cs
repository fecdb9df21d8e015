#pragma warning disable 1591

namespace Mobile.BLL.Common.BusinessObjects
{
    /// <summary>
    /// List of visit process steps that will get used to determine which section to visit a visit and what order the user should do things in
    /// NOTE: ANY CHANGES TO THESE NUMBERS SHOULD BE ASSUMED TO AFFECT PENDING PUSH NOTIFICATIONS
    /// </summary>
    public enum eVisitStep
    {
        VISIT_CANCELLED = -1,
        VISIT_LOCATION = 0,
        VISIT_WHO_AND_WHY = 1,
        VISIT_MEDICAL_INFO = 2,
        VISIT_PHARMACY = 3,
        VISIT_PAYMENT = 4,
        VISIT_REQUEST_COMPLETE = 5,
        VISIT_EXAM_ROOM = 6
    }
    /// <summary>
    /// Delegate used for visit step change callbacks
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    public delegate void eVisitStepListener(object sender, eVisitStepChangedEventArgs e);
}
#pragma warning restore 1591
