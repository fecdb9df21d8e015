/*
 * Gives each localized string a named C# member whose value is the key a screen passes to the text
 * lookup, so a mistyped member fails at compile time while a mistyped key value fails only when
 * the lookup runs. Nothing here reads or changes the values; turning a key into text happens in
 * the callers. Fields run in groups by key prefix (title_, progress_title_, alert_title_,
 * placeholder_, text_, button_, toggle_, error_), then a second run of chart and dashboard keys,
 * then feature groups appended at the end. Being readonly rather than const, the values are read
 * at run time, not copied into the callers' compiled code.
 */
namespace Mobile.Util.Common.Localization
{
    /// <summary>
    /// A static class cannot be instantiated or inherited, so callers reach these keys only through
    /// the type name. The type initializer assigns every field in textual order before first use,
    /// but each initializer is a plain literal, so the order creates no dependency and moving or
    /// regrouping fields changes no value. Because the fields are not const, they cannot serve as
    /// case labels in a switch or as attribute arguments; code that branches on a key has to
    /// compare with equality instead.
    /// </summary>
    public static class Localize
    {
        /// <summary>
        /// First of the title_ keys, which run without a break to TitleLearnAboutAccountDeletion
        /// and start again at TitleHPI. Most keys are the member name in lower snake case, but some
        /// shorten or reword it (title_doc_on_call, title_evisit_survey), so search the resource
        /// entries by the key text, not by the member name. A lookup finds text only for a key that
        /// some entry carries, so a value changed here needs the matching entry renamed in every
        /// language at the same time.
        /// </summary>
        public static readonly string TitleCompanyName = "title_company_name";
        /// <summary>
        /// Carries the same key text as TitleResetPassword further down, so both members resolve to
        /// one entry and always show the same words. Giving either its own wording takes a new key
        /// value here plus a new resource entry in every language; a new translation alone would
        /// change both screens at once.
        /// </summary>
        public static readonly string TitlePasswordReset = "title_password_reset";
        public static readonly string TitleChangeServer = "title_change_server";
        public static readonly string TitleLocation = "title_location";
        public static readonly string TitleWhoAndWhy = "title_who_and_why";
        public static readonly string TitlePatientFile = "title_patient_file";
        public static readonly string TitleSelectPharmacy = "title_select_pharmacy";
        public static readonly string TitlePayment = "title_payment";
        public static readonly string TitleEVisit = "title_evisit";
        public static readonly string TitleChangePassword = "title_change_password";
        /// <summary>
        /// Equal in value to TitlePasswordReset. Because C# interns string literals, the two fields
        /// even refer to one string instance, so both reference and value comparisons between them
        /// succeed, and a dictionary keyed on these strings holds one slot for the pair, not two.
        /// </summary>
        public static readonly string TitleResetPassword = "title_password_reset";
        public static readonly string TitleSecurityQuestions = "title_security_questions";
        public static readonly string TitlePaymentOptions = "title_payment_options";
        /// <summary>
        /// Titles for the service-adding and device-pairing screens. The service-adding body text
        /// sits with TextAddServiceSelectPatient much further down, and the pairing body text with
        /// TextScanQRCode, TextWiFiFormat and TextHotspotFormat, so one flow's wording is spread
        /// over three places in the class and a change to the flow's language usually means
        /// visiting all three groups.
        /// </summary>
        public static readonly string TitleDeviceIntegration = "title_device_integration";
        public static readonly string TitleAddService = "title_add_service";
        public static readonly string TitlePairTytoDevice = "title_pair_tyto_device";
        public static readonly string TitleScanQRCode = "title_scan_qr_code";
        public static readonly string TitlePaymentOption = "title_payment_option";
        public static readonly string TitlePatientDetails = "title_patient_details";
        public static readonly string TitleMedicalInfo = "title_medical_info";
        /// <summary>
        /// Three keys for the primary-care heading: a general form, a child form and a shorter
        /// child form. The same three-way split appears again as TitlePrimaryCarePhysician,
        /// TitlePrimaryCarePhysicianPediatrician and its Short variant, under different keys, so
        /// the two sets are six separate entries and a wording change in one set leaves the other
        /// as it was.
        /// </summary>
        public static readonly string TitlePCP = "title_pcp";
        public static readonly string TitlePCPChild = "title_pcp_child";
        public static readonly string TitlePCPChildShort = "title_pcp_child_short";
        public static readonly string TitleContacts = "title_contacts";
        public static readonly string TitleDependents = "title_dependents";
        public static readonly string TitleAddDependent = "title_add_dependent";
        public static readonly string TitleRecentVisits = "title_recent_visits";
        public static readonly string TitlePharmacies = "title_pharmacies";
        /// <summary>
        /// The key shortens the member's word for doctor to "doc", as do text_doc_is_ready and
        /// text_doc_disconnect_end_visit further down, so a search of the resource entries for the
        /// full word misses these three. Other doctor keys, such as title_doctors and
        /// alert_title_doctor_disconnected, spell it out, so both spellings have to be searched.
        /// </summary>
        public static readonly string TitleDoctorOnCall = "title_doc_on_call";
        public static readonly string TitleConditionsWeTreat = "title_conditions_we_treat";
        public static readonly string TitleWelcome = "title_welcome";
        public static readonly string TitleLogout = "title_logout";
        public static readonly string TitleSettings = "title_settings";
        public static readonly string TitleHelp = "title_help";
        /// <summary>
        /// Picker titles for photo source, medication, allergy and condition, followed by Add
        /// titles for medication and pharmacy. Adding an allergy or a condition has no title_ key
        /// of its own; the alert_title_add_ keys cover medication, allergy and condition alike, and
        /// button_add_allergy and button_add_medication are the matching buttons, each a separate
        /// entry.
        /// </summary>
        public static readonly string TitleSelectPhotoSource = "title_select_photo_source";
        public static readonly string TitleSelectMedication = "title_select_medication";
        public static readonly string TitleSelectAllergy = "title_select_allergy";
        public static readonly string TitleSelectCondition = "title_select_condition";
        public static readonly string TitleAddMedication = "title_add_medication";
        public static readonly string TitleAddPharmacy = "title_add_pharmacy";
        public static readonly string TitleDischarge = "title_discharge";
        public static readonly string TitleRegister = "title_register";
        /// <summary>
        /// From here to TitlePaymentApproved the titles come in pairs, one worded for a step still
        /// open and one for the same step done: current location, visit reason, medical info,
        /// pharmacy, and payment (submit and approved). The pharmacy's open half is
        /// TitleSelectPharmacy near the top rather than next to its done half. A step added to that
        /// sequence needs both halves here and in every language.
        /// </summary>
        public static readonly string TitleSelectCurrentLocation = "title_select_current_location";
        public static readonly string TitleCurrentLocationSelected = "title_current_location_selected";
        public static readonly string TitleSelectVisitReason = "title_select_visit_reason";
        public static readonly string TitleVisitReasonSelected = "title_visit_reason_selected";
        public static readonly string TitleVerifyMedicalInfo = "title_verify_medical_info";
        public static readonly string TitleMedicalInfoVerified = "title_medical_info_verified";
        public static readonly string TitlePharmacySelected = "title_pharmacy_selected";
        public static readonly string TitleSubmitPayment = "title_submit_payment";
        public static readonly string TitlePaymentApproved = "title_payment_approved";
        public static readonly string TitleDoctors = "title_doctors";
        public static readonly string TitleMyProfile = "title_my_profile";
        public static readonly string TitleAllDoctors = "title_all_doctors";
        public static readonly string TitleAllPatients = "title_all_patients";
        /// <summary>
        /// Sort orders and time ranges: two orderings (newest first, oldest first), three ranges
        /// (all time, this year, last year) and TitleSelectSortOrder as the picker heading. The set
        /// of choices a screen offers is not listed anywhere in this class, so each extra ordering
        /// or range needs its own key here and its own resource entry.
        /// </summary>
        public static readonly string TitleNewestToOldest = "title_newest_to_oldest";
        public static readonly string TitleOldestToNewest = "title_oldest_to_newest";
        public static readonly string TitleAllTime = "title_all_time";
        public static readonly string TitleThisYear = "title_this_year";
        public static readonly string TitleLastYear = "title_last_year";
        public static readonly string TitleSelectSortOrder = "title_select_sort_order";
        public static readonly string TitlePatient = "title_patient";
        public static readonly string TitleMedical = "title_medical";
        public static readonly string TitleConsentForTreatment = "title_consent_for_treatment";
        public static readonly string TitlePharmacy = "title_pharmacy";
        public static readonly string TitleReviewAndConfirm = "title_review_and_confirm";
        public static readonly string TitleContactNumber = "title_contact_number";
        public static readonly string TitleMedicalHistory = "title_medical_history";
        /// <summary>
        /// Titles shown while a visit change is under way (confirming, cancelling, requesting a
        /// reschedule), next to a plain TitleConfirmed. The finished-state alerts use other keys,
        /// alert_title_visit_confirmed, alert_title_visit_canceled and
        /// alert_title_visit_rescheduled, so the in-progress and finished wordings of one change
        /// live in two groups far apart.
        /// </summary>
        public static readonly string TitleConfirmed = "title_confirmed";
        public static readonly string TitleRequestingVisitReschedule = "title_requesting_visit_reschedule";
        public static readonly string TitleCancelingVisit = "title_canceling_visit";
        public static readonly string TitleConfirmingVisit = "title_confirming_visit";
        /// <summary>
        /// The key keeps the word "evisit" that the member leaves out; the same holds for
        /// alert_title_cancel_evisit, alert_title_end_evisit, text_cancel_evisit, text_end_evisit
        /// and others, so across the class member names and key names do not match word for word,
        /// and a search by a member's words can miss its entry.
        /// </summary>
        public static readonly string TitleVisitSurvey = "title_evisit_survey";
        public static readonly string TitleVisitRecord = "title_visit_record";
        public static readonly string TitleDiagnosticOrder = "title_diagnostic_order";
        public static readonly string TitleAllergyDetails = "title_allergy_details";
        public static readonly string TitleMedicationDetails = "title_medication_details";
        public static readonly string TitleSelectFrequency = "title_select_frequency";
        /// <summary>
        /// Participant-role titles for inviting a family member and for provider, family member and
        /// guest provider. Similar roles recur under their own keys in TextQuickConnectPatient,
        /// TextQuickConnectProvider, TextQuickConnectGuest and the exam_room_participant_details_
        /// titles, so renaming a role in the interface means editing entries in several groups, not
        /// one.
        /// </summary>
        public static readonly string TitleInviteFamilyMember = "title_invite_family_member";
        public static readonly string TitleProvider = "title_provider";
        public static readonly string TitleFamilyMember = "title_family_member";
        public static readonly string TitleGuestProvider = "title_guest_provider";
        /// <summary>
        /// TitleEditVisitPhoneNumber in the chart group has a different key for a similarly named
        /// screen, and TitleEditMyPhoneNumber sits beside it. Each is its own entry, so a change to
        /// one wording leaves the others as they were and has to be repeated by hand where the
        /// texts should stay alike.
        /// </summary>
        public static readonly string TitleChangeVisitPhoneNumber = "title_change_visit_phone_number";
        public static readonly string TitleProviderBio = "title_provider_bio";
        public static readonly string TitleContact = "title_contact";
        public static readonly string TitleHome = "title_honme";
        public static readonly string TitleSelectProvider = "title_select_provider";
        public static readonly string TitleConfirm = "title_confirm";
        public static readonly string TitleChangeProvider = "title_change_provider";
        /// <summary>
        /// Visit-outcome titles for no-shows on either side, rescheduling and reminders. The
        /// confirmation alerts for the two no-show cases are AlertTitleConfirmPatientNoShow and
        /// AlertTitleConfirmProviderNoShow, keyed apart from these titles, and TitleReschedule is a
        /// separate entry from TitleRequestingVisitReschedule above.
        /// </summary>
        public static readonly string TitleProviderNoShow = "title_provider_no_show";
        public static readonly string TitleReschedule = "title_reschedule";
        public static readonly string TitlePatientNoShow = "title_patient_no_show";
        public static readonly string TitleSendReminder = "title_send_reminder";
        public static readonly string TitleMore = "title_more";
        public static readonly string TitleUpcomingVisits = "title_upcoming_visits";
        /// <summary>
        /// Profile-update titles for demographics, medical profile, insurance and dependents. The
        /// matching body keys are TextAnswerDemographicsInfo, TextUpdateMedicalProfile (with a
        /// _with_pcp variant) and TextUpdateInsurance, spread through the text_ run, and the
        /// demographics retrieval and update progress titles sit in the alert_title_ run.
        /// </summary>
        public static readonly string TitlePatientDemographics = "title_patient_demographics";
        public static readonly string TitleDemographicsQuestions = "title_demographics_questions";
        public static readonly string TitleUpdateMedicalProfile = "title_update_medical_profile";
        public static readonly string TitleIncompleteInsurance = "title_incomplete_insurance";
        public static readonly string TitleManageDependents = "title_manage_dependents";
        /// <summary>
        /// Behavioral-health titles come as a visit title and a section title, beside
        /// TitleMentalHealth. The health-services titles here each have a Custom variant, and their
        /// body keys of the same stems sit near the end, just before AlertTitleRemovePatient, so
        /// the title and body of one screen live far apart and are easy to update unevenly.
        /// </summary>
        public static readonly string TitleBehavioralHealthVisit = "title_behavioral_health_visit";
        public static readonly string TitleBehavioralHealth = "title_behavioral_health";
        public static readonly string TitleDorvoraHealthServices = "title_dorvora_health_services";
        public static readonly string TitleMentalHealth = "title_mental_health";
        public static readonly string TitleDorvoraHealthServicesCustom = "title_dorvora_health_services_custom";
        public static readonly string TitleDorvoraServices = "title_dorvora_services";
        public static readonly string TitleProfile = "title_profile";
        public static readonly string TitlePrimaryCarePhysician = "title_primary_care_physician";
        /// <summary>
        /// Long-form counterparts of TitlePCP, TitlePCPChild and TitlePCPChildShort; these keys
        /// spell the phrase out where those abbreviate it. Each of the six is its own entry and
        /// must be translated on its own, and the title_pcp_ keys near the end (phone, fax, search,
        /// options, manual fields) form yet another group.
        /// </summary>
        public static readonly string TitlePrimaryCarePhysicianPediatrician = "title_primary_care_physician_pediatrician";
        public static readonly string TitlePrimaryCarePhysicianPediatricianShort = "title_primary_care_physician_pediatrician_short";
        /// <summary>
        /// Front and back card-photo titles pair with ErrorTitleInsuranceFrontPhotoIsMissing and
        /// ErrorTitleInsuranceBackPhotoIsMissing near the end, while the three
        /// ErrorMessageInsurance keys there cover both sides together (required photos empty,
        /// optional photos partly added, add or remove both sides). The per-side split runs through
        /// both groups.
        /// </summary>
        public static readonly string TitleInsurancePhotoFrontSide = "title_insurance_photo_front_side";
        public static readonly string TitleInsurancePhotoBackSide = "title_insurance_photo_back_side";
        /// <summary>
        /// Cancel-reason titles, one for the field and one for its picker. The confirmation body
        /// that includes a reason is TextConfirmVisitCancelWithReasonFormat, and the one without is
        /// TextConfirmVisitCancelFormat; both are format keys, so the reason and visit details
        /// arrive as caller arguments.
        /// </summary>
        public static readonly string TitleCancelReason = "title_cancel_reason";
        public static readonly string TitleSelectCancelReason = "title_select_cancel_reason";
        /// <summary>
        /// Account-deletion titles for the policy and for a learn-more entry. Their body is
        /// TextAccountDeletionPolicyFormat, a format key, so any value it shows comes from the
        /// caller's arguments, and every translation must keep the same placeholders as the
        /// original text.
        /// </summary>
        public static readonly string TitleAccountDeletionPolicy = "title_account_deletion_policy";
        public static readonly string TitleLearnAboutAccountDeletion = "title_learn_about_account_deletion";


        /// <summary>
        /// Progress-dialog headings. The progress_title_ prefix appears again only for
        /// ProgressTitleRemovingQuickRx and ProgressTitleCheckingRteBenefits near the end, while
        /// many other in-progress messages (AlertTitleSavingPharmacy, AlertTitleSigningChart) use
        /// alert_title_ instead, so the prefix alone does not tell which kind of dialog a key
        /// serves.
        /// </summary>
        public static readonly string ProgressTitleSendingPasswordReset = "progress_title_sending_password_reset";
        public static readonly string ProgressTitleLoggingIn = "progress_title_logging_in";
        public static readonly string ProgressTitleStartingVisit = "progress_title_starting_visit";
        public static readonly string ProgressTitleEndingVisit = "progress_title_ending_visit";

        /// <summary>
        /// Start of the alert_title_ run, which reaches AlertTitleOverflowFailed and resumes at
        /// AlertTitleReturningVisitToQueue. These four pair two titles with the only two
        /// alert_description_ bodies in the class, for cancelling an on-demand visit and leaving a
        /// scheduled one; other alerts take their bodies from text_ or alert_message_ keys, so body
        /// keys follow no single prefix.
        /// </summary>
        public static readonly string AlertTitleCancelOnDemandVisit = "alert_title_cancel_on_demand_evisit";
        public static readonly string AlertTitleLeaveScheduledVisit = "alert_title_leave_scheduled_evisit";
        public static readonly string AlertDescriptionCancelOnDemandVisit = "alert_description_cancel_on_demand_evisit";
        public static readonly string AlertDescriptionLeaveScheduledVisit = "alert_description_leave_scheduled_evisit";
        public static readonly string AlertTitleLoginFailed = "alert_title_login_failed";
        public static readonly string AlertTitlePasswordEmailSent = "alert_title_password_email_sent";
        public static readonly string AlertTitlePasswordResetFailed = "alert_title_password_reset_failed";
        public static readonly string AlertTitleCancelVisit = "alert_title_cancel_evisit";
        public static readonly string AlertTitleEndVisit = "alert_title_end_evisit";
        /// <summary>
        /// A generic error title with no subject in its key. AlertTitleRequestFailed and
        /// AlertTitleUpdateFailed are other general failure titles and ErrorUnknown is a general
        /// error body, each its own entry, so general failures can read differently depending on
        /// which member a caller passes.
        /// </summary>
        public static readonly string AlertTitleError = "alert_title_error";
        /// <summary>
        /// Alert titles named after single inputs: phone number, city, state, zip code, visit
        /// reason and other visit reason. AlertTitleMissingRequiredFields and
        /// AlertTitleEmailOrUserName below are further input titles;
        /// AlertTitleMissingRequiredFields names no field in particular, so per-field wording
        /// exists here only for the six listed inputs.
        /// </summary>
        public static readonly string AlertTitlePhoneNumber = "alert_title_phone_number";
        public static readonly string AlertTitleCity = "alert_title_city";
        public static readonly string AlertTitleState = "alert_title_state";
        public static readonly string AlertTitleZipCode = "alert_title_zip_code";
        public static readonly string AlertTitleVisitReason = "alert_title_visit_reason";
        public static readonly string AlertTitleOtherVisitReason = "alert_title_other_visit_reason";
        /// <summary>
        /// Remove-all and add titles for medications, allergies and conditions form two matched
        /// triples. Their bodies are TextRemoveMedications, TextRemoveAllergies,
        /// TextRemoveConditions and the TextAdd keys, whose key stems differ from the members:
        /// TextRemoveConditions reads text_remove_all_medical_conditions, so search for the body by
        /// its key.
        /// </summary>
        public static readonly string AlertTitleRemoveMedications = "alert_title_remove_medications";
        public static readonly string AlertTitleRemoveAllergies = "alert_title_remove_allergies";
        public static readonly string AlertTitleRemoveConditions = "alert_title_remove_conditions";
        public static readonly string AlertTitleAddMedication = "alert_title_add_medication";
        public static readonly string AlertTitleAddAllergy = "alert_title_add_allergy";
        public static readonly string AlertTitleAddCondition = "alert_title_add_condition";
        /// <summary>
        /// Pharmacy titles mix progress wording (searching, saving, removing, updating) with one
        /// confirmation, AlertTitleRemovePharmacy. The member AlertTitleUpdatingPharmacy reads from
        /// alert_title_update_pharmacy, so its resource entry is found under that shorter name, and
        /// TextRemovePharmacy is the body for the removal confirmation.
        /// </summary>
        public static readonly string AlertTitleSearchingPharmacies = "alert_title_searching_pharmacies";
        public static readonly string AlertTitleSavingPharmacy = "alert_title_saving_pharmacy";
        public static readonly string AlertTitleRemovingPharmacy = "alert_title_removing_pharmacy";
        public static readonly string AlertTitleRemovePharmacy = "alert_title_remove_pharmacy";
        public static readonly string AlertTitleUpdatingPharmacy = "alert_title_update_pharmacy";
        public static readonly string AlertTitleMissingRequiredFields = "alert_title_missing_required_fields";
        public static readonly string AlertTitleEmailOrUserName = "alert_title_email_or_username";
        /// <summary>
        /// The key has no word for error: it is alert_title_evisit_payment, while the success title
        /// next to it is alert_title_payment_accepted, so the two payment outcomes do not share a
        /// key stem. TextPaymentAccepted is the success body; AlertTitleAuthorizingPayment further
        /// down is the progress title for the same step.
        /// </summary>
        public static readonly string AlertTitlePaymentError = "alert_title_evisit_payment";
        public static readonly string AlertTitlePaymentAccepted = "alert_title_payment_accepted";
        /// <summary>
        /// Network and camera test failure titles. The test's own texts are TextTestingCamera,
        /// TextTestingNetwork, TextFailed and the TextVideoResult keys, and its follow-up bodies
        /// are TextVideoNotRequiredMessage and TextVideoRequiredMessage, whose keys begin
        /// text_test_failed_.
        /// </summary>
        public static readonly string AlertTitleNetworkTestFailed = "alert_title_network_test_failed";
        public static readonly string AlertTitleCameraTestFailed = "alert_title_camera_test_failed";
        public static readonly string AlertTitleExitWaitingRoom = "alert_title_exit_waiting_room";
        public static readonly string AlertTitleUploadingPhoto = "alert_title_uploading_photo";
        public static readonly string AlertTitleDoctorDisconnected = "alert_title_doctor_disconnected";
        /// <summary>
        /// Four titles about joining a visit: starting a video call, connecting to an active one,
        /// to a scheduled one, and connecting in progress. The active versus scheduled split
        /// repeats in TextActiveVisitFormat and TextScheduledVisitFormat and in
        /// TextMultipleActiveVisits and TextMultipleScheduledVisits, each its own entry.
        /// </summary>
        public static readonly string AlertTitleStartVideoCall = "alert_title_start_video_call";
        public static readonly string AlertTitleConnectToActiveVisit = "alert_title_connect_to_active_visit";
        public static readonly string AlertTitleConnectToScheduledVisit = "alert_title_connect_to_scheduled_visit";
        public static readonly string AlertTitleConnectingToVisit = "alert_title_connecting_to_visit";
        public static readonly string AlertTitleRecentVisits = "alert_title_recent_visits";
        public static readonly string AlertTitleComposingEmail = "alert_title_composing_email";
        public static readonly string AlertTitleCallPharmacy = "alert_title_call_pharmacy";
        /// <summary>
        /// Patient details and medical info each have a plain title and an Update title here, after
        /// a progress title for the phone number. The plain titles also exist as title_ keys
        /// (TitlePatientDetails, TitleMedicalInfo), separate entries from these, so the same words
        /// can differ between the screen title and the alert.
        /// </summary>
        public static readonly string AlertTitleUpdatingPhoneNumber = "alert_title_updating_phone_number";
        public static readonly string AlertTitlePatientDetails = "alert_title_patient_details";
        public static readonly string AlertTitleUpdatePatientDetails = "alert_title_update_patient_details";
        public static readonly string AlertTitleMedicalInfo = "alert_title_medical_info";
        public static readonly string AlertTitleUpdateMedicalInfo = "alert_title_update_medical_info";
        /// <summary>
        /// Registration titles run from the eligibility check through account registration;
        /// starting registration for oneself and for a dependent are separate keys.
        /// AlertTitleRegistrationComplete and AlertTitleBenefitsNotActiveRegistration further down
        /// belong to the same flow, as does AlertTitleRetrievingRegistrationOptions near the end.
        /// </summary>
        public static readonly string AlertTitleVerifyingEligibility = "alert_title_verifying_eligibility";
        public static readonly string AlertTitleStartingRegistration = "alert_title_starting_registration";
        public static readonly string AlertTitleStartingDependentRegistration = "alert_title_starting_dependent_registration";
        public static readonly string AlertTitleRegistration = "alert_title_registration";
        public static readonly string AlertTitleRegisterAccount = "alert_title_register_account";
        public static readonly string AlertTitleRetrievingSecurityQuestions = "alert_title_retrieving_security_questions";
        public static readonly string AlertTitleUpdatingSecurityQuestions = "alert_title_updating_security_questions";
        /// <summary>
        /// The member says question while the key says security question, matching
        /// AlertTitleRetrievingSecurityQuestions and AlertTitleUpdatingSecurityQuestions around it.
        /// PlaceHolderSelectQuestion, TextSelectQuestion and TextSelectSecurityQuestion are
        /// separate entries with similar names, so a wording change may need to touch several of
        /// them.
        /// </summary>
        public static readonly string AlertTitleSelectQuestion = "alert_title_select_security_question";
        public static readonly string AlertTitleSetupWizard = "alert_title_setup_wizard";
        /// <summary>
        /// Discharge info and receipt titles. Related bodies include TextDischargeInstructions,
        /// TextReceipt, TextNoReceipt, TextReceiptSubject and TextDischargeNotReady, and
        /// AlertTitlePendingDischarge uses the longer key
        /// alert_title_pending_discharge_instructions.
        /// </summary>
        public static readonly string AlertTitleDischargeInfo = "alert_title_discharge_info";
        public static readonly string AlertTitleDischargeReceipt = "alert_title_discharge_receipt";
        /// <summary>
        /// Dependent titles split into a confirmation (remove), progress (removing, adding, getting
        /// info) and selection, plus the invite-email pair. The removal body is
        /// TextConfirmRemoveDependentFormat, a format key, so whatever it shows about the dependent
        /// comes from the caller's arguments.
        /// </summary>
        public static readonly string AlertTitleRemoveDependent = "alert_title_remove_dependent";
        public static readonly string AlertTitleRemovingDependent = "alert_title_removing_dependent";
        public static readonly string AlertTitleAddingDependent = "alert_title_adding_dependent";
        public static readonly string AlertTitleSelectPatient = "alert_title_select_patient";
        public static readonly string AlertTitleSendInviteEmail = "alert_title_send_invite_email";
        public static readonly string AlertTitleSendingInviteEmail = "alert_title_sending_invite_email";
        public static readonly string AlertTitleGettingDependentInfo = "alert_title_getting_dependent_info";
        public static readonly string AlertTitleGettingInsuranceInfo = "alert_title_getting_insurance_info";
        /// <summary>
        /// Progress title for fetching the pairing QR code. TitleScanQRCode, TextScanQRCode and
        /// ButtonRegenerateQRCode are the other entries of the same pairing step, each under its
        /// own key.
        /// </summary>
        public static readonly string AlertTitleGettingQRCodeTyto = "alert_title_getting_qr_code_tyto";
        public static readonly string AlertTitleAuthorizingPayment = "alert_title_authorizing_payment";
        /// <summary>
        /// Three ready notices: provider ready, discharge instructions ready and diagnostic result
        /// ready. AlertTitleProviderReady further down is a different key from
        /// AlertTitleDoctorIsReady, and TextDoctorIsReady is the body with the shortened key
        /// text_doc_is_ready, so the ready wording sits in three separate entries.
        /// </summary>
        public static readonly string AlertTitleDoctorIsReady = "alert_title_doctor_is_ready";
        public static readonly string AlertTitleDischargeInstructionsReady = "alert_title_discharge_instructions_ready";
        public static readonly string AlertTitleDiagnosticResultReady = "alert_title_diagnostic_result_ready";
        /// <summary>
        /// Notification-disabled wording spans this title, TextNotificationsDisabled,
        /// TextNotifInstructions and the three alert_message_notifications_disabled keys near the
        /// end (plain, phone visit, video visit), so the same message can appear in five entries.
        /// </summary>
        public static readonly string AlertTitleNotificationsDisabled = "alert_title_notifications_disabled";
        /// <summary>
        /// Password-change titles for progress, success and failure, and a required-change title
        /// whose body is TextPasswordChangeRequired. TextPasswordUpdated is the success body and
        /// ButtonChangePassword the action.
        /// </summary>
        public static readonly string AlertTitleChangingPassword = "alert_title_changing_password";
        public static readonly string AlertTitleChangePasswordSuccess = "alert_title_change_password_success";
        public static readonly string AlertTitleChangePasswordFailed = "alert_title_change_password_failed";
        public static readonly string AlertTitlePasswordChangeRequired = "alert_title_password_change_required";
        public static readonly string AlertTitleUpdateFailed = "alert_title_update_failed";
        /// <summary>
        /// Release-form progress and done titles; their body texts are TextMedicalRelease,
        /// TextMedicalReleaseMessage and TextMedicalReleaseSent, and ButtonRequestReleaseForm is
        /// the action.
        /// </summary>
        public static readonly string AlertTitleSendingReleaseForm = "alert_title_sending_release_form";
        public static readonly string AlertTitleReleaseFormSent = "alert_title_release_form_sent";
        public static readonly string AlertTitleMinorPatient = "alert_title_minor_patient";
        /// <summary>
        /// Permission alert titles, here and from AlertTitleStorageAccessDenied on, have one key
        /// per combination of denied access instead of building a title from parts. With camera,
        /// microphone and storage there are 2^3 − 1 = 7 non-empty combinations, and the class
        /// carries 7 titles: microphone, camera, microphone with camera, storage, camera with
        /// storage, microphone with storage, and all three. A fourth kind of access would raise
        /// that count to 15.
        /// </summary>
        public static readonly string AlertTitleMicrophoneRequired = "alert_title_microphone_required";
        public static readonly string AlertTitleCameraAccessDenied = "alert_title_camera_access_denied";
        public static readonly string AlertTitleMicAndCameraAccessDenied = "alert_title_mic_and_camera_access_denied";
        /// <summary>
        /// Benefits-not-active titles for a visit and for registration. Their bodies are
        /// TextVisitBenefitsNotActiveFormat and TextRegistrationBenefitsNotActiveFormat, both
        /// format keys, so the values they show come from the caller.
        /// </summary>
        public static readonly string AlertTitleBenefitsNotActive = "alert_title_benefits_not_active";
        public static readonly string AlertTitleBenefitsNotActiveRegistration = "alert_title_benefits_not_active_registration";
        /// <summary>
        /// Payment-option titles: a list title, a remove confirmation, and progress titles for
        /// adding, updating and removing. The confirmation body is
        /// TextConfirmRemovePaymentOptionFormat and the empty state TextNoPaymentOptions, both in
        /// the text_ run.
        /// </summary>
        public static readonly string AlertTitlePaymentOptions = "alert_title_payment_options";
        public static readonly string AlertTitleRemovePaymentOption = "alert_title_remove_payment_option";
        public static readonly string AlertTitleAddingPaymentOption = "alert_title_adding_payment_option";
        public static readonly string AlertTitleUpdatingPaymentOption = "alert_title_updating_payment_option";
        public static readonly string AlertTitleRemovingPaymentOption = "alert_title_removing_payment_option";
        public static readonly string AlertTitlePendingDischarge = "alert_title_pending_discharge_instructions";
        /// <summary>
        /// Network-required and active-visit titles; their bodies are TextNetworkRequired and
        /// TextActiveEvisit, whose key keeps the word "evisit" as this one does.
        /// </summary>
        public static readonly string AlertTitleNetworkRequired = "alert_title_network_required";
        public static readonly string AlertTitleActiveEvisit = "alert_title_active_evisit";
        /// <summary>
        /// The state-not-supported alert has three body keys near it in name:
        /// TextStateNotSupportedFormat, TextStateNameComingSoonFormat and TextStateNotSupported
        /// without a format; AlertTitleInvalidState and AlertTitleErrorLocatingState are further
        /// state titles.
        /// </summary>
        public static readonly string AlertTitleStateNotSupported = "alert_title_state_not_supported";
        public static readonly string AlertTitleConfirmLogout = "alert_title_confirm_logout";
        /// <summary>
        /// Video-not-supported title. Its bodies split by whether video is required,
        /// TextVideoNotSupportedNotRequired and TextVideoNotSupportedButRequired, so there is no
        /// single body for this alert.
        /// </summary>
        public static readonly string AlertTitleVideoNotSupported = "alert_title_video_not_supported";
        public static readonly string AlertTitleRegistrationComplete = "alert_title_registration_complete";
        public static readonly string AlertTitleSaveChanges = "alert_title_save_changes";
        public static readonly string AlertTitlePatientNotEligible = "alert_title_patient_not_eligible";
        /// <summary>
        /// Version titles. The new-version body is TextNewVersionFormat, and the forced-upgrade
        /// wording is PlaceholderForceUpgradeRequiredFormat, a format key filed among the
        /// placeholders, so version wording lives in two groups.
        /// </summary>
        public static readonly string AlertTitleNewVersion = "alert_title_new_version";
        public static readonly string AlertTitleCheckVersionInfo = "alert_title_check_version_info";
        public static readonly string AlertTitlePatientUnder3 = "alert_title_patient_under_3";
        /// <summary>
        /// Retrieval progress titles for doctors, a doctor profile, resources and the current
        /// location, plus the pharmacy-locating one. Retrieval titles also appear in the chart
        /// group (AlertTitleRetrievingPastVisits and others), each its own entry.
        /// </summary>
        public static readonly string AlertTitleRetrievingDoctors = "alert_title_retrieving_doctors";
        public static readonly string AlertTitleRetrievingDoctorProfile = "alert_title_retrieving_doctor_profile";
        public static readonly string AlertTitleRetrievingResources = "alert_title_retrieving_resources";
        public static readonly string AlertTitleRetrievingCurrentLocation = "alert_title_retrieving_current_location";
        public static readonly string AlertTitleLocatingPharmaciesNearYou = "alert_title_locating_pharmacies_near_you";
        /// <summary>
        /// Pharmacy search failures and map errors. TextNoPharmaciesFound is a separate body entry
        /// with the same stem, and TextPharmacyInfoNotAvailable and TextPharmacyNotSetUp are
        /// further pharmacy error texts.
        /// </summary>
        public static readonly string AlertTitleNoPharmaciesFound = "alert_title_no_pharmacies_found";
        public static readonly string AlertTitlePharmacySearchFailed = "alert_title_pharmacy_search_failed";
        public static readonly string AlertTitleErrorOpeningMaps = "alert_title_error_opening_maps";
        public static readonly string AlertTitleErrorLocatingState = "alert_title_error_locating_state";
        /// <summary>
        /// Visit change outcomes and progress: confirmed, canceled, rescheduled, scheduled,
        /// updating. The matching bodies are TextVisitConfirmed, TextVisitCanceled,
        /// TextVisitRescheduled and TextVisitUpdated; the cancel-error title at the end of the
        /// class is a separate entry.
        /// </summary>
        public static readonly string AlertTitleVisitConfirmed = "alert_title_visit_confirmed";
        public static readonly string AlertTitleVisitCanceled = "alert_title_visit_canceled";
        public static readonly string AlertTitleVisitRescheduled = "alert_title_visit_rescheduled";
        public static readonly string AlertTitleScheduledVisit = "alert_title_scheduled_visit";
        public static readonly string AlertTitleUpdatingVisit = "alert_title_updating_visit";
        /// <summary>
        /// Coupon progress and acceptance titles. TextCouponForVisitFormat and
        /// TextVisitFeeAfterCoupon are the related amount texts, and PlaceHolderEnterCouponCode the
        /// input placeholder.
        /// </summary>
        public static readonly string AlertTitleApplyingCouponCode = "alert_title_applying_coupon_code";
        public static readonly string AlertTitleCouponCodeAccepted = "alert_title_coupon_code_accepted";
        public static readonly string AlertTitleCancelVisitConfirmation = "alert_title_cancel_visit_confirmation";
        public static readonly string AlertTitleRescheduleVisitConfirmation = "alert_title_reschedule_visit_confirmation";
        /// <summary>
        /// A title that is itself a format, unlike most titles. If its text holds placeholders, the
        /// caller must pass arguments in the order the text expects, and every translation must
        /// keep the same placeholders; a translation that drops or adds one shows the mismatch only
        /// in that language.
        /// </summary>
        public static readonly string AlertTitleNewRegistrationWelcomeFormat = "alert_title_new_registration_welcome_format";
        public static readonly string AlertTitleVisitUpdated = "alert_title_visit_updated";
        public static readonly string AlertTitleMissingSocialHistory = "alert_title_missing_social_history";
        public static readonly string AlertTitleMissingPCP = "alert_title_missing_pcp";
        /// <summary>
        /// Mute state titles and the visit-ended title. The in-call labels are TextMuted,
        /// TextModeratorMute and TextModeratorUnmute, each a separate entry.
        /// </summary>
        public static readonly string AlertTitleAudioMuted = "alert_title_audio_muted";
        public static readonly string AlertTitleAudioUnmuted = "alert_title_audio_unmuted";
        public static readonly string AlertTitleVisitEnded = "alert_title_visit_ended";
        /// <summary>
        /// The leave-app title is a format key; TextLeaveAppWarning is a plain body with a related
        /// name.
        /// </summary>
        public static readonly string AlertTitleLeaveAppFormat = "alert_title_leave_app_format";
        public static readonly string AlertTitleNothingToFilter = "alert_title_nothing_to_filter";
        /// <summary>
        /// Adult-dependent and ineligible titles pair with TextAdultDependent and
        /// TextDependentIneligible under the same stems, so each alert's title and body can be
        /// found by swapping the prefix.
        /// </summary>
        public static readonly string AlertTitleAdultDependent = "alert_title_adult_dependent";
        public static readonly string AlertTitleDependentIneligible = "alert_title_dependent_ineligible";
        public static readonly string AlertTitleCheckActiveVisit = "alert_title_check_active_visit";
        public static readonly string AlertTitleCheckForAddress = "alert_title_check_for_address";
        /// <summary>
        /// The too-early title pairs with TextScheduledVisitTooEarlyFormat.
        /// TextScheduledVisitWarningPeriod and TextScheduledVisitConnectPeriod are separate entries
        /// under the same scheduled-visit stem.
        /// </summary>
        public static readonly string AlertTitleYouAreEarly = "alert_title_you_are_early";
        /// <summary>
        /// Confirmation titles for the two no-show cases and for cancelling. The cancel bodies are
        /// TextConfirmVisitCancelFormat and TextConfirmVisitCancelWithReasonFormat.
        /// </summary>
        public static readonly string AlertTitleConfirmPatientNoShow = "alert_title_confirm_patient_no_show";
        public static readonly string AlertTitleConfirmProviderNoShow = "alert_title_confirm_provider_no_show";
        public static readonly string AlertTitleConfirmCancel = "alert_title_confirm_cancel";
        /// <summary>
        /// Invalid-state and provider-unavailable titles pair with TextInvalidState and
        /// TextProviderUnavailable under the same stems.
        /// </summary>
        public static readonly string AlertTitleInvalidState = "alert_title_invalid_state";
        public static readonly string AlertTitleProviderUnavailable = "alert_title_provider_unavailable";
        public static readonly string AlertTitleStorageAccessDenied = "alert_title_storage_access_denied";
        public static readonly string AlertTitleCameraAndStorageAccessDenied = "alert_title_camera_and_storage_access_denied";
        public static readonly string AlertTitleMicAndStorageAccessDenied = "alert_title_mic_and_storage_access_denied";
        public static readonly string AlertTitleCameraMicStorageAccessDenied = "alert_title_camera_mic_storage_access_denied";
        public static readonly string AlertTitleLocationAccessDenied = "alert_title_location_access_denied";
        /// <summary>
        /// The two biometric sign-in options each have an enable and a disable title, giving four
        /// keys. The same four-way split repeats in the second title_ run, in the text_confirm_
        /// keys and in the logout texts, so adding another sign-in option needs keys in each of
        /// those groups.
        /// </summary>
        public static readonly string AlertTitleEnableTouchID = "alert_title_enable_touch_id";
        public static readonly string AlertTitleDisableTouchID = "alert_title_disable_touch_id";
        public static readonly string AlertTitleEnableFaceID = "alert_title_enable_face_id";
        public static readonly string AlertTitleDisableFaceID = "alert_title_disable_face_id";
        public static readonly string AlertTitleEmailAddressExisits = "alert_title_email_address_exists";
        public static readonly string AlertTitleRetrievingPatientDemographics = "alert_title_retrieving_patient_demographics";
        public static readonly string AlertTitleUpdatingPatientDemographics = "alert_title_updating_patient_demographics";
        /// <summary>
        /// No-services, WiFi and network-info titles. Their bodies are TextNoServicesAvailable,
        /// TextWifiNotAvailable and the two network-info error texts, TextNetworkInfoError and
        /// TextNetworkOtherInfoError.
        /// </summary>
        public static readonly string AlertTitleNoServicesAvailable = "alert_title_no_services_available";
        public static readonly string AlertTitleWiFiNotAvailable = "alert_title_wifi_not_available";
        public static readonly string AlertTitleNetworkInfoRequired = "alert_title_network_info_required";
        /// <summary>
        /// Insurance titles for adding, removing and updating, and a remove confirmation whose body
        /// is TextConfirmRemoveInsuranceFormat.
        /// </summary>
        public static readonly string AlertTitleAddingInsurance = "alert_title_adding_insurance";
        public static readonly string AlertTitleRemovingInsurance = "alert_title_removing_insurance";
        public static readonly string AlertTitleUpdatingInsurance = "alert_title_updating_insurance";
        public static readonly string AlertTitleRemoveInsurance = "alert_title_remove_insurance";
        public static readonly string AlertTitleProviderReady = "alert_title_provider_ready";
        /// <summary>
        /// Overflow failure title. Other overflow wording comes from TextOverflow,
        /// TextSendToOverflowQueue, TitleOverflowVisits and the overflow alert titles in the chart
        /// group.
        /// </summary>
        public static readonly string AlertTitleOverflowFailed = "alert_title_overflow_failed";


        /// <summary>
        /// Start of the placeholder_ run, which ends at PlaceholderInsuranceProvider and resumes at
        /// PlaceHolderSelectTemplate. Member names use both PlaceHolder and Placeholder, but every
        /// key in both runs begins placeholder_, so the member's casing says nothing about its
        /// resource entry.
        /// </summary>
        public static readonly string PlaceHolderUsername = "placeholder_username";
        public static readonly string PlaceHolderRegistrationUsername = "placeholder_registration_username";
        public static readonly string PlaceHolderPassword = "placeholder_password";
        public static readonly string PlaceHolderConfirmPassword = "placeholder_confirm_password";
        public static readonly string PlaceHolderEmailOrUsername = "placeholder_email_or_username";
        /// <summary>
        /// Related entries for the same domain-or-URL input are TextEnterValidDomainOrURL,
        /// TextServerDomainOrUrlRequired, AlertTitleInvalidDomainOrUrl and
        /// AlertMessageMissingServerDomain, spread over the text_ run and the later alert groups.
        /// </summary>
        public static readonly string PlaceHolderEnterDomainOrURL = "placeholder_enter_domain_or_url";
        public static readonly string PlaceHolderSelectPatient = "placeholder_select_patient";
        public static readonly string PlaceHolderEnterPhoneNumber = "placeholder_enter_phone_number";
        public static readonly string PlaceHolderPhoneNumber = "placeholder_phone_number";
        public static readonly string PlaceHolderEnterShortDescription = "placeholder_enter_short_description";
        public static readonly string PlaceHolderOptional = "placeholder_optional";
        /// <summary>
        /// Name placeholders come in plain and legal forms. The middle name alone has required
        /// variants, one plain and one legal, so first and last name have no separate required
        /// wording here; a required first or last name would need new keys.
        /// </summary>
        public static readonly string PlaceHolderFirstName = "placeholder_first_name";
        public static readonly string PlaceHolderLegalFirstName = "placeholder_legal_first_name";
        public static readonly string PlaceHolderMiddleName = "placeholder_middle_name";
        public static readonly string PlaceHolderMiddleNameRequired = "placeholder_middle_name_required";
        public static readonly string PlaceHolderLegalMiddleNameRequired = "placeholder_legal_middle_name_required";
        public static readonly string PlaceHolderLastName = "placeholder_last_name";
        public static readonly string PlaceHolderLegalLastName = "placeholder_legal_last_name";
        /// <summary>
        /// Two ways to label the street: a single Address entry, and split entries for apartment
        /// number, Street1 and Street2. Each is a separate entry, as are the city, state and zip
        /// placeholders that follow.
        /// </summary>
        public static readonly string PlaceHolderAddress = "placeholder_address";
        public static readonly string PlaceHolderAptNumber = "placeholder_apt_number";
        public static readonly string PlaceHolderStreet1 = "placeholder_street1";
        public static readonly string PlaceHolderStreet2 = "placeholder_street2";
        public static readonly string PlaceHolderCity = "placeholder_city";
        public static readonly string PlaceHolderState = "placeholder_state";
        public static readonly string PlaceHolderZip = "placeholder_zip";
        /// <summary>
        /// Card placeholders. Expiry placeholders appear twice: Month and Year as words, and MM and
        /// YYYY as patterns, so a card form can show either pair, each with its own entries.
        /// </summary>
        public static readonly string PlaceHolderCardNumber = "placeholder_card_number";
        public static readonly string PlaceHolderCVV = "placeholder_cvv";
        public static readonly string PlaceHolderMonth = "placeholder_month";
        public static readonly string PlaceHolderYear = "placeholder_year";
        public static readonly string PlaceHolderMM = "placeholder_MM";
        public static readonly string PlaceHolderYYYY = "placeholder_YYYY";
        public static readonly string PlaceHolderBillingZip = "placeholder_billing zip";
        /// <summary>
        /// Height has one combined placeholder and a feet and inches pair; weight has one.
        /// TextEnterWeight and TextHeightWeight in the text_ run are further related entries.
        /// </summary>
        public static readonly string PlaceHolderEnterWeight = "placeholder_enter_weight";
        public static readonly string PlaceHolderEnterHeight = "placeholder_enter_height";
        public static readonly string PlaceHolderEnterHeightFeet = "placeholder_enter_height_feet";
        public static readonly string PlaceHolderEnterHeightInches = "placeholder_enter_height_inches";
        public static readonly string PlaceHolderMobilePhone = "placeholder_mobile_phone";
        public static readonly string PlaceHolderHomePhone = "placeholder_home_phone";
        public static readonly string PlaceHolderEmail = "placeholder_email";
        public static readonly string PlaceHolderDateOfBirth = "placeholder_dob";
        /// <summary>
        /// Placeholders for the primary holder's name and birth date, parallel to the patient's own
        /// name and date-of-birth placeholders above but keyed separately.
        /// </summary>
        public static readonly string PlaceHolderPrimaryFirstName = "placeholder_primary_first_name";
        public static readonly string PlaceHolderPrimaryMiddleName = "placeholder_primary_middle_name";
        public static readonly string PlaceHolderPrimaryLastName = "placeholder_primary_last_name";
        public static readonly string PlaceHolderPrimaryDateOfBirth = "placeholder_primary_dob";
        public static readonly string PlaceHolderSelectRelationship = "placeholder_select_relationship";
        public static readonly string PlaceHolderSelectGender = "placeholder_select_gender";
        public static readonly string PlaceHolderRegistrationCode = "placeholder_registration_code";
        public static readonly string PlaceHolderSelectQuestion = "placeholder_select_question";
        public static readonly string PlaceHolderEnterAnswer = "placeholder_enter_answer";
        public static readonly string PlaceHolderNameOnCard = "placeholder_name_on_card";
        /// <summary>
        /// Three password-change placeholders: current, new, confirm. The hint texts
        /// PlaceholderNewPasswordHint and PlaceholderNewPasswordConfirmHint below are separate
        /// entries, as are PlaceHolderPassword and PlaceHolderConfirmPassword above.
        /// </summary>
        public static readonly string PlaceHolderEnterCurrentPassword = "placeholder_enter_current_password";
        public static readonly string PlaceHolderEnterNewPassword = "placeholder_enter_new_password";
        public static readonly string PlaceHolderEnterConfirmPassword = "placeholder_enter_confirm_password";
        public static readonly string PlaceHolderEnterCouponCode = "placeholder_enter_coupon_code";
        public static readonly string PlaceholderAllergyName = "placeholder_allergy_name";
        public static readonly string PlaceholderAllergyReaction = "placeholder_allergy_reaction";
        public static readonly string PlaceholderEnterDosage = "placeholder_enter_dosage";
        public static readonly string PlaceholderSelectFrequency = "placeholder_select_frequency";
        public static readonly string PlaceholderEnterName = "placeholder_enter_name";
        public static readonly string PlaceholderEnterEmail = "placeholder_enter_email";
        /// <summary>
        /// A date-pattern placeholder. PlaceHolderDateOfBirth and PlaceHolderPrimaryDateOfBirth are
        /// other date placeholders with their own keys.
        /// </summary>
        public static readonly string Placeholdermmddyyyy = "placeholder_mmddyyyy";
        public static readonly string PlaceholderSearchDischargeDocuments = "placeholder_search_discharge_documents";
        /// <summary>
        /// Network credential placeholders: WiFi and hotspot passwords are two entries, and the
        /// SSID placeholder keeps upper-case letters in its key.
        /// </summary>
        public static readonly string PlaceholderEnterWiFiPassword = "placeholder_enter_wifi_password";
        public static readonly string PlaceholderEnterHotspotPassword = "placeholder_enter_hotspot_password";
        public static readonly string PlaceHolderEnterWiFiSSID = "placeholder_enter_wifi_SSID";
        public static readonly string PlaceHolderPleaseEnter = "placeholder_please_enter";
        public static readonly string PlaceHolderPleaseSelect = "placeholder_please_select";
        /// <summary>
        /// A format key filed among placeholders. If its text holds placeholders, the caller
        /// supplies their values; the same holds for every member whose name ends in Format,
        /// whatever its key prefix.
        /// </summary>
        public static readonly string PlaceholderForceUpgradeRequiredFormat = "placeholder_force_upgrade_required_format";
        public static readonly string PlaceholderSecurityQuestionAnswerHint = "placeholder_security_question_answer_hint";
        public static readonly string PlaceholderNewPasswordHint = "placeholder_new_password_hint";
        public static readonly string PlaceholderNewPasswordConfirmHint = "placeholder_new_password_confirm_hint";

        /// <summary>
        /// Reset-password placeholders for the challenge-question step, the new-password step and
        /// the button. The failure wordings for the same flow are
        /// PlaceHolderResetPasswordMissingSecurityQuestions, PlaceHolderResetPasswordTokenExpired
        /// and PlaceHolderResetPasswordVerifyUserFailed in the second placeholder run.
        /// </summary>
        public static readonly string PlaceholderResetPasswordSelectChallengeQuestionTitle = "placeholder_reset_password_select_challenge_question_title";
        public static readonly string PlaceholderResetPasswordEnterPasswordTitle = "placeholder_reset_password_enter_password_title";
        public static readonly string PlaceholderResetPasswordButton = "placeholder_reset_password_button";

        /// <summary>
        /// Same key text as PlaceHolderResetPasswordTokenExpired further down; the member names
        /// differ only in the case of one letter, so both resolve to one entry and show identical
        /// text.
        /// </summary>
        public static readonly string PlaceholderResetPasswordTokenExpired = "placeholder_reset_password_token_expired";
   
        public static readonly string PlaceholderRegistrationLabel = "placeholder_registration_label";

        public static readonly string PlaceholderInsuranceProvider = "placeholder_insurance_provider";

        /// <summary>
        /// Start of the text_ run, the longest in the class, reaching
        /// TextServerDomainOrUrlRequired; a second text_ run starts at TextReturnToQueue. Body text
        /// for many alert titles above lives here, often far from its title.
        /// </summary>
        public static readonly string TextWelcomeIntro = "text_welcome_intro";
        public static readonly string TextPasswordResetHelp = "text_password_reset_help";
        public static readonly string TextChangeServerHeader = "text_change_client_server_header";
        public static readonly string TextCurrentUrlChangeClientServerHeader = "text_current_url_change_client_server_header";
        public static readonly string TextPleaseWait = "text_please_wait";
        /// <summary>
        /// The key lacks the text_ prefix and is pwdres_emailsent, so a prefix search for body
        /// texts misses it. Other keys outside the pattern are conditions_intro, conditions_note
        /// and evisit_step1_please_select_state.
        /// </summary>
        public static readonly string TextCheckEmail = "pwdres_emailsent";
        public static readonly string TextForgotYourPassword = "text_forgot_your_password";
        /// <summary>
        /// Five numbered page texts. The class offers no array or list of them, so code that steps
        /// through the pages has to name each member, and a sixth page needs a new field here plus
        /// its entry.
        /// </summary>
        public static readonly string TextPage1 = "text_page1";
        public static readonly string TextPage2 = "text_page2";
        public static readonly string TextPage3 = "text_page3";
        public static readonly string TextPage4 = "text_page4";
        public static readonly string TextPage5 = "text_page5";
        /// <summary>
        /// A quality scale of Unknown, Good, Average and Poor. The video test has its own result
        /// keys (TextVideoResultGood, TextVideoResultAverage, TextVideoResultPoor) with no Unknown,
        /// so the two scales are separate entries.
        /// </summary>
        public static readonly string TextUnknown = "text_unknown";
        public static readonly string TextGood = "text_good";
        public static readonly string TextAverage = "text_average";
        public static readonly string TextPoor = "text_poor";
        /// <summary>
        /// Video and network test texts. The network types come as three keys, WiFi, Cell and None;
        /// a fourth connection type needs a fourth key.
        /// </summary>
        public static readonly string TextTestingCamera = "text_testing_camera";
        public static readonly string TextTestingNetwork = "text_testing_network";
        public static readonly string TextFailed = "text_failed";
        public static readonly string TextNoMic = "text_no_mic";
        public static readonly string TextOr = "text_or";
        public static readonly string TextVideoTest = "text_video_test";
        public static readonly string TextVideoTestComplete = "text_video_test_complete";
        public static readonly string TextCamera = "text_camera";
        public static readonly string TextNetwork = "text_network";
        public static readonly string TextNetworkTypeWiFi = "text_network_type_wifi";
        public static readonly string TextNetworkTypeCell = "text_network_type_cell";
        public static readonly string TextNetworkTypeNone = "text_network_type_none";
        /// <summary>
        /// Visit-request questions, one key each: who the patient is, change, communication method,
        /// where the patient is, which service, which provider, last doctor visit, next available,
        /// tap to select, and contact number.
        /// </summary>
        public static readonly string TextPatient = "text_patient";
        public static readonly string TextWhoIsPatient = "text_who_is_patient";
        public static readonly string TextChange = "text_change";
        public static readonly string TextCommunicationMethod = "text_communication_method";
        public static readonly string TextWhereAreYou = "text_where_are_you";
        public static readonly string TextWhatService = "text_what_service";
        public static readonly string TextWhatProvider = "text_what_provider";
        public static readonly string TextWhenWasLastDoctorVisit = "text_when_was_last_doctor_visit";
        public static readonly string TextNextAvailable = "text_next_available";
        public static readonly string TextTapToSelectProvider = "text_tap_to_select_provider";
        public static readonly string TextWhatContactNumber = "text_what_contact_number";
        public static readonly string TextInviteFamilyMemberQuestion = "text_invite_family_member_question";
        public static readonly string TextInviteFamilyMember = "text_invite_family_member";
        public static readonly string TextSelectReason = "text_select_reason";
        public static readonly string TextSelectAnswer = "text_select_answer";
        public static readonly string TextReasonForVisit = "text_reason_for_visit";
        public static readonly string TextDoYouHavePhotos = "text_do_you_have_photos";
        /// <summary>
        /// Pregnancy questions: pregnant, due date, menstrual period and breastfeeding. The
        /// due-date key drops the word "estimated" that its member carries.
        /// </summary>
        public static readonly string TextPregnancyAreYouPregnant = "text_pregnancy_are_you_pregnant";
        public static readonly string TextPregnancyEstimatedDueDate = "text_pregnancy_due_date";
        public static readonly string TextPregnancyMenstruelPeriod = "text_pregnancy_menstrual_period";
        public static readonly string TextPregnancyBreastfeeding = "text_pregnancy_breastfeeding";
        /// <summary>
        /// One of two format suffixes: this key ends _fmt, as do text_single_active_visit_fmt,
        /// text_single_scheduled_visit_fmt and text_photos_uploaded_fmt, while most format keys end
        /// _format, so a search by one suffix misses the other.
        /// </summary>
        public static readonly string TextCopayFormat = "text_copay_fmt";
        public static readonly string TextCancelVisit = "text_cancel_evisit";
        public static readonly string TextEndVisit = "text_end_evisit";
        /// <summary>
        /// Medication, allergy and condition prompts come in three matching sets of question, add
        /// and remove-all. The remove-all keys insert "all" that the members leave out, and the
        /// condition one also adds "medical".
        /// </summary>
        public static readonly string TextMedicationsQuestion = "text_medications_question";
        public static readonly string TextAllergiesQuestion = "text_allergies_question";
        public static readonly string TextConditionsQuestion = "text_conditions_question";
        public static readonly string TextAddMedication = "text_add_medication";
        public static readonly string TextAddAllergy = "text_add_allergy";
        public static readonly string TextAddCondition = "text_add_condition";
        public static readonly string TextOther = "text_other";
        public static readonly string TextRemoveMedications = "text_remove_all_medications";
        public static readonly string TextRemoveAllergies = "text_remove_all_allergies";
        public static readonly string TextRemoveConditions = "text_remove_all_medical_conditions";
        public static readonly string TextMyPharmacies = "text_my_pharmacies";
        public static readonly string TextSelectOne = "text_select_one";
        public static readonly string TextAddPharmacyToContinue = "text_add_pharmacy_to_continue";
        public static readonly string TextWhatPharmacy = "text_what_pharmacy";
        /// <summary>
        /// Seven swipe hints, each a separate entry for one swipe action: pharmacy, medications,
        /// allergies, conditions, change patient, uninvite family member, and request first
        /// available. TextSwipeToUseDefaultProfilePicture and
        /// TextPharmacySwipeToRemovePendingPrescriptions sit elsewhere.
        /// </summary>
        public static readonly string TextSwipeToRemovePharmacy = "text_swipe_to_remove_pharmacy";
        public static readonly string TextSwipeToRemoveMedications = "text_swipe_to_remove_medications";
        public static readonly string TextSwipeToRemoveAllergies = "text_swipe_to_remove_allergies";
        public static readonly string TextSwipeToRemoveConditions = "text_swipe_to_remove_conditions";
        public static readonly string TextSwipeToChangePatient = "text_swipe_to_change_patient";
        public static readonly string TextSwipeToUninviteFamilyMember = "text_swipe_to_uninvite_family_member";
        public static readonly string TextSwipeToRequestFirstAvailable = "text_swipe_to_request_first_available";
        /// <summary>
        /// Payment-method texts: billing info, use my address, method, change, select, add, use a
        /// different one, and expiry and card labels. TextUseSavedPaymentMethod and
        /// TextSaveForFutureVisits further down are related entries.
        /// </summary>
        public static readonly string TextBillingInfo = "text_billing_info";
        public static readonly string TextUseMyAddress = "text_use_my_address";
        public static readonly string TextPaymentMethod = "text_payment_method";
        public static readonly string TextChangePaymentMethod = "text_change_payment_method";
        public static readonly string TextSelectPaymentMethod = "text_select_payment_method";
        public static readonly string TextAddPaymentMethod = "text_add_payment_method";
        public static readonly string TextUseDifferentPaymentMethod = "text_use_different_payment_method";
        public static readonly string TextExpiration = "text_expiration";
        public static readonly string TextCard = "text_card";
        public static readonly string TextExpires = "text_expires";
        public static readonly string TextExpired = "text_expired";
        /// <summary>
        /// Waiting-room entry and video-result texts. The two test-failed bodies carry
        /// text_test_failed_ in their keys, so the key names the failure while the member names
        /// only whether video is required.
        /// </summary>
        public static readonly string TextEnteringWaitingRoom = "text_entering_waiting_room";
        public static readonly string TextVideoResultGood = "text_video_result_good";
        public static readonly string TextVideoResultAverage = "text_video_result_average";
        public static readonly string TextVideoResultPoor = "text_video_result_poor";
        public static readonly string TextVideoNotRequiredMessage = "text_test_failed_video_not_required";
        public static readonly string TextVideoRequiredMessage = "text_test_failed_video_required";
        public static readonly string TextCorrectErrors = "text_correct_errors";
        public static readonly string TextAnswerDemographicsInfo = "text_answer_demographics_info";
        public static readonly string TextDoctorBio = "text_doctor_bio";
        /// <summary>
        /// Waiting-room exit and doctor messages; both doctor keys shorten the word to "doc".
        /// </summary>
        public static readonly string TextExitWaitingRoom = "text_exit_waiting_room";
        public static readonly string TextDoctorDisconnectedEndVisit = "text_doc_disconnect_end_visit";
        public static readonly string TextDoctorIsReady = "text_doc_is_ready";
        /// <summary>
        /// Participant-joined format; any name or role it shows comes from the caller's arguments,
        /// not from the key.
        /// </summary>
        public static readonly string TextParticipantJoinedFormat = "text_participant_joined_format";
        public static readonly string TextAllSet = "text_all_set";
        /// <summary>
        /// Two wait-time texts, the second an added-suffix variant. TextEstimatedWaitTimeFormat
        /// further down is a third, separate format entry.
        /// </summary>
        public static readonly string TextAverageWait = "text_average_wait";
        public static readonly string TextAverageWaitiPad = "text_average_wait_ipad";
        public static readonly string TextNotifInstructions = "text_notif_instructions";
        /// <summary>
        /// Plural and singular visit texts are separate keys: TextMultipleActiveVisits and
        /// TextMultipleScheduledVisits for many, and the _fmt keys for one. The class holds no
        /// logic, so choosing between them by count happens in the caller.
        /// </summary>
        public static readonly string TextMultipleActiveVisits = "text_multiple_active_visits";
        public static readonly string TextMultipleScheduledVisits = "text_multiple_scheduled_visits";
        public static readonly string TextActiveVisitFormat = "text_single_active_visit_fmt";
        public static readonly string TextScheduledVisitFormat = "text_single_scheduled_visit_fmt";
        public static readonly string TextSelectVisit = "text_select_visit";
        public static readonly string TextSelectScheduledVisit = "text_scheduled_visit";
        /// <summary>
        /// Discharge document sections: instructions, release note, prescriptions, pharmacy,
        /// receipt, diagnosis (current and primary), visit ID, service date, provider and reference
        /// material. Empty states for several follow later (TextNoReleaseNote, TextNoReceipt,
        /// TextNoPrescriptions, TextNoReferenceMaterial).
        /// </summary>
        public static readonly string TextDischargeInstructions = "text_discharge_instructions";
        public static readonly string TextReleaseNote = "text_release_note";
        public static readonly string TextPrescriptions = "text_prescriptions";
        public static readonly string TextPharmacy = "text_pharmacy";
        public static readonly string TextReceipt = "text_receipt";
        public static readonly string TextDiagnosis = "text_diagnosis";
        public static readonly string TextCurrentDiagnosis = "text_current_diagnosis";
        public static readonly string TextPrimaryDiagnosis = "text_primary_diagnosis";
        public static readonly string TextEVisitID = "text_evisit_id";
        public static readonly string TextServiceDate = "text_service_date";
        public static readonly string TextProvider = "text_provider";
        public static readonly string TextReferenceMaterial = "text_reference_material";
        public static readonly string TextRemovePharmacy = "text_remove_pharmacy";
        /// <summary>
        /// Visit-list texts. Each list kind (active, old, scheduled, behavioral health) has its own
        /// help entry, so a new list kind needs a new help key.
        /// </summary>
        public static readonly string TextActiveVisits = "text_active_visits";
        public static readonly string TextScheduledVisits = "text_scheduled_visits";
        public static readonly string TextVisitsForFormat = "text_visit_for_format";
        public static readonly string TextActiveVisitHelp = "text_active_visit_help";
        public static readonly string TextOldVisitHelp = "text_old_visit_help";
        public static readonly string TextScheduledVisitHelp = "text_scheduled_visit_help";
        public static readonly string TextBHVisitHelp = "text_bh_visit_help";
        /// <summary>
        /// Upload texts: a failure, a plural format for many photos and a singular text for one.
        /// </summary>
        public static readonly string TextUploadFailed = "text_upload_failed";
        public static readonly string TextPhotosUploadedFormat = "text_photos_uploaded_fmt";
        public static readonly string TextPhotoUploaded = "text_photo_uploaded";
        /// <summary>
        /// Excuse-note fields (organization, days excused, begin date, restrictions) and email
        /// subjects for the release note and the receipt. The chart group has its own excuse keys
        /// from TextWorkExcuse on.
        /// </summary>
        public static readonly string TextOrganization = "text_organization";
        public static readonly string TextDaysExcused = "text_days_excused";
        public static readonly string TextBeginDate = "text_begin_date";
        public static readonly string TextRestrictions = "text_restrictions";
        public static readonly string TextReleaseNoteSubject = "text_release_note_subject";
        public static readonly string TextReceiptSubject = "text_receipt_subject";
        /// <summary>
        /// Contact and profile labels. Hearing impairment has a short label and a detail text here
        /// and three formats in the chart group, TextHearingImpairedFormat, its variant and the
        /// relay format.
        /// </summary>
        public static readonly string TextConfirmPharmacyCall = "text_confirm_pharmacy_call";
        public static readonly string TextAddress = "text_address";
        public static readonly string TextPhoneNumbers = "text_phone_numbers";
        public static readonly string TextEmail = "text_email";
        public static readonly string TextGender = "text_gender";
        public static readonly string TextHearingImpaired = "text_hearing_impaired";
        public static readonly string TextInfo = "text_info";
        public static readonly string TextInsurance = "text_insurance";
        public static readonly string TextDateOfBirth = "text_date_of_birth";
        public static readonly string TextRelationshipOnly = "text_relationship_only";
        public static readonly string TextRelationshipToPatient = "text_relationship_to_patient";
        public static readonly string TextHearingImpairedDetail = "text_hearing_impaired_detail";
        public static readonly string TextRegistrationHelp = "text_registration_help";
        public static readonly string TextRegistrationOptionalHeader = "text_registration_optional_header";
        public static readonly string TextRegistrationPrimaryHeader = "text_registration_primary_header";
        public static readonly string TextRegistrationCodeHeader = "text_registration_code_header";
        public static readonly string TextRegistrationWelcomeFormat = "text_registration_welcome_format";
        public static readonly string TextRegistrationInformation = "text_registration_information";
        /// <summary>
        /// The key has the validation_ prefix and a reg_ infix like the ErrorTitle members near the
        /// end, not the text_ prefix its member implies; it sits in name beside
        /// validation_reg_dob_empty and validation_reg_dob_invalid.
        /// </summary>
        public static readonly string TextCreateAccountDOBErrorMinAge = "validation_reg_dob_invalid_min_age";
        /// <summary>
        /// Agreement texts fall into three parallel sets, terms and conditions, HIPAA-HITECH, and
        /// privacy policy, each with a read or title text and an I-agree text. The terms and
        /// privacy sets also have a variant with a device word in the key, and
        /// TextNoticeOfPrivacyPractices sits elsewhere.
        /// </summary>
        public static readonly string TextReadTermsAndConditions = "text_read_terms_and_conditions";
        public static readonly string TextReadPrivacyPolicy = "text_read_privacy_policy";
        public static readonly string TextTermsAndConditions = "text_terms_and_conditions";
        public static readonly string TextTytoTermsAndConditions = "text_tyto_terms_and_conditions";
        public static readonly string TextHipaaHitechAct = "text_hipaa_hitech_act";
        public static readonly string TextHipaaHitech = "text_hipaa_hitech";
        public static readonly string TextPrivacyPolicy = "text_privacy_policy";
        public static readonly string TextTytoPrivacyPolicy = "text_tyto_privacy_policy";
        public static readonly string TextTermsIAgree = "text_terms_i_agree";
        public static readonly string TextHipaaIAgree = "text_hipaa_i_agree";
        public static readonly string TextPolicyIAgree = "text_policy_i_agree";
        public static readonly string TextSelectRelationship = "text_select_relationship";
        public static readonly string TextSelectInsurance = "text_select_insurance";
        public static readonly string TextSelectDiagnosticOrder = "text_select_diagnostic_order";
        /// <summary>
        /// Two fixed question-number texts plus TextQuestionNumberFormat, which takes the number as
        /// an argument; TextSelectTwoQuestions is a further entry in the same step.
        /// </summary>
        public static readonly string TextQuestion1 = "text_question_1";
        public static readonly string TextQuestion2 = "text_question_2";
        public static readonly string TextQuestionNumberFormat = "text_question_number_format";
        public static readonly string TextSelectQuestion = "text_select_question";
        public static readonly string TextSelectTwoQuestions = "text_select_two_questions";
        /// <summary>
        /// Patient-form, dependent and email texts. TextNoDependents and
        /// TextDependentsNoneAvailable are two separate empty-state entries.
        /// </summary>
        public static readonly string TextMissingPatientForms = "text_missing_patient_forms";
        public static readonly string TextConfirmRemoveDependentFormat = "text_confirm_remove_dependent_format";
        public static readonly string TextEnterWeight = "text_enter_patient_weight";
        public static readonly string TextEnterPhoneNumber = "text_enter_patient_phone_number";
        public static readonly string TextSelectPatient = "text_select_patient";
        public static readonly string TextEnterEmailFormat = "text_enter_patient_email_format";
        public static readonly string TextAccessNotAuthorized = "text_access_not_authorized";
        public static readonly string TextNoDependents = "text_no_dependents";
        public static readonly string TextDependentsNoneAvailable = "text_dependents_none_available";
        public static readonly string TextLocatingPharmacies = "text_locating_pharmacies";
        /// <summary>
        /// Ten video status texts: initializing, connected, connection failed, disconnected,
        /// reconnecting, frozen, network problem, low bandwidth, high CPU load and high external
        /// CPU load. The exam_room_ group near the end has four video status keys of its own.
        /// </summary>
        public static readonly string TextVideoStatusInitializing = "text_video_status_initializing";
        public static readonly string TextVideoStatusConnected = "text_video_status_connected";
        public static readonly string TextVideoStatusConnectionFailed = "text_video_status_connection_failed";
        public static readonly string TextVideoStatusDisconnected = "text_video_status_disconnected";
        public static readonly string TextVideoStatusReconnecting = "text_video_status_reconnecting";
        public static readonly string TextVideoStatusFrozen = "text_video_status_connection_frozen";
        public static readonly string TextVideoStatusNetwork = "text_video_status_network_problem";
        public static readonly string TextVideoStatusBandwidth = "text_video_status_low_bandwidth";
        public static readonly string TextVideoStatusCPULoad = "text_video_status_high_cpu_load";
        public static readonly string TextVideoStatusExternalCPULoad = "text_video_status_high_external_cpu_load";
        public static readonly string TextSummary = "text_summary";
        public static readonly string TextDetails = "text_details";
        public static readonly string TextNoPrescriptions = "text_no_prescriptions";
        public static readonly string TextSelectSecurityQuestion = "text_select_security_question";
        public static readonly string TextConfirmReconnectToVisit = "text_confirm_reconnect_to_visit";
        /// <summary>
        /// Format for the waiting message. TextNextPatient, TextOnePatientInFront and
        /// TextXPatientsInFrontFormat further down are related queue entries.
        /// </summary>
        public static readonly string TextWaitingForDoctormFormat = "text_waiting_for_doctor_format";
        public static readonly string TextRegistrationUsernameDefault = "text_registration_username_default";
        public static readonly string TextRequestVisit = "text_request_visit";
        public static readonly string TextStartVisit = "text_start_visit";
        public static readonly string TextSeeDoctor = "text_see_doctor";
        public static readonly string TextGetBetter = "text_get_better";
        public static readonly string TextNotificationsDisabled = "text_notifcations_disabled";
        /// <summary>
        /// Both keys lack the text_ prefix: conditions_intro and conditions_note. Related entries
        /// are TitleConditionsWeTreat and TextConditionsWeTreatDescription.
        /// </summary>
        public static readonly string TextConditionsHeader = "conditions_intro";
        public static readonly string TextConditionsFooter = "conditions_note";
        public static readonly string TextNoReleaseNote = "text_no_release_note";
        public static readonly string TextNoReceipt = "text_no_receipt";
        public static readonly string TextPasswordUpdated = "text_password_updated";
        public static readonly string TextPasswordChangeRequired = "text_password_change_required";
        public static readonly string TextMedicalRelease = "text_medical_release";
        public static readonly string TextMedicalReleaseMessage = "text_medical_release_message";
        public static readonly string TextMedicalReleaseSent = "text_medical_release_sent";
        public static readonly string TextMinorPatientConfirmation = "text_minor_patient_confirmation";
        /// <summary>
        /// A smaller set of access texts: microphone, camera, camera restricted, and both. The
        /// per-combination required and optional texts from TextMicAndCameraVideoRequired on are
        /// separate entries.
        /// </summary>
        public static readonly string TextPharmacyInfoNotAvailable = "text_pharmacy_info_not_available";
        public static readonly string TextPharmacyNotSetUp = "text_pharmacy_not_set_up";
        public static readonly string TextMicrophoneRequired = "text_microphone_required";
        public static readonly string TextCameraRequired = "text_camera_required";
        public static readonly string TextCameraRestricted = "text_camera_restricted";
        public static readonly string TextMicAndCameraRequired = "text_mic_and_camera_required";
        public static readonly string TextVisitBenefitsNotActiveFormat = "text_evisit_benefits_not_active_format";
        public static readonly string TextRegistrationBenefitsNotActiveFormat = "text_registration_benefits_not_active_format";
        /// <summary>
        /// Payment-option list texts: empty state, a remove-confirmation format, a default flag and
        /// save-for-later.
        /// </summary>
        public static readonly string TextNoPaymentOptions = "text_no_payment_options";
        public static readonly string TextConfirmRemovePaymentOptionFormat = "text_confirm_remove_payment_option_format";
        public static readonly string TextUseAsDefault = "text_use_as_default";
        public static readonly string TextSaveForFutureVisits = "text_save_for_future_visits";
        /// <summary>
        /// Card-brand labels share the text_cc_ key stem with TextEndingIn; the wallet label
        /// between them uses text_ without cc.
        /// </summary>
        public static readonly string TextVisa = "text_cc_visa";
        public static readonly string TextMasterCard = "text_cc_mastercard";
        public static readonly string TextDiscover = "text_cc_discover";
        public static readonly string TextAmex = "text_cc_amex";
        public static readonly string TextApplePay = "text_apple_pay";
        public static readonly string TextEndingIn = "text_cc_ending_in";
        public static readonly string TextDischargeNotReady = "text_discharge_not_ready";
        /// <summary>
        /// Network-required and active-visit bodies for AlertTitleNetworkRequired and
        /// AlertTitleActiveEvisit.
        /// </summary>
        public static readonly string TextNetworkRequired = "text_network_required";
        public static readonly string TextActiveEvisit = "text_active_evisit";
        public static readonly string TextVideo = "text_video";
        public static readonly string TextAudio = "text_audio";
        public static readonly string TextSwitch = "text_switch";
        public static readonly string TextPhotos = "text_photos";
        public static readonly string TextEnd = "text_end";
        public static readonly string TextVersionFormat = "text_version_format";
        public static readonly string TextStateNotSupportedFormat = "text_state_not_supported_format";
        public static readonly string TextStateNameComingSoonFormat = "text_state_name_coming_soon_format";
        public static readonly string TextNoReferenceMaterial = "text_no_reference_material";
        public static readonly string TextPrimary = "text_primary";
        public static readonly string TextCurrentLocation = "text_current_location";
        public static readonly string TextVideoNotSupportedNotRequired = "text_video_not_supported_not_required";
        public static readonly string TextVideoNotSupportedButRequired = "text_video_not_supported_but_required";
        public static readonly string TextUseSavedPaymentMethod = "text_use_saved_payment_method";
        /// <summary>
        /// Registration has three steps, eligibility, account and security questions, and each has
        /// a done text (TextEligibilityVerified, TextAccountCreated,
        /// TextSecurityQuestionsComplete), an action text and a help text: 3 steps × 3 kinds = 9
        /// keys from TextEligibilityVerified to TextSecurityQuestionsHelp. A fourth step would need
        /// all three kinds.
        /// </summary>
        public static readonly string TextRegistrationComplete = "text_registration_complete";
        public static readonly string TextEligibilityVerified = "text_eligibility_verified";
        public static readonly string TextVerifyEligibility = "text_verify_eligibility";
        public static readonly string TextAccountCreated = "text_account_created";
        public static readonly string TextCreateAccount = "text_create_account";
        public static readonly string TextSecurityQuestionsComplete = "text_security_questions_complete";
        public static readonly string TextSelectSecurityQuestions = "text_select_security_questions";
        public static readonly string TextVerifyEligibilityHelp = "text_verify_eligibility_help";
        public static readonly string TextCreateAccountHelp = "text_create_account_help";
        public static readonly string TextSecurityQuestionsHelp = "text_security_questions_help";
        public static readonly string TextPaymentAccepted = "text_payment_accepted";
        /// <summary>
        /// Recent-visit labels (date, complaint, doctor) with upper-case counterparts
        /// TextVisitDateCaps, TextComplaintCaps and TextProviderCaps further down. The casing lives
        /// in the entry text, so each form is translated on its own.
        /// </summary>
        public static readonly string TextVisitDate = "text_visit_date";
        public static readonly string TextComplaint = "text_complaint";
        public static readonly string TextDoctor = "text_doctor";
        public static readonly string TextTapToReconnect = "text_tap_to_reconnect";
        public static readonly string TextNoRecentVisits = "text_no_recent_visits";
        public static readonly string TextDateOfBirthFormat = "text_dob_format";
        public static readonly string TextRelationship = "text_relationship";
        public static readonly string TextSaveChanges = "text_save_changes";
        public static readonly string TextPatientNotEligible = "text_patient_not_eligible";
        public static readonly string TextPassword = "text_password";
        public static readonly string TextNewVersionFormat = "text_new_version_format";
        public static readonly string TextPatientUnder3 = "text_patient_under_3";
        /// <summary>
        /// DEA and NPI labels; the required-number texts TextDEANumberRequired and
        /// TextNPINumberRequired are in the chart group.
        /// </summary>
        public static readonly string TextDEA = "text_dea";
        public static readonly string TextNPI = "text_npi";
       
        /// <summary>
        /// State licenses as a format and as a plain label; TextStateLicenseRequired is the
        /// singular required text.
        /// </summary>
        public static readonly string TextStateLicensesFormat = "text_state_licenses_format";
        public static readonly string TextStateLicenses = "text_state_licenses";
        /// <summary>
        /// Search-by texts, location failures, three map views (standard, hybrid, satellite) with a
        /// picker heading, and directions.
        /// </summary>
        public static readonly string TextSearchUsingMy = "text_search_using_my";
        public static readonly string TextOrSearchBy = "text_or_search_by";
        public static readonly string TextSearchBy = "text_search_by";
        public static readonly string TextRetrieveLocationFailed = "text_retrieve_location_failed";
        public static readonly string TextRetrieveLocationUnknownState = "text_retrieve_location_unknown_state";
        public static readonly string TextStandard = "text_standard";
        public static readonly string TextHybrid = "text_hybrid";
        public static readonly string TextSatellite = "text_satellite";
        public static readonly string TextSelectMapView = "text_select_map_view";
        public static readonly string TextGetDirections = "text_get_directions";
        public static readonly string TextMyFamily = "text_my_family";
        public static readonly string TextMyVisits = "text_my_visits";
        public static readonly string TextTapToBegin = "text_tap_to_begin";
        public static readonly string TextShowVisitsFor = "text_show_visits_for";
        public static readonly string TextSorted = "text_sorted";
        public static readonly string TextFor = "text_for";
        /// <summary>
        /// Format keys for wait time, service availability, copay and coupon. With TextCopayFormat
        /// above there are three copay format entries in all.
        /// </summary>
        public static readonly string TextEstimatedWaitTimeFormat = "text_estimated_wait_time_format";
        public static readonly string TextServiceNotAvailableInState = "text_service_not_available_in_state";
        public static readonly string TextCopayAmountFormat = "text_copay_amount_format";
        public static readonly string TextCopayForVisitFormat = "text_copay_for_visit_format";
        public static readonly string TextCouponForVisitFormat = "text_coupon_for_visit_format";
        /// <summary>
        /// Five has-visit formats: active, upcoming, scheduled, scheduled on-at, and scheduled
        /// with. TextScheduledVisitWithOnAt after them lacks the Format suffix in both member and
        /// key.
        /// </summary>
        public static readonly string TextHasActiveVisitFormat = "text_has_active_visit_format";
        public static readonly string TextHasUpcomingVisitFormat = "text_has_upcoming_visit_format";
        public static readonly string TextHasScheduledVisitFormat = "text_has_scheduled_visit_format";
        public static readonly string TextHasScheduledVisitOnAtFormat = "text_has_scheduled_visit_on_at_format";
        public static readonly string TextHasScheduledVisitWithFormat = "text_has_scheduled_visit_with_format";
        public static readonly string TextActiveScheduledVisit = "text_active_scheduled_visit";
        public static readonly string TextScheduledVisitWithOnAt = "text_scheduled_visit_with_on_at";
        public static readonly string TextVisitConfirmed = "text_visit_confirmed";
        public static readonly string TextVisitCanceled = "text_visit_canceled";
        public static readonly string TextVisitRescheduled = "text_visit_reshceduled";
        public static readonly string TextScheduledVisitConnect = "text_scheduled_visit_connect";
        public static readonly string TextVisitDateCaps = "text_visit_date_caps";
        public static readonly string TextComplaintCaps = "text_complaint_caps";
        public static readonly string TextProviderCaps = "text_provider_caps";
        public static readonly string TextPatientNameCaps = "text_patient_name_caps";
        /// <summary>
        /// Fee-after-coupon text and two wallet-payment label formats, for the subtotal and the
        /// discount.
        /// </summary>
        public static readonly string TextVisitFeeAfterCoupon = "text_visit_fee_after_coupon";
        public static readonly string TextApplePaySubtotalLabelFormat = "text_apple_pay_subtotal_label_format";
        public static readonly string TextApplePayDiscountLabelFormat = "text_apple_pay_discount_label_format";
        /// <summary>
        /// Survey prompt format and visit-change confirmations. The cancel and reschedule
        /// confirmations go with AlertTitleCancelVisitConfirmation and
        /// AlertTitleRescheduleVisitConfirmation.
        /// </summary>
        public static readonly string TextSurveyPromptFormat = "text_survey_prompt_format";
        public static readonly string TextCancelVisitConfirmation = "text_cancel_visit_confirmation";
        public static readonly string TextRescheduleVisitConfirmation = "text_reschedule_visit_confirmation";
        public static readonly string TextNewRegistrationWelcome = "text_new_registration_welcome";
        public static readonly string TextVisitUpdated = "text_visit_updated";
        public static readonly string TextAnswerSocialHistory = "text_answer_social_history";
        public static readonly string TextSelectPCP = "text_select_pcp";
        public static readonly string TextNoPharmacy = "text_no_pharmacy";
        /// <summary>
        /// Field labels for medications and allergies (name, reaction, dosage, frequency, status)
        /// and a tap-to-edit hint. Their placeholders are PlaceholderAllergyName,
        /// PlaceholderAllergyReaction, PlaceholderEnterDosage and PlaceholderSelectFrequency.
        /// </summary>
        public static readonly string TextName = "text_name";
        public static readonly string TextReaction = "text_reaction";
        public static readonly string TextDosage = "text_dosage";
        public static readonly string TextTapToEdit = "text_tap_to_edit";
        public static readonly string TextFrequency = "text_frequency";
        public static readonly string TextStatus = "text_status";
        /// <summary>
        /// Height has separate request and confirmation formats. For weight, the member says
        /// request while its key says confirmation, so text shown through
        /// TextPatientWeightVisitRequestFormat is whatever the confirmation-named entry holds; no
        /// weight member has Confirmation in its name.
        /// </summary>
        public static readonly string TextPatientHeightVisitRequestFormat = "text_patient_height_visit_request_format";
        public static readonly string TextPatientHeightVisitConfirmationFormat = "text_patient_height_visit_confirmation_format";
        public static readonly string TextPatientWeightVisitRequestFormat = "text_patient_weight_visit_confirmation_format";
        public static readonly string TextWaiting = "text_waiting";
        public static readonly string TextAudioOnly = "text_audio_only";
        public static readonly string TextMuted = "text_muted";
        public static readonly string TextThanksForUsingFormat = "text_thanks_for_using_format";
        public static readonly string TextAccidentallyDisconnected = "text_accidentally_disconnected";
        public static readonly string TextLoadingVisit = "text_loading_visit";
        public static readonly string TextSelf = "text_self";
        /// <summary>
        /// Moderator action texts: mute, unmute, drop, and drop of the patient, each its own entry.
        /// </summary>
        public static readonly string TextModeratorMute = "text_moderator_mute";
        public static readonly string TextModeratorUnmute = "text_moderator_unmute";
        public static readonly string TextModeratorDrop = "text_moderator_drop";
        public static readonly string TextModeratorDropPatient = "text_moderator_drop_patient";
        /// <summary>
        /// Family-member invite labels, the uninvite action and a progress text for retrieving
        /// participants.
        /// </summary>
        public static readonly string TextFamilyMemberName = "text_family_member_name";
        public static readonly string TextFamilyMemberEmailAddress = "text_family_member_email_address";
        public static readonly string TextUninvite = "text_uninvite";
        public static readonly string TextRetrievingParticipants = "text_retrieving_participants";
        /// <summary>
        /// Queue-position wording split by count, as the member names give it: next patient, one
        /// patient ahead, and a format for more. The class only holds the keys; counting and
        /// choosing happen in callers.
        /// </summary>
        public static readonly string TextNextPatient = "text_you_are_next_patient";
        public static readonly string TextOnePatientInFront = "text_one_patient_in_front";
        public static readonly string TextXPatientsInFrontFormat = "text_x_patients_in_front_format";
        public static readonly string TextLeaveAppWarning = "text_leave_app_warning";
        public static readonly string TextProfilePicture = "text_profile_picture";
        public static readonly string TextSwipeToUseDefaultProfilePicture = "text_swipe_to_use_default_profile_picture";
        public static readonly string TextUseDefault = "text_use_default";
        public static readonly string TextNoPDFViewersAvailable = "text_no_pdf_viewers_available";
        public static readonly string TextFirstAvailableBio = "text_first_available_bio";
        public static readonly string TextConsentForTreatment = "text_consent_for_treatment";
        /// <summary>
        /// Logout confirmation comes in three forms, plain and two with a biometric option on. The
        /// keys put "enable" before the option where the members put "Enabled" after it.
        /// </summary>
        public static readonly string TextConfirmLogout = "text_confirm_logout";
        public static readonly string TextConfirmLogoutTouchIDEnabled = "text_confirm_logout_enable_touch_id";
        public static readonly string TextConfirmLogoutFaceIDEnabled = "text_confirm_logout_enable_face_id";
        /// <summary>
        /// Specialty texts: empty state, picker, and a filter format.
        /// </summary>
        public static readonly string TextNoMedicalSpecialities = "text_no_medical_specialities";
        public static readonly string TextSelectSpecialty = "text_select_specialty";
        public static readonly string TextMedicalSpecialtyFilterFormat = "text_medical_specialty_filter_format";
        public static readonly string TextRegistrationDependentInfo = "text_registration_dependent_info";
        public static readonly string TextPharmacyIfNecessary = "text_pharmacy_if_necessary";
        public static readonly string TextSubtitleScheduledVisit = "text_subtitle_scheduled_visit";
        public static readonly string TextSubtitleOnDemandVisit = "text_subtitle_on_demand_visit";
        public static readonly string TextAdultDependent = "text_adult_dependent";
        public static readonly string TextDependentIneligible = "text_dependent_ineligible";
        /// <summary>
        /// Active-visit check and address-check bodies pair with AlertTitleCheckActiveVisit and
        /// AlertTitleCheckForAddress. The two connect prompts have "please" in their keys, and the
        /// register key says start where its member says connect.
        /// </summary>
        public static readonly string TextCheckActiveVisit = "text_check_active_visit";
        public static readonly string TextCheckForAddressMessage = "text_check_for_address_message";
        public static readonly string TextLoginToConnectToVisit = "text_please_login_to_connect_to_visit";
        public static readonly string TextRegisterToConnectToVisit = "text_please_register_to_start_visit";
        public static readonly string TextScheduledVisitTooEarlyFormat = "text_scheduled_visit_too_early_format";
        public static readonly string TextNoPharmaciesFound = "text_no_pharmacies_found";
        public static readonly string TextConfirmVisitCancelFormat = "text_confirm_visit_cancel_format";
        public static readonly string TextConfirmVisitCancelWithReasonFormat = "text_confirm_visit_cancel_with_reason_format";
        public static readonly string TextRegistrationCompleteStartLink = "text_registration_complete_startlink";
        public static readonly string TextInvalidState = "text_invalid_state";
        public static readonly string TextProviderUnavailable = "text_provider_unavailable";
        public static readonly string TextFirstAvailableProvider = "text_first_available_provider";
        public static readonly string TextConfirmDisableTouchID = "text_confirm_disable_touch_id";
        public static readonly string TextConfirmEnableTouchID = "text_confirm_enable_touch_id";
        public static readonly string TextConfirmDisableFaceID = "text_confirm_disable_face_id";
        public static readonly string TextConfirmEnableFaceID = "text_confirm_enable_face_id";
        /// <summary>
        /// Overflow text, followed by two scheduled-visit period texts, one for the warning and one
        /// for connecting.
        /// </summary>
        public static readonly string TextOverflow = "text_overflow";
        public static readonly string TextHeightWeight = "text_height_weight";
        public static readonly string TextScheduledVisitWarningPeriod = "text_scheduled_visit_warning_period";
        public static readonly string TextScheduledVisitConnectPeriod = "text_scheduled_visit_connect_period";
        public static readonly string TextContinueWithoutPharmacy = "text_continue_without_pharmacy";
        /// <summary>
        /// Email-exists texts in three forms: already exists, used by another account, and the same
        /// with an added _docapp suffix. AlertTitleEmailAddressExisits is their title.
        /// </summary>
        public static readonly string TextEmailAddressAlreadyExists = "text_email_address_already_exists";
        public static readonly string TextEmailAddressAnotherAccount = "text_email_address_another_account";
        public static readonly string TextEmailAddressAnotherAccountDocapp = "text_email_address_another_account_docapp";
        public static readonly string TextNoPharmacyEPrescibeDisabled = "text_no_parmacy_ePrescribe_disabled";
        /// <summary>
        /// Video-permission bodies, one per combination of missing access and per whether video is
        /// required. Camera, microphone and storage give 7 non-empty combinations; times 2 for
        /// required and optional this makes 14 keys, from TextMicAndCameraVideoRequired to
        /// TextStorageVideoOptional.
        /// </summary>
        public static readonly string TextMicAndCameraVideoRequired = "text_mic_and_camera_video_required";
        public static readonly string TextCameraVideoRequired = "text_camera_video_required";
        public static readonly string TextMicrophoneVideoRequired = "text_microphone_video_required";
        public static readonly string TextCameraMicStorageVideoRequired = "text_camera_mic_storage_video_required";
        public static readonly string TextCameraAndStorageVideoRequired = "text_camera_and_storage_video_required";
        public static readonly string TextMicAndStorageVideoRequired = "text_mic_and_storage_video_required";
        public static readonly string TextStorageVideoRequired = "text_storage_video_required";
        public static readonly string TextMicAndCameraVideoOptional = "text_mic_and_camera_video_optional";
        public static readonly string TextCameraVideoOptional = "text_camera_video_optional";
        public static readonly string TextMicrophoneVideoOptional = "text_microphone_video_optional";
        public static readonly string TextCameraMicStorageVideoOptional = "text_camera_mic_storage_video_optional";
        public static readonly string TextCameraAndStorageVideoOptional = "text_camera_and_storage_video_optional";
        public static readonly string TextMicAndStorageVideoOptional = "text_mic_and_storage_video_optional";
        public static readonly string TextStorageVideoOptional = "text_storage_video_optional";
        /// <summary>
        /// Storage-for-files text and the fallback to a phone visit when video resources are
        /// denied.
        /// </summary>
        public static readonly string TextStorageRequiredToAccessFiles = "text_storage_required_to_access_files";
        public static readonly string TextVideoRequiredResourcesDeniedContinueWithPhoneVisit = "text_video_required_resources_denied_continue_with_phone_visit";
        /// <summary>
        /// Demographic labels: veteran status, marital status, ethnicity, race, interpreter needed,
        /// and preferred language with a language picker. TextEnglish below is a single language
        /// name.
        /// </summary>
        public static readonly string TextVeteranStatus = "text_veteran_status";
        public static readonly string TextMaritalStatus = "text_marital_status";
        public static readonly string TextEthnicity = "text_ethnicity";
        public static readonly string TextRace = "text_race";
        public static readonly string TextInterpreterNeeded = "text_interpreter_needed";
        public static readonly string TextPreferredLanguage = "text_preferred_language";
        public static readonly string TextSelectLanguage = "text_select_language";
        /// <summary>
        /// The key is evisit_step1_please_select_state, with no text_ prefix. TextStateRequired
        /// near the end uses a validation_ key for state.
        /// </summary>
        public static readonly string TextSelectState = "evisit_step1_please_select_state";
        /// <summary>
        /// Document lists: selected, suggested and search results, plus a filter label.
        /// </summary>
        public static readonly string TextSelectedDocuments = "text_selected_documents";
        public static readonly string TextSuggestedDocuments = "text_suggested_documents";
        public static readonly string TextSearchResultAvailableDocuments = "text_search_result_available_documents";
        public static readonly string TextFilterBy = "text_filter_by";
        public static readonly string TextEnglish = "text_english";
        public static readonly string TextUpdateMedicalProfile = "text_update_medical_profile";
        public static readonly string TextUpdateMedicalProfileWithPcp = "text_update_medical_profile_with_pcp";
        public static readonly string TextUpdateInsurance = "text_update_insurance";
        /// <summary>
        /// Behavioral-health texts: request, messages, a new-messages notice and a communication
        /// error. The behavioral-health communication method and the two locked-visit statuses
        /// (video, phone) are separate entries.
        /// </summary>
        public static readonly string TextRequestABehavioralHealthVisit = "text_request_a_behavioral_health_visit";
        public static readonly string TextViewMessages = "text_view_messages";
        public static readonly string TextBHNewMessagesInMessageCenter = "text_bh_new_messages_in_message_center";
        public static readonly string TextBHCommunicationError = "text_bh_communication_error";
        public static readonly string TextPatientName = "text_patient_name";
        public static readonly string TextCommunicationMethodBH = "text_communication_method_bh";
        public static readonly string TextStatusBHVideoVisitLocked = "text_status_bh_video_visit_locked";
        public static readonly string TextStatusBHPhoneVisitLocked = "text_status_bh_phone_visit_locked";
        public static readonly string TextScheduledVisitTime = "text_scheduled_visit_time";
        public static readonly string TextNoServicesAvailable = "text_no_services_available";
        public static readonly string TextDOB = "text_dob";
        /// <summary>
        /// Dependent activation texts; ButtonActivateSelectedDependents is the matching button.
        /// </summary>
        public static readonly string TextSelectDependentsActivate = "text_select_dependents_activate";
        public static readonly string TextDependentsAlreadyInList = "text_dependents_already_in_list";
        public static readonly string TextStatusSmall = "text_status_small";
        /// <summary>
        /// Home-tile descriptions for family, conditions and visits; their titles are TextMyFamily,
        /// TitleConditionsWeTreat and TextMyVisits.
        /// </summary>
        public static readonly string TextMyFamilyDescription = "text_my_family_description";
        public static readonly string TextConditionsWeTreatDescription = "text_conditions_we_treat_description";
        public static readonly string TextMyVisitsDescription = "text_my_visits_description";
        public static readonly string TextPleaseLoginToViewMsgs = "text_please_login_to_view_msgs";
        public static readonly string TextPleaseLoginToRequestNewVisit = "text_please_login_to_request_new_visit";
        /// <summary>
        /// Device network setup: how-to text, WiFi and hotspot formats, scan and follow-instruction
        /// texts, and a hotspot warning. The network-name, password, not-connected, not-available
        /// and skip texts sit a little further down.
        /// </summary>
        public static readonly string TextHowToConnectToTyto = "text_how_to_connect_to_tyto";
        public static readonly string TextWiFiFormat = "text_wifi_format";
        public static readonly string TextHotspotFormat = "text_hotspot_format";
        public static readonly string TextScanQRCode = "text_scan_qr_code";
        public static readonly string TextFollowInstructionsOnTytoDevice = "text_follow_instructions_on_tyto_device";
        public static readonly string TextHotSpotWarning = "text_hotspot_warning";
        public static readonly string TextEnterSomeInfo = "text_enter_some_info";
        public static readonly string TextEnterUsernamePassword = "text_enter_username_password";
        public static readonly string TextConsent = "text_consent";
        public static readonly string TextTryAnotherUsername = "text_try_another_username";
        public static readonly string TextAccountDeletionPolicyFormat = "text_account_deletion_policy_format";
        public static readonly string TextNoticeOfPrivacyPractices = "text_notice_of_privacy_practices";
        public static readonly string TextSuffixOptional = "text_suffix_optional";

        /// <summary>
        /// The key is text_title_network_name, which drops the device word of its member and adds
        /// "title"; text_title_password next is built the same way.
        /// </summary>
        public static readonly string TextTytoNetworkName = "text_title_network_name";
        public static readonly string TextTytoPassword = "text_title_password";
        public static readonly string TextTytoNotConnected = "text_tyto_not_connected";
        public static readonly string TextTytoNotAvailable = "text_tyto_not_available";
        public static readonly string TextTytoSkipNetworkDetails = "text_tyto_skip_network_details";

        /// <summary>
        /// Quick-connect role texts for patient, provider and guest. Other role wording lives under
        /// title_ and exam_room_ keys.
        /// </summary>
        public static readonly string TextQuickConnectPatient = "text_quick_connect_patient";
        public static readonly string TextQuickConnectProvider = "text_quick_connect_provider";
        public static readonly string TextQuickConnectGuest = "text_quick_connect_guest";

        /// <summary>
        /// Service-code flow: patient selection, footer, code entry, progress, success, and an
        /// option picker for the patient. TitleAddService heads the flow.
        /// </summary>
        public static readonly string TextAddServiceSelectPatient = "text_add_service_select_patient";
        public static readonly string TextAddServiceFooter = "text_add_service_footer";
        public static readonly string TextEnterServiceCode = "text_enter_service_code";
        public static readonly string TextAddingService = "text_adding_service";
        public static readonly string TextAddServiceSuccess = "text_add_service_success";
        public static readonly string TextSelectOptionForPatient = "text_select_option_for_patient";
    
        /// <summary>
        /// Insurance texts: a general label, section headers, empty and unavailable states, a
        /// picker, add and update headings, a remove-confirmation format, and subscriber fields
        /// (first name, last name, birth date, relationship, group number). The subscriber ID has
        /// its own required text, and TitleSubscriberId in the chart group is a separate entry.
        /// </summary>
        public static readonly string TextGeneral = "text_general";
        public static readonly string TextInsuranceInformation = "text_insurance_information";
        public static readonly string TextNoInsurance = "text_no_insurance";
        public static readonly string TextSelectInsuranceProvider = "text_select_insurance_provider";
        public static readonly string TextAddInsuranceInformation = "text_add_insurance_information";
        public static readonly string TextUpdateInsuranceInformation = "text_update_insurance_information";
        public static readonly string TextConfirmRemoveInsuranceFormat = "text_confirm_remove_insurance_format";
        public static readonly string TextSubscriberIdRequired = "text_subscriber_id_required";
        public static readonly string TextSaveInsuranceForFutureVisits = "text_save_insurance_for_future_visits";
        public static readonly string TextNoInsuranceSelected = "text_no_insurance_selected";
        public static readonly string TextDoNotUseInsurance = "text_do_not_use_insurance";
        public static readonly string TextInsuranceUnavailable = "text_insurance_unavailable";
        public static readonly string TextInsuranceName = "text_insurance_name";
        public static readonly string TextSubscriberFirstName = "text_subscriber_first_name";
        public static readonly string TextSubscriberLastName = "text_subscriber_last_name";
        public static readonly string TextSubscriberDob = "text_subscriber_dob";
        public static readonly string TextSubscriberRelationship = "text_subscriber_relationship";
        public static readonly string TextSubscriberGroupNumber = "text_subscriber_group_number";
        public static readonly string TextSelectInsuranceRelationship = "text_select_insurance_relationship";
        /// <summary>
        /// Required-input texts for insurance, payment and ID. The combined key is
        /// text_insurance_and_payment_are_required, and TitleIdIsRequired near the end is a
        /// separate entry from TextIdIsRequired.
        /// </summary>
        public static readonly string TextInsuranceIsRequired = "text_insurance_is_required";
        public static readonly string TextPaymentMethodIsRequired = "text_payment_method_is_required";
        public static readonly string TextInsuranceAndPaymentAreIsRequired = "text_insurance_and_payment_are_required";
        public static readonly string TextIdIsRequired = "text_id_is_required";
        public static readonly string TextInsuranceCardPhotos = "text_insurance_card_photos";
        /// <summary>
        /// Lab and radiology labels as parts (lab, radiology, order, result) and as four combined
        /// keys, one for each pairing of 2 kinds × 2 stages. With combined entries each language
        /// words the phrase whole, where joining parts would fix the word order.
        /// </summary>
        public static readonly string TextLab = "text_lab";
        public static readonly string TextRadiology = "text_radiology";
        public static readonly string TextOrder = "text_order";
        public static readonly string TextResult = "text_result";
        public static readonly string TextLabOrder = "text_lab_order";
        public static readonly string TextRadiologyOrder = "text_radiology_order";
        public static readonly string TextLabResult = "text_lab_result";
        public static readonly string TextRadiologyResult = "text_radiology_result";
        /// <summary>
        /// WiFi and network-info bodies pair with AlertTitleWiFiNotAvailable and
        /// AlertTitleNetworkInfoRequired; the two network-info error texts are one plain and one
        /// for other errors.
        /// </summary>
        public static readonly string TextWifiNotAvailable = "text_wifi_not_available";
        public static readonly string TextNetworkInfoError = "text_network_info_error";
        public static readonly string TextNetworkOtherInfoError = "text_network_other_info_error";
        public static readonly string TextTytoWiFiLimitations = "text_tyto_wifi_limitations";
        /// <summary>
        /// Server-change texts: invalid entry, success, and required. AlertTitleInvalidDomainOrUrl
        /// and AlertMessageMissingServerDomain are the matching alert keys.
        /// </summary>
        public static readonly string TextEnterValidDomainOrURL = "text_enter_valid_domain_or_url";
        public static readonly string TextServerSuccessfullyChanged = "text_server_successfully_changed";
        public static readonly string TextServerDomainOrUrlRequired = "text_server_domain_or_url_required";


        /// <summary>
        /// Start of the button_ run, which reaches ButtonIAgree and resumes at ButtonMessage for
        /// the chart screens; the PCP buttons near the end continue the prefix.
        /// </summary>
        public static readonly string ButtonSendEmail = "button_send_email";
        public static readonly string ButtonChangeServer = "button_change_server";
        public static readonly string ButtonEmail = "button_email";
        /// <summary>
        /// ButtonCancel holds button_cancel, and its upper-case partner ButtonCancelCaps holds
        /// button_cancel_caps. ButtonCancelWait and ButtonCancelVisit in the chart group are two
        /// more cancel entries.
        /// </summary>
        public static readonly string ButtonCancel = "button_cancel";
        /// <summary>
        /// The naming crosses over here: ButtonReconnectSmall holds button_reconnect, while
        /// ButtonReconnect below holds button_reconnect_caps, and ButtonReconnectNow uses a third
        /// entry. A member without a suffix does not mean its key lacks one.
        /// </summary>
        public static readonly string ButtonReconnectSmall = "button_reconnect";
        public static readonly string ButtonBack = "button_back";
        public static readonly string ButtonOk = "button_ok";
        public static readonly string ButtonStart = "button_start";
        public static readonly string ButtonLogin = "button_login";
        public static readonly string ButtonRegister = "button_register";
        public static readonly string ButtonSelectLocation = "button_select_location";
        public static readonly string ButtonConfirmLocation = "button_confirm_location";
        public static readonly string ButtonSelectPatient = "button_select_patient";
        public static readonly string ButtonSaveAndContinue = "button_save_and_continue";
        /// <summary>
        /// A button label that is a format; any value it shows beyond fixed words comes from the
        /// caller's arguments.
        /// </summary>
        public static readonly string ButtonPayFormat = "button_pay_format";
        public static readonly string ButtonUploadPhoto = "button_upload_photo";
        /// <summary>
        /// Yes, a yes-with-sign variant, and no. ButtonSignAndComplete and TitleSignAndComplete are
        /// further sign entries.
        /// </summary>
        public static readonly string ButtonYes = "button_yes";
        public static readonly string ButtonYesSignAndComplete = "button_yes_sign_and_complete";
        public static readonly string ButtonNo = "button_no";
        public static readonly string ButtonCamera = "button_camera";
        public static readonly string ButtonPhotoAlbum = "button_photo_album";
        public static readonly string ButtonRemove = "button_remove";
        public static readonly string ButtonAddPharmacy = "button_add_pharmacy";
        public static readonly string ButtonSearch = "button_search";
        public static readonly string ButtonSave = "button_save";
        public static readonly string ButtonAdd = "button_add";
        public static readonly string ButtonAddAndSave = "button_add_and_save";
        /// <summary>
        /// List and map buttons, done, next, and two keyboard navigation keys (next and prev),
        /// which are separate entries from ButtonNext.
        /// </summary>
        public static readonly string ButtonList = "button_list";
        public static readonly string ButtonMap = "button_map";
        public static readonly string ButtonDone = "button_done";
        public static readonly string ButtonNext = "button_next";
        public static readonly string ButtonKeyboardNext = "button_keyboard_next";
        public static readonly string ButtonKeyboardPrev = "button_keyboard_prev";
        public static readonly string ButtonRetest = "button_retest";
        public static readonly string ButtonRetry = "button_retry";
        public static readonly string ButtonContinue = "button_continue";
        public static readonly string ButtonHideKeyboard = "button_hide_keyboard";
        public static readonly string ButtonExit = "button_exit";
        public static readonly string ButtonClose = "button_close";
        public static readonly string ButtonLeave = "button_leave";
        public static readonly string ButtonHome = "button_home";
        public static readonly string ButtonUpdate = "button_update";
        public static readonly string ButtonVerifyEligibility = "button_verify_eligibility";
        public static readonly string ButtonRegisterUsername = "button_register_user_name";
        public static readonly string ButtonSaveResponses = "button_save_responses";
        public static readonly string ButtonDelete = "button_delete";
        public static readonly string ButtonDetails = "button_details";
        public static readonly string ButtonSendInvite = "button_send_invite";
        public static readonly string ButtonChangePassword = "button_change_password";
        public static readonly string ButtonRequestReleaseForm = "button_request_release_form";
        public static readonly string ButtonReviewPatientForms = "button_review_patient_forms";
        public static readonly string ButtonClear = "button_clear";
        public static readonly string ButtonCurrentLocation = "button_current_location";
        public static readonly string ButtonProfile = "button_profile";
        public static readonly string ButtonVisits = "button_visits";
        public static readonly string ButtonView = "button_view";
        public static readonly string ButtonReconnect = "button_reconnect_caps";
        public static readonly string ButtonChange = "button_change";
        public static readonly string ButtonConfirm = "button_confirm";
        public static readonly string ButtonCancelCaps = "button_cancel_caps";
        /// <summary>
        /// Reschedule and connect each have a plain and a Small button. Here the Small members hold
        /// keys ending _small, unlike ButtonReconnectSmall.
        /// </summary>
        public static readonly string ButtonReschedule = "button_reschedule";
        public static readonly string ButtonConnect = "button_connect";
        public static readonly string ButtonApply = "button_apply";
        /// <summary>
        /// Add and update buttons for allergies and medications, four entries. The insurance add
        /// and update pair sits at the end of this run.
        /// </summary>
        public static readonly string ButtonUpdateAllergy = "button_update_allergy";
        public static readonly string ButtonAddAllergy = "button_add_allergy";
        public static readonly string ButtonUpdateMedication = "button_update_medication";
        public static readonly string ButtonAddMedication = "button_add_medication";
        public static readonly string ButtonReconnectNow = "button_recconnect_now";
        public static readonly string ButtonAlreadyAMemberLogin = "button_already_a_member_login";
        public static readonly string ButtonAddFamilyMember = "button_add_family_member";
        public static readonly string ButtonSendVisitInvite = "button_send_visit_invite";
        public static readonly string ButtonResendVisitInvite = "button_resend_visit_invite";
        public static readonly string ButtonParticipants = "button_participants";
        public static readonly string ButtonSurvey = "button_survey";
        public static readonly string ButtonSelectState = "button_select_state";
        public static readonly string ButtonDismiss = "button_dismiss";
        public static readonly string ButtonRescheduleSmall = "button_reschedule_small";
        public static readonly string ButtonViewNow = "button_view_now";
        public static readonly string ButtonGoToSettings = "button_go_to_settings";
        public static readonly string ButtonEnable = "button_enable";
        public static readonly string ButtonNotNow = "button_not_now";
        public static readonly string ButtonConnectSmall = "button_connect_small";
        public static readonly string ButtonPhoneVisit = "button_phone_visit";
        public static readonly string ButtonReturnToVisit = "button_return_to_visit";
        public static readonly string ButtonSignAndComplete = "button_sign_and_complete";
        public static readonly string ButtonBeginVideoOrAudioCall = "button_begin_video_or_audio_call";
        public static readonly string ButtonPendingVideoOrAudioCall = "button_pending_video_or_audio_call";
        public static readonly string ButtonLearnMore = "button_learn_more";
        public static readonly string ButtonRemovePhoto = "button_remove_photo";
        public static readonly string ButtonSelectAnotherPatient = "button_select_another_patient";
        public static readonly string ButtonActivateSelectedDependents = "button_activate_selected_dependents";
        public static readonly string ButtonRegenerateQRCode = "button_regenerate_qr_code";
        public static readonly string ButtonCreateYourAccount = "button_create_your_account";
        public static readonly string ButtonAddInsurance = "button_add_insurance";
        public static readonly string ButtonUpdateInsurance = "button_update_insurance";
        public static readonly string ButtonIAgree = "button_i_agree";

        /// <summary>
        /// Toggle keys; these three are the only members with the toggle_ prefix.
        /// </summary>
        public static readonly string ToggleDontShowWelcome = "toggle_dont_show_welcome";
        public static readonly string ToggleRememberMe = "toggle_remember_me";
        public static readonly string ToggleUseMySubscriberId = "toggle_use_my_subscriber_id";

        /// <summary>
        /// Error keys with the error_ prefix. Later error members mostly use validation_ or
        /// error_title_ keys instead.
        /// </summary>
        public static readonly string ErrorUnknown = "error_unknown";
        public static readonly string ErrorPasswordResetFailed = "error_password_reset_failed";

        /// <summary>
        /// Start of the second title_ run, for chart, dashboard and eligibility screens. Chart
        /// sections come first: HPI, ROS, exam, medications, allergies and conditions (each with an
        /// Other variant), social history, MDM, diagnosis and refund. The chart section buttons
        /// from ButtonHpiAndRos on have their own keys.
        /// </summary>
        public static readonly string TitleHPI = "title_hpi";
        public static readonly string TitleROS = "title_ros";
        public static readonly string TitleExam = "title_exam";
        public static readonly string TitleMedications = "title_medications";
        public static readonly string TitleAllergies = "title_allergies";
        public static readonly string TitleOtherAllergies = "title_other_allergies";
        public static readonly string TitleMedicalConditions = "title_medical_conditions";
        public static readonly string TitleOtherMedicalConditions = "title_other_medical_conditions";
        public static readonly string TitleSocialHistory = "title_social_history";
        public static readonly string TitleMedicalDecisionMaking = "title_medical_decision_making";
        public static readonly string TitleDiagnosis = "title_diagnosis";
        public static readonly string TitleRefund = "title_refund";
        /// <summary>
        /// Instruction and discharge selections: patient and follow-up instructions, documents, and
        /// pickers for instructions, message recipient, canned message, level of care with
        /// referral, timeframe and additional instructions. The text_ counterparts TextLevelOfCare,
        /// TextTimeFrame and TextAdditionalInstructions are separate entries.
        /// </summary>
        public static readonly string TitlePatientInstructions = "title_patient_instructions";
        public static readonly string TitleFollowupInstructions = "title_followup_instructions";
        public static readonly string TitleDischargeDocuments = "title_discharge_documents";
        public static readonly string TitleSelectInstructions = "title_select_instructions";
        public static readonly string TitleSelectMessageRecipientType = "title_select_message_recipient_type";
        public static readonly string TitleSelectProviderCannedMessage = "title_select_provider_canned_message";
        public static readonly string TitleSelectLevelOfCare = "title_select_level_of_care";
        public static readonly string TitleLevelOfCareReferral = "title_level_of_care_referral";
        public static readonly string TitleSelectTimeFrame = "title_select_timeframe";
        public static readonly string TitleSelectAdditionalInstructions = "title_select_additional_instruction";
        public static readonly string TitleEditMyPhoneNumber = "title_edit_my_phone_number";
        public static readonly string TitleEditVisitPhoneNumber = "title_edit_visit_phone_number";
        public static readonly string TitleWorkSchoolExcuse = "title_work_school_excuse";
        /// <summary>
        /// The key is title_state_prescription_info, with no resources word in it.
        /// TitleResourcesMenuItem and ButtonResources are the other entries named for resources.
        /// </summary>
        public static readonly string TitleResources = "title_state_prescription_info";
        /// <summary>
        /// E-prescribe and pharmacy titles. The two prescription-address titles differ by DEA, and
        /// the DEA key keeps that part in upper case.
        /// </summary>
        public static readonly string TitleLaunchePrescribe = "title_launch_eprescribe";
        public static readonly string TitleEPrescribe = "title_eprescribe";
        public static readonly string TitleVisitPharmacy = "title_visit_pharmacy";
        public static readonly string TitleStatePharmacy = "title_state_pharmacy";
        public static readonly string TitleProviderPrescriptionAddress = "title_provider_prescription_address";
        public static readonly string TitlePharmacySearch = "title_pharmacy_search";
        public static readonly string TitleProviderDEAPrescriptionAddress = "title_provider_DEA_prescription_address";
        /// <summary>
        /// Addendum titles in plural and add form, and CPT codes in plural and singular.
        /// </summary>
        public static readonly string TitleAddendums = "title_addendums";
        public static readonly string TitleCptCodes = "title_cpt_codes";
        public static readonly string TitleCptCode = "title_cpt_code";
        public static readonly string TitleAddAddendums = "title_add_addendum";
        public static readonly string TitleSelectPhoneNumber = "title_select_phone_number";
        public static readonly string TitleCallPatient = "title_call_patient";
        public static readonly string TitleMobileAlert = "title_mobile_alert";
        public static readonly string TitlePastVisits = "title_past_visits";
        public static readonly string TitleDisablePasscode = "title_disable_passcode";
        public static readonly string TitleEnablePasscode = "title_enable_passcode";
        public static readonly string TitleVisitPhotos = "title_visit_photos";
        public static readonly string TitleChart = "title_chart";
        public static readonly string TitleSignAndComplete = "title_sign_and_complete";
        public static readonly string TitlePatientDetailInfo = "title_patient_detail_info";
        /// <summary>
        /// Eligibility titles: company, industry, parent company, copay, out-of-pocket max,
        /// eligibility, primary holder, family members (all, adult, minor), name, relation, age,
        /// subscriber ID and dependent ID. Empty states for the holder and each family list run
        /// from TextNoPrimaryAccountHolder to TextNoMinorFamilyMembers.
        /// </summary>
        public static readonly string TitleCompany = "title_company";
        public static readonly string TitleIndustry = "title_industry";
        public static readonly string TitleParentCompany = "title_parent_company";
        public static readonly string TitleCopay = "title_copay";
        public static readonly string TitleOOPMaxReached = "title_oop_max_reached";
        public static readonly string TitleEligibility = "title_eligibility";
        public static readonly string TitlePrimaryAccountHolder = "title_primary_account_holder";
        public static readonly string TitleFamilyMembers = "title_family_members";
        public static readonly string TitleAdultFamilyMembers = "title_adult_family_members";
        public static readonly string TitleMinorFamilyMembers = "title_minor_family_members";
        public static readonly string TitleName = "title_name";
        public static readonly string TitleRelation = "title_relation";
        public static readonly string TitleAge = "title_age";
        public static readonly string TitleSubscriberId = "title_subscriber_id";
        public static readonly string TitleDependentID = "title_dependent_id";
        /// <summary>
        /// Messaging titles: send, backup group, recipient, state, message, service and doctor.
        /// </summary>
        public static readonly string TitleSendMessage = "title_send_message";
        public static readonly string TitleSendToBackupDoctorGroup = "title_send_to_backup_doctor_group";
        public static readonly string TitleTo = "title_to";
        public static readonly string TitleSelectState = "title_select_state";
        public static readonly string TitleSelectMessage = "title_select_message";
        public static readonly string TitleSelectService = "title_select_service";
        public static readonly string TitleService = "title_service";
        public static readonly string TitleSelectDoctor = "title_select_doctor";
        public static readonly string TitleMessage = "title_message";
        /// <summary>
        /// Dashboard visit states and columns: completed, scheduled and opened, then chief
        /// complaint, complaint, visit ID, doctor and time in queue.
        /// </summary>
        public static readonly string TitleCompleted = "title_completed";
        public static readonly string TitleScheduled = "title_scheduled";
        public static readonly string TitleOpened = "title_opened";
        public static readonly string TitleChiefComplaint = "title_chief_complaint";
        public static readonly string TitleComplaint = "title_complaint";
        public static readonly string TitleEVisitID = "title_evisit_id";
        public static readonly string TitleDoctor = "title_doctor";
        public static readonly string TitleTimeInQ = "title_time_in_q";
        public static readonly string TitlePatientsWaiting = "title_patients_waiting";
        public static readonly string TitleActiveVisits = "title_active_visits";
        public static readonly string TitleScheduledVisits = "title_scheduled_visits";
        public static readonly string TitleOverflowVisits = "title_overflow_visits";
        /// <summary>
        /// Template, instruction, participant, availability and alert management titles, including
        /// start and end time pickers.
        /// </summary>
        public static readonly string TitleManageTemplates = "title_manage_templates";
        public static readonly string TitleTemplates = "title_templates";
        public static readonly string TitleSavedInstructions = "title_saved_instructions";
        public static readonly string TitleParticipants = "title_participants";
        public static readonly string TitleManageAvailability = "title_manage_availability";
        public static readonly string TitleManageAlerts = "title_manage_alerts";
        public static readonly string TitleSelectStartTime = "title_select_start_time";
        public static readonly string TitleSelectEndTime = "title_select_end_time";
        /// <summary>
        /// Provider notification titles: patient entered queue, scheduled visit, patient ready.
        /// Their bodies start at TextNewPatientEnteredQueuePleaseLogin, in pleaselogin and format
        /// forms.
        /// </summary>
        public static readonly string TitlePatientEnteredQueue = "title_patient_entered_queue";
        public static readonly string TitleScheduledVisit = "title_scheduled_visit";
        public static readonly string TitlePatientReady = "title_patient_ready";
        public static readonly string TitleInviteParticipant = "title_invite_participant";
        /// <summary>
        /// A second set of four biometric titles, separate from the four alert_title_ ones above.
        /// </summary>
        public static readonly string TitleEnableTouchID = "title_enable_touch_id";
        public static readonly string TitleDisableTouchID = "title_disable_touch_id";
        public static readonly string TitleEnableFaceID = "title_enable_face_id";
        public static readonly string TitleDisableFaceID = "title_disable_face_id";
        /// <summary>
        /// TitleMyProfileSmall and TitleMyProfile are two entries; the Small key adds _small.
        /// </summary>
        public static readonly string TitleResourcesMenuItem = "title_resources_menu_item";
        public static readonly string TitleMyProfileSmall = "title_my_profile_small";
        public static readonly string TitleExitVisit = "title_exit_visit";
        public static readonly string TitleEmployer = "title_employer";
        /// <summary>
        /// Visit and chart titles: unlock visit, chart build, search results, filter labels
        /// (instruction, med, lab test, all, filtered results), languages, translation and
        /// prescriptions.
        /// </summary>
        public static readonly string TitleUnlockVisit = "title_unlock_visit";
        public static readonly string TitleChartBuild = "title_chart_build";
        public static readonly string TitleSearchResults = "title_search_results";
        public static readonly string TitleInstruction = "title_instruction";
        public static readonly string TitleMed = "title_med";
        public static readonly string TitleLabTest = "title_lab_test";
        public static readonly string TitleAll = "title_all";
        public static readonly string TitleFilteredResults = "title_filtered_results";
        public static readonly string TitleLanguages = "title_languages";
        public static readonly string TitleTranslation = "title_translation";
        public static readonly string TitlePrescriptions = "title_prescriptions";

        /// <summary>
        /// Start of the second button_ run, for chart and dashboard navigation. ButtonCloseCaps
        /// here is the upper-case partner of ButtonClose above.
        /// </summary>
        public static readonly string ButtonMessage = "button_message";
        public static readonly string ButtonResources = "button_resources";
        public static readonly string ButtonDoctors = "button_doctors";
        public static readonly string ButtonTemplates = "button_templates";
        public static readonly string ButtonPhotos = "button_photos";
        public static readonly string ButtonPastVisits = "button_past_visits";
        public static readonly string ButtonPharmacy = "button_pharmacy";
        public static readonly string ButtonEmployer = "button_employer";
        public static readonly string ButtonPatientsWaiting = "button_patients_waiting";
        public static readonly string ButtonCloseCaps = "button_close_caps";
        /// <summary>
        /// Chart section buttons: HPI and ROS together, medical history, exam, MDM with diagnosis,
        /// instructions, excuse, and review-and-sign. Titles for the same words exist in the title_
        /// run above as separate entries.
        /// </summary>
        public static readonly string ButtonHpiAndRos = "button_hpi_and_ros";

        public static readonly string ButtonMedicalHistory = "button_medical_history";
        public static readonly string ButtonExam = "button_exam";
        public static readonly string ButtonMdmAndDiagnosis = "button_mdm_and_diagnosis";
        public static readonly string ButtonPatientInstructions = "button_patient_instructions";
        public static readonly string ButtonWorkSchoolExcuse = "button_work_school_excuse";
        public static readonly string ButtonReviewAndSign = "button_review_and_sign";
        public static readonly string ButtonCancelWait = "button_cancel_wait";
        public static readonly string ButtonSelectAll = "button_select_all";
        public static readonly string ButtonSelectNone = "button_select_none";
        public static readonly string ButtonScheduleVisit = "button_schedule_visit";
        public static readonly string ButtonInvite = "button_invite";
        public static readonly string ButtonCancelVisit = "button_cancel_visit";

        /// <summary>
        /// Start of the second alert_title_ run. The overflow trio covers returning a visit to the
        /// queue, recalling an overflow visit and sending one to the overflow queue;
        /// TextReturnToQueue, TextRecall and TextSendToOverflowQueue are the related action texts.
        /// </summary>
        public static readonly string AlertTitleReturningVisitToQueue = "alert_title_returning_visit_to_queue";
        public static readonly string AlertTitleRecallingOverflowVisit = "alert_title_recalling_overflow_visit";
        public static readonly string AlertTitleSendToOverflowQueue = "alert_title_send_to_overflow_queue";
        public static readonly string AlertTitleUpdatingProviderForVisit = "alert_title_updating_provider_for_visit";
        /// <summary>
        /// Excuse-note and email titles; TextReplaceExcuseNote is the body for the replace
        /// confirmation.
        /// </summary>
        public static readonly string AlertTitleReplaceExcuseNote = "alert_title_replace_excuse_note";
        public static readonly string AlertTitleUpdateEmailAddress = "alert_title_update_email_address";
        public static readonly string AlertTitleUpdatingEmailAddress = "alert_title_updating_email_address";
        public static readonly string AlertTitleLaunchingEPrescribe = "alert_title_launching_eprescribe";
        public static readonly string AlertTitleRetrievingPharmacyInfo = "alert_title_retrieving_pharmacy_info";
        /// <summary>
        /// Discharge titles (removing a phrase, sending, updating) and signing titles.
        /// AlertMessageConfirmSignAndComplete near the end is the confirmation body.
        /// </summary>
        public static readonly string AlertTitleRemovingDoctorPhrase = "alert_title_removing_doctor_phrase";
        public static readonly string AlertTitleSendingDischarge = "alert_title_sending_discharge";
        public static readonly string AlertTitleUpdatingDischarge = "alert_title_updating_discharge";
        public static readonly string AlertTitleSigningChart = "alert_title_signing_chart";
        public static readonly string AlertTitleConfirmSignAndComplete = "alert_title_confirm_sign_and_complete";
        /// <summary>
        /// Chart retrieval progress: past visits, patients waiting, visit images, patient
        /// information, and further on visit details, states and canned messages.
        /// </summary>
        public static readonly string AlertTitleRetrievingPastVisits = "alert_title_retrieving_past_visits";
        public static readonly string AlertTitleRetrievingPatientsWaiting = "alert_title_retrieving_patients_waiting";
        public static readonly string AlertTitleRetrievingVisitImages = "alert_title_retrieving_visit_images";
        public static readonly string AlertTitleRetrievingPatientInformation = "alert_title_retrieving_patient_information";
        /// <summary>
        /// Template titles in confirm and progress forms: apply and applying, plus retrieving,
        /// deleting, creating and saving. The overwrite bodies TextOverwriteAllAnswersFormat,
        /// TextOverwriteExamAnswersFormat and TextOverwriteROSAnswersFormat are formats in the
        /// second text_ run.
        /// </summary>
        public static readonly string AlertTitleApplyTemplate = "alert_title_apply_template";
        public static readonly string AlertTitleConfirmDischarge = "alert_title_confirm_discharge";
        public static readonly string AlertTitleRetrievingVisitDetails = "alert_title_retrieving_visit_details";
        public static readonly string AlertTitleSendingMessage = "alert_title_send_message";
        public static readonly string AlertTitleRetrievingStates = "alert_title_retrieving_states";
        public static readonly string AlertTitleRetrievingCannedMessages = "alert_title_retrieving_canned_messages";
        public static readonly string AlertTitleAssigningVisit = "alert_title_assigning_visit";
        public static readonly string AlertTitleAddingAddendum = "alert_title_adding_addendum";
        /// <summary>
        /// Alert-setting titles: 2 actions (enable, disable) × 2 forms (confirm, progress) = 4
        /// keys. The confirmation bodies are TextConfirmEnableAlerts and TextConfirmDisableAlerts.
        /// </summary>
        public static readonly string AlertTitleEnableAlerts = "alert_title_enable_alerts";
        public static readonly string AlertTitleDisableAlerts = "alert_title_disable_alerts";
        public static readonly string AlertTitleEnablingAlerts = "alert_title_enabling_alerts";
        public static readonly string AlertTitleDisablingAlerts = "alert_title_disabling_alerts";
        public static readonly string AlertTitleRemovingDischarge = "alert_title_removing_discharge_document";
        public static readonly string AlertTitleApplyingTemplate = "alert_title_applying_template";
        public static readonly string AlertTitleUpdatingPrescriptions = "alert_title_updating_prescriptions";
        public static readonly string AlertTitleRetrievingSavedInstructions = "alert_title_retrieving_saved_instructions";
        public static readonly string AlertTitleSavingInstruction = "alert_title_saving_instruction";
        public static readonly string AlertTitleRetrievingTemplates = "alert_title_retrieving_templates";
        public static readonly string AlertTitleDeletingTemplate = "alert_title_deleting_template";
        public static readonly string AlertTitleCreatingTemplate = "alert_title_creating_template";
        public static readonly string AlertTitleSavingTemplate = "alert_title_saving_template";
        /// <summary>
        /// Missing-history and continue titles; TextMissingMedicalHistory and
        /// TextContinueWithMissingCoverage are related bodies.
        /// </summary>
        public static readonly string AlertTitleMissingMedicalHistory = "alert_title_missing_medical_history";
        public static readonly string AlertTitleContinueWithUpdate = "alert_title_continue_with_update";
        public static readonly string AlertTitleSelectState = "alert_title_select_state";
        /// <summary>
        /// Incomplete-prescription title. Its two bodies,
        /// AlertMessageIncompletePrescriptionForEPrescribe and
        /// AlertMessageIncompletePrescriptionForSignAndComplete, split by the action attempted.
        /// </summary>
        public static readonly string AlertTitleIncompletePrescription = "alert_title_incomplete_prescription";
        public static readonly string AlertTitleMissingInfo = "alert_title_missing_info";
        public static readonly string AlertTitleSuccess = "alert_title_success";
        public static readonly string AlertTitleInvalidDomainOrUrl = "alert_title_invalid_domain_or_url";
        /// <summary>
        /// Diagnosis alerts; TextDuplicateDiagnosis near the end is the duplicate body and
        /// TextMaximumDiagnosisCode a related text.
        /// </summary>
        public static readonly string AlertTitleDuplicateDiagnosis = "alert_title_duplicate_diagnosis";
        public static readonly string AlertTitleUnableToAddDiagnosis = "alert_title_unable_to_add_diagnosis";
        public static readonly string AlertTitleRequestFailed = "alert_title_request_failed";

        /// <summary>
        /// The only key with the alert_error_ prefix, so a search by alert_title_ misses it.
        /// </summary>
        public static readonly string AlertErrorLoadingVisit = "alert_error_loading_visit";

        /// <summary>
        /// Start of the second text_ run, for chart, dashboard and provider wording; it reaches
        /// TextPleaseSelectPrimaryDiagnosis.
        /// </summary>
        public static readonly string TextReturnToQueue = "text_return_to_queue";
        public static readonly string TextSaving = "text_saving";
        public static readonly string TextLoading = "text_loading";
        /// <summary>
        /// Chart empty states for medications, allergies and conditions, separate from the
        /// patient-side TextNoPrescriptions and similar.
        /// </summary>
        public static readonly string TextNoMedications = "text_no_medications";
        public static readonly string TextNoAllergies = "text_no_allergies";
        public static readonly string TextNoMedicalConditions = "text_no_medical_conditions";
        public static readonly string TextAdditionalNotesFormat = "text_additional_notes_format";
        public static readonly string TextClearDiagnosis = "text_clear_diagnosis";
        public static readonly string TextClearInstrction = "text_clear_instruction";
        public static readonly string TextAddInstruction = "text_add_instruction";
        public static readonly string TextSelect = "text_select";
        public static readonly string TextLevelOfCare = "text_level_of_care";
        public static readonly string TextLevelOfCareReferral = "text_level_of_care_referral";
        public static readonly string TextTimeFrame = "text_timeframe";
        public static readonly string TextAdditionalInstructions = "text_additional_instructions";
        /// <summary>
        /// Phone texts: new number, number to call the patient, my number and patient numbers.
        /// TitleSelectPhoneNumber and TitleCallPatient are related titles.
        /// </summary>
        public static readonly string TextEnterNewPhoneNumber = "text_enter_new_phone_number";
        public static readonly string TextEnterPhoneNumberToCallPatient = "text_enter_phone_number_to_call_patient";
        public static readonly string TextMyNumber = "text_my_number";
        public static readonly string TextPatientNumbers = "text_patient_numbers";
        /// <summary>
        /// Excuse-note texts: the two excuse kinds appear as labels (TextWork, TextSchool) and as
        /// headings (TextWorkExcuse, TextSchoolExcuse), with dates, generate, help, replace and a
        /// generated-on format.
        /// </summary>
        public static readonly string TextWorkExcuse = "text_work_excuse";
        public static readonly string TextSchoolExcuse = "text_school_excuse";
        public static readonly string TextCurrentDate = "text_current_date";
        public static readonly string TextSelectDate = "text_select_date";
        public static readonly string TextFromDate = "text_from_date";
        public static readonly string TextToDate = "text_to_date";
        public static readonly string TextGenerateReleaseNote = "text_generate_release_note";
        public static readonly string TextWork = "text_work";
        public static readonly string TextSchool = "text_school";
        public static readonly string TextExcuseType = "text_excuse_type";
        public static readonly string TextNoteGeneratedOnFormat = "text_note_generated_on_format";
        public static readonly string TextGenerateExcuseNoteHelp = "text_generate_excuse_note_help";
        public static readonly string TextReplaceExcuseNote = "text_replace_excuse_note";
        public static readonly string TextEnterEmailAddress = "text_enter_email_address";
        public static readonly string TextPhoneNumber = "text_phone_number";
        public static readonly string TextFaxNumber = "text_fax_number";
        public static readonly string TextAddressLabel = "text_address_label";
        public static readonly string Text24Hour = "text_24_hour";
        /// <summary>
        /// Addendum and quality-assurance texts; TextAddendum pairs with TitleAddendums.
        /// </summary>
        public static readonly string TextNoAddendums = "text_no_addendums";
        public static readonly string TextQualityAssurance = "text_quality_assurance";
        public static readonly string TextAddendum = "text_addendum";
        public static readonly string TextNoDischargeDocuments = "text_no_discharge_documents";
        /// <summary>
        /// Unit labels for Fahrenheit, Celsius and millimetres of mercury. The keys abbreviate
        /// differently from the members (text_ml_of_hg), so search by key.
        /// </summary>
        public static readonly string TextFahrenheit = "text_farhenheit";
        public static readonly string TextCelcius = "text_celcius";
        public static readonly string TextMillimetersOfMercury = "text_ml_of_hg";
        /// <summary>
        /// Chart and language formats: chart title, preferred language, two hearing-impaired
        /// formats, language-line formats and relay formats. Each is its own entry and takes its
        /// values from the caller.
        /// </summary>
        public static readonly string TextChartForVisitFormat = "text_chart_for_visit_format";
        public static readonly string TextPreferredLanguageFormat = "text_preferred_language_format";
        public static readonly string TextHearingImpairedFormat = "text_hearing_impaired_format";
        public static readonly string TextHearingImpairedFormatIpad = "text_hearing_impaire_format_ipad";
        public static readonly string TextPatientPreferredLanguage = "text_patient_preferred_language";
        public static readonly string TextLanguageLineFormat = "text_language_line_format";
        public static readonly string TextHearingImpairedRelayFormat = "text_hearing_impaired_relay_format";
        public static readonly string TextRelayServiceFormat = "text_relay_service_format";
        public static readonly string TextAlertLanguageLineFormat = "text_alert_language_line_format";
        /// <summary>
        /// Eligibility empty states, one per list title from TitlePrimaryAccountHolder to
        /// TitleMinorFamilyMembers, plus a general TextNoEligibility.
        /// </summary>
        public static readonly string TextNoEligibility = "text_no_eligibility";
        public static readonly string TextNoPrimaryAccountHolder = "text_no_primary_account_holder";
        public static readonly string TextNoFamilyMembers = "text_no_family_members";
        public static readonly string TextNoAdultFamilyMembers = "text_no_adult_family_members";
        public static readonly string TextNoMinorFamilyMembers = "text_no_minor_family_members";
        /// <summary>
        /// Reset and overwrite texts; overwriting splits by scope into all, exam and ROS formats.
        /// </summary>
        public static readonly string TextRestAllAnswers = "text_reset_all_answers";
        public static readonly string TextOverwriteAllAnswersFormat = "text_overwrite_all_answers_format";
        public static readonly string TextOverwriteExamAnswersFormat = "text_overwrite_exam_answers_format";
        public static readonly string TextOverwriteROSAnswersFormat = "text_overwrite_ros_answers_format";
        public static readonly string TextNoTemplate = "text_no_template";
        public static readonly string TextConfirmNoDischargeInstructions = "text_confirm_no_discharge_instructions";
        /// <summary>
        /// Character-count and SMS-from formats. TextRemainingCharacters and
        /// TextPrescriptionFormCharactersRemaining later are two more count texts.
        /// </summary>
        public static readonly string TextCharacterCountFormat = "text_character_count_format";
        public static readonly string TextSMSFromFormat = "text_sms_from_format";
        /// <summary>
        /// Short action words: send, open, view, take. Each is its own entry even where a button_
        /// key has the same word, such as ButtonView.
        /// </summary>
        public static readonly string TextSend = "text_send";
        public static readonly string TextOpen = "text_open";
        public static readonly string TextView = "text_view";
        public static readonly string TextTake = "text_take";
        public static readonly string TextConfirmEnableAlerts = "text_confirm_enable_alerts";
        public static readonly string TextConfirmDisableAlerts = "text_confirm_disable_alerts";
        public static readonly string TextVisit = "text_visit";
        /// <summary>
        /// Call and mobile-alert texts; TextMobileAlertTimerFormat is a format for the timer.
        /// </summary>
        public static readonly string TextPlacingCall = "text_placing_call";
        public static readonly string TextSendingMobileAlert = "text_sending_mobile_alert";
        public static readonly string TextMobileAlertTimerFormat = "text_mobile_alert_timer_format";
        public static readonly string TextNoSavedInstructions = "text_no_saved_instructions";
        public static readonly string TextNoTemplates = "text_no_templates";
        public static readonly string TextNoPastVisits = "text_no_past_visits";
        public static readonly string TextNotApplicable = "text_not_applicable";
        public static readonly string TextMissingMedicalHistory = "text_missing_medical_history";
        public static readonly string TextCart = "text_cart";
        public static readonly string TextDischargedOnFormat = "text_discharged_on_format";
        public static readonly string TextNoProviders = "text_no_providers";
        public static readonly string TextToday = "text_today";
        public static readonly string TextTomorrow = "text_tomorrow";
        public static readonly string TextYesterday = "text_yesterday";
        /// <summary>
        /// Availability formats: the keys say availability while the members say Available.
        /// Availability labels follow (states, available, from, to).
        /// </summary>
        public static readonly string TextAvailableDateFormat = "text_availability_date_format";
        public static readonly string TextAvailableDurationFormat = "text_availability_duration_format";
        public static readonly string TextAvailability = "text_availability";
        public static readonly string TextInTheFollowingStates = "text_in_the_following_states";
        public static readonly string TextAvailable = "text_available";
        public static readonly string TextFrom = "text_from";
        public static readonly string TextTo = "text_to";
        public static readonly string TextContinueWithMissingCoverage = "text_continue_with_missing_coverage";
        /// <summary>
        /// Provider notices in pleaselogin and format forms: entered queue, new scheduled visit,
        /// patient ready; the queue notice also has a with-complaint format.
        /// </summary>
        public static readonly string TextNewPatientEnteredQueuePleaseLogin = "text_new_patient_entered_queue_please_login";
        public static readonly string TextNewVisitScheduledPleaseLogin = "text_new_visit_scheduled_please_login";
        public static readonly string TextPatientReadyForScheduledVisitPleaseLogin = "text_patient_ready_for_scheduled_visit_please_login";
        public static readonly string TextPatientEnteredQueueFormat = "text_patient_entered_queue_format";
        public static readonly string TextPatientEnteredQueueWithComplaintFormat = "text_patient_entered_queue_with_complaint_format";
        public static readonly string TextNewScheduledVisit = "text_new_scheduled_visit";
        public static readonly string TextPatientIsReady = "text_patient_is_ready";
        public static readonly string TextPatientIsReadyFormat = "text_patient_is_ready_format";
        /// <summary>
        /// Participant-invite texts: at least one state, participant type, provider name and email,
        /// type picker, name-and-email prompt and select provider. TitleInviteParticipant is the
        /// title.
        /// </summary>
        public static readonly string TextSelectAtLeastOneState = "text_select_at_least_one_state";
        public static readonly string TextTypeOfParticipant = "text_type_of_participant";
        public static readonly string TextProviderName = "text_provider_name";
        public static readonly string TextProviderEmailAddress = "text_provider_email_address";
        public static readonly string TextSelectParticipantType = "text_select_participant_type";
        public static readonly string TextEnterProviderNameAndEmail = "text_enter_provider_name_and_email";
        public static readonly string TextOrSelectProvider = "text_or_select_provider";
        public static readonly string TextAddNumber = "text_add_number";
        public static readonly string TextLastDashboardUpdateFormat = "text_last_dashboard_update_format";
        /// <summary>
        /// Required-ID texts for DEA, NPI and state license, parallel to TextDEA, TextNPI and
        /// TextStateLicenses.
        /// </summary>
        public static readonly string TextDEANumberRequired = "text_dea_number_required";
        public static readonly string TextNPINumberRequired = "text_npi_number_required";
        public static readonly string TextStateLicenseRequired = "text_state_license_required";
        public static readonly string TextRecall = "text_recall";
        public static readonly string TextSendToOverflowQueue = "text_send_to_overflow_queue";
        public static readonly string TextViewVisit = "text_view_visit";
        public static readonly string TextEnableTouchID = "text_enable_touch_id";
        public static readonly string TextEnableFaceID = "text_enable_face_id";
        public static readonly string TextVideoDisabled = "text_video_disabled";
        public static readonly string TextRetrievingMedicationList = "text_retrieving_medication_list";
        public static readonly string TextRetrievingDiagnosisList = "text_retrieving_diagnosis_list";
        public static readonly string TextSearchPharmacy = "text_search_pharmacy";
        public static readonly string TextNoPhotosAdded = "text_no_photos_added";

        /// <summary>
        /// Pharmacy search texts: state-match warning, search-by label with error and prompt,
        /// radius with prompt, and three search types (zip, city and state, location). The location
        /// type's key is text_search_pharmacy_type_zip_location, and the filter keys sit in the
        /// prescription group.
        /// </summary>
        public static readonly string TextPharmacyStateMatchWarning = "text_search_pharmacy_state_match_warning";
        public static readonly string TextSearchPharmacySearchBy = "text_search_pharmacy_search_by";
        public static readonly string TextSearchPharmacySearchByError = "text_search_pharmacy_search_by_error";
        public static readonly string TextSearchPharmacySearchByPrompt = "text_search_pharmacy_search_by_prompt";
        public static readonly string TextSearchPharmacyRadius = "text_search_pharmacy_radius";
        public static readonly string TextSearchPharmacyRadiusPrompt = "text_search_pharmacy_radius_prompt";
        public static readonly string TextSearchPharmacyTypeZip = "text_search_pharmacy_type_zip";
        public static readonly string TextSearchPharmacyTypeCityState = "text_search_pharmacy_type_city_state";
        public static readonly string TextSearchPharmacyTypeLocation = "text_search_pharmacy_type_zip_location";
        /// <summary>
        /// Dependent and diagnosis texts: new dependent, maximum diagnosis code, make primary,
        /// select primary.
        /// </summary>
        public static readonly string TextAddNewDependent = "text_add_new_dependent";
        public static readonly string TextMaximumDiagnosisCode = "text_maximum_diagnosis_code";
        public static readonly string TextMakePrimary = "text_make_primary";
        public static readonly string TextPleaseSelectPrimaryDiagnosis = "text_please_select_primary_diagnosis";



        /// <summary>
        /// Second placeholder_ run: template picker, number location, instruction and template
        /// names, access reason with its error, employer and promo hints, and reset-password
        /// failures.
        /// </summary>
        public static readonly string PlaceHolderSelectTemplate = "placeholder_select_template";
        public static readonly string PlaceHolderNumberLocation = "placeholder_number_location";
        public static readonly string PlaceHolderEnterNewInstruction = "placeholder_enter_new_instruction";
        public static readonly string PlaceHolderEnterNewTemplateName = "placeholder_enter_new_template_name";
        public static readonly string PlaceHolderAccessReasonTitle = "placeholder_access_reason_title";
        public static readonly string PlaceHolderRequiredAccessReasonError = "placeholder_required_access_reason_error";
        public static readonly string PlaceHolderEmployerOrInsuranceProviderHint = "placeholder_employer_or_insurance_provider_hint";
        public static readonly string PlaceHolderPromoOrCompanyCodeHint = "placeholder_promo_or_company_code_hint";
        /// <summary>
        /// Three reset-password failure placeholders. The token-expired one shares its key with
        /// PlaceholderResetPasswordTokenExpired in the first placeholder run.
        /// </summary>
        public static readonly string PlaceHolderResetPasswordMissingSecurityQuestions = "placeholder_reset_password_missing_security_questions";
        public static readonly string PlaceHolderResetPasswordTokenExpired = "placeholder_reset_password_token_expired";
        public static readonly string PlaceHolderResetPasswordVerifyUserFailed = "placeholder_reset_password_verify_user_failed";
        /// <summary>
        /// Link-logout title and text. The link-mismatch alert and error near the end are a
        /// separate pair.
        /// </summary>
        public static readonly string PlaceHolderBranchLinkLogoutRequiredTitle = "placeholder_branch_link_logout_required_title";
        public static readonly string PlaceHolderBranchLinkLogoutRequiredText = "placeholder_branch_link_logout_required_text";


        /// <summary>
        /// Keys from here use their own naming: the area first (home_, exam_room_) and the kind as
        /// a suffix (_title, _text), the reverse of the prefix runs above, so a search for title_
        /// or text_ prefixes misses them.
        /// </summary>
        public static readonly string HomePatientWelcomeTitle = "home_patient_welcome_title";
        /// <summary>
        /// Participant-detail titles by media (video, audio, SIP audio) and by role (provider,
        /// patient, invited guest, invited provider), plus connected and disconnected texts.
        /// </summary>
        public static readonly string ExamRoomParticipantDetailsTitle = "exam_room_participant_details_title";
        public static readonly string ExamRoomParticipantDetailsVideoTitle = "exam_room_participant_details_video_title";
        public static readonly string ExamRoomParticipantDetailsAudioTitle = "exam_room_participant_details_audio_title";
        public static readonly string ExamRoomParticipantDetailsAudioSIPTitle = "exam_room_participant_details_audio_sip_title";
        public static readonly string ExamRoomParticipantDetailsProviderTitle = "exam_room_participant_details_provider_title";
        public static readonly string ExamRoomParticipantDetailsPatientTitle = "exam_room_participant_details_patient_title";
        public static readonly string ExamRoomParticipantDetailsInvitedGuestTitle = "exam_room_participant_details_invited_guest_title";
        public static readonly string ExamRoomParticipantDetailsInvitedProviderTitle = "exam_room_participant_details_invited_provider_title";
        public static readonly string ExamRoomParticipantDetailsConnectedText = "exam_room_participant_details_connected_text";
        public static readonly string ExamRoomParticipantDetailsDisconnectedText = "exam_room_participant_details_disconnected_text";
        /// <summary>
        /// Call-status texts: started, pre-call, initiated, ringing, connected, failure,
        /// notification sent and failed, and a disconnected title and message.
        /// TextCallingPartyStatusInitiated, TextCallingPartyStatusRinging and
        /// TextCallingPartyStatusConnected are separate entries.
        /// </summary>
        public static readonly string ExamRoomCallStatusAudioVideoStartedText = "exam_room_call_status_audio_video_started_text";
        public static readonly string ExamRoomCallStatusPreCallText = "exam_room_call_status_pre_call_text";
        public static readonly string ExamRoomCallStatusInitiatedText = "exam_room_call_status_initiated_text";
        public static readonly string ExamRoomCallStatusRingingText = "exam_room_call_status_ringing_text";
        public static readonly string ExamRoomCallStatusConnectedText = "exam_room_call_status_connected_text";
        public static readonly string ExamRoomCallStatusFailureText = "exam_room_call_status_failure_text";
        public static readonly string ExamRoomCallStatusSentNotificationText = "exam_room_call_status_sent_notification_text";
        public static readonly string ExamRoomCallStatusNotificationFailureText = "exam_room_call_status_notification_failure_text";
        public static readonly string ExamRoomCallStatusCallDisconnectedTitleText = "exam_room_call_status_call_disconnected_title_text";
        public static readonly string ExamRoomCallStatusCallDisconnectedMessageText = "exam_room_call_status_call_disconnected_message_text";
        /// <summary>
        /// Connect button and four exam-room video statuses (initializing, connecting,
        /// disconnecting, disconnected), separate from the ten text_video_status_ keys.
        /// </summary>
        public static readonly string ExamRoomConnectToPatientButtonText = "exam_room_connect_to_patient_button_text";
        public static readonly string ExamRoomVideoStatusInitializingText = "exam_room_video_status_initializing_text";
        public static readonly string ExamRoomVideoStatusConnectingText = "exam_room_video_status_connecting_text";
        public static readonly string ExamRoomVideoStatusDisconnectingText = "exam_room_video_status_disconnecting_text";
        public static readonly string ExamRoomVideoStatusDisconnectedText = "exam_room_video_status_disconnected_text";
        /// <summary>
        /// SIP audio-only text, a separate entry from TextAudioOnly.
        /// </summary>
        public static readonly string TextSIPAudioOnly = "text_sip_audio_only";
        /// <summary>
        /// The alert_message_ prefix marks alert bodies: these three notification-disabled bodies
        /// (plain, phone visit, video visit), three prescription and sign bodies below, and the
        /// server-domain one, seven keys in all.
        /// </summary>
        public static readonly string AlertMessageNotificationsDisabled = "alert_message_notifications_disabled";
        public static readonly string AlertMessageNotificationsDisabledPhoneVisit = "alert_message_notifications_disabled_phone_visit";
        public static readonly string AlertMessageNotificationsDisabledVideoVisit = "alert_message_notifications_disabled_video_visit";

        public static readonly string AlertMessageConfirmSignAndComplete = "alert_message_confirm_sign_and_complete";
        public static readonly string AlertMessageIncompletePrescriptionForEPrescribe = "alert_message_incomplete_prescription_for_eprescribe";
        public static readonly string AlertMessageIncompletePrescriptionForSignAndComplete = "alert_message_incomplete_prescription_for_sign_and_complete";

        public static readonly string AlertMessageMissingServerDomain = "alert_message_missing_server_domain";
        
        /// <summary>
        /// Communication method labels and checks: phone and video, state and service-line
        /// requirements (validation_ keys), method required, and visit phone-number titles split by
        /// method.
        /// </summary>
        public static readonly string TextCommunicationMethodPhone = "text_communication_method_phone";
        public static readonly string TextCommunicationMethodVideo = "text_communication_method_video";
        public static readonly string TextStateRequired = "validation_state_empty";
        public static readonly string TextServiceLineRequired = "validation_service_line_empty";
        public static readonly string TextCommunicationMethodRequired = "text_communication_method_required";
        public static readonly string TextVisitPhoneNumberTitleMethodPhone = "text_visit_phone_number_title_method_phone";
        public static readonly string TextVisitPhoneNumberTitleMethodVideo = "text_visit_phone_number_title_method_video";
        public static readonly string TextVisitVideoRequiredReasonWarning= "text_visit_video_required_reason_warning";
   
        public static readonly string AlertTitleServerPreferenceChanged = "alert_title_server_preference_changed";
        public static readonly string TextServerPreferenceChanged = "text_server_preference_changed";
   
        /// <summary>
        /// Provider audio preference has three states, phone, device and not set, each with a text.
        /// The picker title and its two choices follow, and a prevent-change title and body come
        /// later.
        /// </summary>
        public static readonly string TextPhoneVisitProviderAudioPreferencePhone = "text_phone_visit_provider_audio_preference_phone";
        public static readonly string TextPhoneVisitProviderAudioPreferenceDevice = "text_phone_visit_provider_audio_preference_device";
        public static readonly string TextPhoneVisitProviderAudioPreferenceNotSet = "text_phone_visit_provider_audio_preference_not_set";
        public static readonly string AlertTitleSelectProviderAudioMethod = "alert_title_select_provider_audio_method";
        public static readonly string TextSelectProviderAudioMethodPhone = "text_select_provider_audio_method_phone";
        public static readonly string TextSelectProviderAudioMethodDevice = "text_select_provider_audio_method_device";
        /// <summary>
        /// Calling texts: provider and patient calls, party status with initiated, ringing and
        /// connected, visit statuses for phone and video, phone-to-phone connected, reconnect, end
        /// call and minimized view.
        /// </summary>
        public static readonly string TextCallingProvider = "text_calling_provider";
        public static readonly string TextCallingPartyStatus = "text_calling_party_status";
        public static readonly string TextProviderPhoneVisitStatus = "text_provider_phone_visit_status";
        public static readonly string TextProviderVideoVisitStatus = "text_provider_video_visit_status";
        public static readonly string TextProviderPhoneToPhoneConnected = "text_provider_phone_to_phone_connected";
        public static readonly string TextCallingPatient = "text_calling_patient";
        public static readonly string TextCallingPartyStatusInitiated = "text_calling_party_status_initiated";
        public static readonly string TextCallingPartyStatusRinging = "text_calling_party_status_ringing";
        public static readonly string TextCallingPartyStatusConnected = "text_calling_party_status_connected";
        public static readonly string TextReconnectPstnCall = "text_reconnect_pstn_call";
        public static readonly string TextEndCall = "text_end_call";
        public static readonly string TextPhoneToPhoneVisitViewMinimized = "text_phone_to_phone_visit_view_minimized";
        /// <summary>
        /// State and service-line texts. The hint key select_service_line_hint has no text_ prefix,
        /// and the unavailable key says not_available.
        /// </summary>
        public static readonly string TextStateVideoRequired = "text_state_video_required";
        public static readonly string TextStateNotSupported = "text_state_not_supported";
        public static readonly string TextServiceLineHint = "select_service_line_hint";
        public static readonly string TextServiceLineUnavailable = "text_service_line_not_available";
        public static readonly string TextExamRoomPhoneVisit = "text_exam_room_phone_visit";
        /// <summary>
        /// Connect-first and phone-to-phone attempt alerts, each a title and body pair. The
        /// exam-room media issue keys (quality warning, video disabled) follow.
        /// </summary>
        public static readonly string AlertTitleWarningConnectToPatientFirst = "alert_title_warning_connect_to_patient_first";
        public static readonly string TextWarningConnectToPatientFirst = "text_warning_connect_to_patient_first";
        public static readonly string AlertTitleAttemptPhoneToPhoneCall = "alert_title_attempt_phone_to_phone_call";
        public static readonly string TextAttemptPhoneToPhoneCall = "text_attempt_phone_to_phone_call";
        public static readonly string AlertTitlePreventProviderAudioPreferenceChange = "alert_title_prevent_provider_audio_preference_change";
        public static readonly string AlertPreventProviderAudioPreferenceChange = "alert_prevent_provider_audio_preference_change";
        public static readonly string ExamRoomMediaIssueQualityWarning = "exam_room_media_issue_quality_warning";
        public static readonly string ExamRoomMediaIssueVideoDisabled = "exam_room_media_issue_video_disabled";
   
        /// <summary>
        /// Allergy type picker with two types, drug and non-drug; a third type needs a third key.
        /// </summary>
        public static readonly string AlertTitleSelectAllergyType = "alert_title_select_allergy_type";
        public static readonly string TextAllergyTypeDrug = "text_allergy_type_drug";
        public static readonly string TextAllergyTypeNonDrug = "text_allergy_type_non_drug";

    
        /// <summary>
        /// Single sign-on texts: validate user, separator, direct-login and validate titles, and
        /// the third-party launch failure.
        /// </summary>
        public static readonly string TextSsoValidateUser = "text_sso_validate_user";
        public static readonly string TextSssLoginSeparator = "text_sso_login_separator";
        public static readonly string AlertTitleDirectLoginRequestingAuthorization = "alert_title_direct_login_requesting_authorization";
        public static readonly string AlertTitleValidateUserAuthorization = "alert_title_validate_user_authorization";
        public static readonly string AlertLaunchThirdPartyLoginPageFailure = "alert_launch_third_party_login_page_failure";
    
        /// <summary>
        /// Search texts for diagnoses and medications: each has a watermark, a minimum-characters
        /// text and a no-results text; medications add a no-search text.
        /// </summary>
        public static readonly string TextTitleDiagnosisSearch = "text_title_diagnosis_search";
        public static readonly string TextDiagnosisSearchWatermark = "text_diagnosis_search_watermark";
        public static readonly string TextDiagnosisSearchMinimumCharacters = "text_diagnosis_search_minimum_characters";
        public static readonly string TextDiagnosisSearchNoResults = "text_diagnosis_search_no_results";
        public static readonly string TextMedicationSearchWatermark = "text_medication_search_watermark";
        public static readonly string TextMedicationSearchMinimumCharacters = "text_medication_search_minimum_characters";
        public static readonly string TextMedicationSearchNoResults = "text_medication_search_no_results";
        public static readonly string TextMedicationNoSearch = "text_medication_no_search";
        /// <summary>
        /// Prescription cancel comes in singular and plural, each as a title and body, 2 × 2 = 4
        /// keys; removal has one pair.
        /// </summary>
        public static readonly string TextAddNewPrescription = "text_add_new_prescription";
        public static readonly string AlertTitleCancelPrescription = "alert_title_cancel_prescription";
        public static readonly string TextCancelPrescription = "text_cancel_prescription";
        public static readonly string AlertTitleCancelPrescriptions = "alert_title_cancel_prescriptions";
        public static readonly string TextCancelPrescriptions = "text_cancel_prescriptions";
        /// <summary>
        /// The key is text_characters_remaining, with the words in the reverse order from the
        /// member.
        /// </summary>
        public static readonly string TextRemainingCharacters = "text_characters_remaining";
        /// <summary>
        /// Interaction and status texts: warning, swipe to remove pending prescriptions, not
        /// registered to prescribe, and two statuses, not submitted and submitted.
        /// </summary>
        public static readonly string TextMedicationInteractionWarning = "text_medication_interaction_warning";
        public static readonly string TextPharmacySwipeToRemovePendingPrescriptions = "text_pharmacy_swipe_to_remove_pending_prescriptions";
        public static readonly string TextProviderNotRegisteredToPrescribe = "text_provider_not_registered_to_prescribe";
        public static readonly string TextPrescriptionStatusNotSubmitted = "text_prescription_status_not_submitted";
        public static readonly string TextPrescriptionStatusSubmitted = "text_prescription_status_submitted";
        public static readonly string AlertTitleRemovePrescription = "alert_title_remove_prescription";
        public static readonly string TextRemovePrescription = "text_remove_prescription";
        /// <summary>
        /// Drug search and dosage picker titles with their progress and no-match texts;
        /// TitlePrescriptionForm heads the form keys that follow.
        /// </summary>
        public static readonly string TitleSearchMedications = "title_search_medications";
        public static readonly string TextRetrievingDrugList = "text_retrieving_drug_list";
        public static readonly string TextDrugSearchNoMatchingEntries = "text_drug_search_no_matching_entries";
        public static readonly string TitleSelectMedicationDosage = "title_select_medication_dosage";
        public static readonly string TextRetrievingMedicationDosagesList = "text_retrieving_medication_dosages_list";
        public static readonly string TitlePrescriptionForm = "title_prescription_form";
        public static readonly string TextRetrievingMedicationInfo = "text_retrieving_medication_info";
        /// <summary>
        /// Prescription form section and errors: interaction info missing, interactions detected,
        /// interaction error, and errors for sig, quantity, quantity units and refills.
        /// </summary>
        public static readonly string TextPrescriptionFormDosingInfoSection = "text_prescription_form_dosing_info_section";
        public static readonly string TextDrugInteractionInfoNotAvailable = "text_drug_interaction_info_not_available";
        public static readonly string TextDrugInteractionsDetected = "text_drug_interactions_detected";
        public static readonly string TextPrescriptionFormDrugInteractionError = "text_prescription_form_drug_interaction_error";
        public static readonly string TextPrescriptionFormSigError = "text_prescription_form_sig_error";
        public static readonly string TextPrescriptionFormQuantityError = "text_prescription_form_quantity_error";
        public static readonly string TextPrescriptionFormQuantityUnitsError = "text_prescription_form_quantity_units_error";
        public static readonly string TextPrescriptionFormRefillError = "text_prescription_form_refill_error";
        /// <summary>
        /// Prescription detail labels (date, drug and form, substitutions allowed or not,
        /// directions, quantity, refills with as-needed, pharmacy notes), two buttons and a
        /// start-over alert pair.
        /// </summary>
        public static readonly string TitlePrescriptionDetails = "title_prescription_details";
        public static readonly string TextPrescriptionDetailsDate = "text_prescription_details_date";
        public static readonly string TextPrescriptionDetailsDrugAndDrugForm = "text_prescription_details_drug_and_drug_form";
        public static readonly string TextPrescriptionDetailsSubstitutions = "text_prescription_details_substitutions";
        public static readonly string TextPrescriptionDetailsSubstitutionsAllowed = "text_prescription_details_substitutions_allowed";
        public static readonly string TextPrescriptionDetailsSubstitutionsNotAllowed = "text_prescription_details_substitutions_not_allowed";
        public static readonly string TextPrescriptionDetailsDirections = "text_prescription_details_directions";
        public static readonly string TextPrescriptionDetailsQuantity = "text_prescription_details_quantity";
        public static readonly string TextPrescriptionDetailsRefills = "text_prescription_details_refills";
        public static readonly string TextPrescriptionDetailsRefillsAsNeeded = "text_prescription_details_refills_as_needed";
        public static readonly string TextPrescriptionDetailsNotesForPharmacy = "text_prescription_details_notes_for_pharmacy";
        public static readonly string TextPrescriptionDetailsButtonStartOver = "text_prescription_details_button_start_over";
        public static readonly string TextPrescriptionDetailsButtonAddToVisit = "text_prescription_details_button_add_to_visit";
        public static readonly string TextPrescriptionDetailsStartOverAlertTitle = "text_prescription_details_start_over_alert_title";
        public static readonly string TextPrescriptionDetailsStartOverAlertMessage = "text_prescription_details_start_over_alert_message";
        public static readonly string TextPrescriptionDetailsNoPharmacyNotes = "text_prescription_details_no_pharmacy_notes";
        public static readonly string TextPrescriptionDetailsWrittenDate = "text_prescription_details_written_date";
        /// <summary>
        /// Summary title, sections, warning and progress. Transmission ends in success or failure,
        /// each a title and body: 2 outcomes × 2 = 4 keys.
        /// </summary>
        public static readonly string TitlePrescriptionSummary = "title_prescription_summary";
        public static readonly string TextPrescriptionSummarySectionNewPrescriptions = "text_prescription_summary_section_new_prescriptions";
        public static readonly string TextPrescriptionSummarySectionConfirmAndTransmit = "text_prescription_summary_section_confirm_and_transmit";
        public static readonly string TextPrescriptionSummaryConfirmPrescriptionsWarning = "text_prescriptoin_summary_confirm_prescriptions_warning";
        public static readonly string TextPrescriptionSummaryTransmissionProgress = "text_prescription_summary_transmission_progress";
        public static readonly string AlertTitlePrescriptionTransmissionStatusSuccess = "alert_title_prescription_transmission_status_success";
        public static readonly string TextPrescriptionTransmissionStatusSuccess = "text_prescription_transmission_status_success";
        public static readonly string AlertTitlePrescriptionTransmissionStatusFailure = "alert_title_prescription_transmission_status_failure";
        public static readonly string TextPrescriptionTransmissionStatusFailure = "text_prescription_transmission_status_failure";
        /// <summary>
        /// Form labels and buttons: drug and form, substitutions, sig directions, structured and
        /// manual entry buttons, characters remaining, refills and its placeholder.
        /// </summary>
        public static readonly string TextPrescriptionFormDrugAndDrugForm = "text_prescription_form_drug_and_drug_form";
        public static readonly string TextPrescriptionFormAllowSubstitutions = "text_prescription_form_allow_substitutions";
        public static readonly string TextPrescriptionFormSigDirections = "text_prescription_form_sig_directions";
        public static readonly string TextPrescriptionFormButtonStructuredEntry = "text_prescription_form_button_structured_entry";
        public static readonly string TextPrescriptionFormCharactersRemaining = "text_prescription_form_characters_remaining";
        public static readonly string TextPrescriptionFormRefills = "text_prescription_form_refills";
        public static readonly string TextPrescriptionFormRefillQuantityPlaceholder = "text_prescription_form_refill_quantity_placeholder";
        public static readonly string TextPrescriptionFormButtonManualEntry = "text_prescription_form_button_manual_entry";
        /// <summary>
        /// Severe-interaction override: a watermark, a reason text and an interaction text.
        /// </summary>
        public static readonly string TextPrescriptionSevereInteractionOverrideReasonWatermark = "text_prescription_severe_interaction_override_reason_watermark";
        public static readonly string TextPrescriptionSevereInteractionOverrideReason = "text_prescription_severe_interaction_override_reason";
        public static readonly string TextPrescriptionSevereInteractionOverrideInteraction = "text_prescription_severe_interaction_override_interaction";
        public static readonly string TextPrescriptionDetailsButtonSave = "text_prescription_details_button_save";
        public static readonly string TextPrescriptionSummaryConfirmPrescriptionTitle = "text_prescription_summary_confirm_prescription_title";
        public static readonly string TextPrescriptionSummaryMedicationsCannotBeChanged = "text_prescription_summary_medications_cannot_be_changed";
        public static readonly string TextPrescriptionSummaryButtonTransmit = "text_prescription_summary_button_transmit";
        public static readonly string TextPrescriptionStructuredInstructionDefault = "text_prescription_structured_instruction_default";
        public static readonly string TextPrescriptionFormQuantityUnitEmpty = "text_prescription_form_quantity_unit_empty";
        /// <summary>
        /// Drug-interaction title with drug and allergy sections, plus a severe-allergy text.
        /// </summary>
        public static readonly string TitlePrescriptionDrugInteractions = "title_prescription_drug_interactions";
        public static readonly string TextPrescriptionDrugInteractionsSectionDrug = "text_prescription_drug_interactions_section_drug";
        public static readonly string TextPrescriptionDrugInteractionsSectionAllergy = "text_prescription_drug_interactions_section_allergy";
        public static readonly string TextPrescriptionDdiSevereAllergyInteraction = "text_prescription_ddi_severe_allergy_interaction";
        public static readonly string AlertTitleFailedToRetrievePharmacyInfo = "alert_title_failed_to_retrieve_pharmacy_info";
        /// <summary>
        /// The key starts alert_tile_ rather than alert_title_, so a search or filter on the
        /// alert_title_ prefix does not find this entry.
        /// </summary>
        public static readonly string AlertTitleFailedToLaunchEPrescribe = "alert_tile_failed_to_launch_eprescribe";
        /// <summary>
        /// Summary labels for total quantity, refills and as-needed refills. The next two members
        /// drop Summary from their names while their keys keep text_prescription_summary_.
        /// </summary>
        public static readonly string TextPrescriptionSummaryTotalQuantity = "text_prescription_summary_total_quantity";
        public static readonly string TextPrescriptionSummaryRefills = "text_prescription_summary_refills";
        public static readonly string TextPrescriptionSummaryRefillsAsNeeded = "text_prescription_summary_refills_as_needed";
        public static readonly string TextPrescriptionSubstitutionAllowed = "text_prescription_summary_substitution_allowed";
        public static readonly string TextPrescriptionPharmacyNotes = "text_prescription_summary_pharmacy_notes";
        /// <summary>
        /// Quick Rx texts: drug search sections (quick Rx, drugs), add-to-quick-Rx, and the
        /// pharmacy-notes error.
        /// </summary>
        public static readonly string TextDrugSearchSectionQuickRx = "text_drug_search_section_quick_rx";
        public static readonly string TextDrugSearchSectionDrugs = "text_drug_search_section_drugs";
        public static readonly string TextPrescriptionFormAddToMyQuickRx = "text_prescription_form_add_to_my_quick_rx";
        public static readonly string TextPrescriptionFormPharmacyNotesError = "text_prescription_form_pharmacy_notes_error";
        /// <summary>
        /// Non-DDI check: a title, a body, a section text, and two DDI confirmation texts, one
        /// plain and one error.
        /// </summary>
        public static readonly string AlertTitlePrescriptionSummaryNonDdiCheck = "alert_title_prescription_summary_non_ddi_check";
        public static readonly string TextPrescriptionSummaryNonDdiCheck = "text_prescription_summary_non_ddi_check";
        public static readonly string TextPrescriptionSummaryDdiConfirmError = "text_prescription_summary_ddi_confirm_error";
        public static readonly string TextPrescriptionSummaryDdiConfirm = "text_prescription_summary_ddi_confirm";
        public static readonly string TextPrescriptionSummarySectionNonDdiCheck = "text_prescription_summary_section_non_ddi_check";
        /// <summary>
        /// Updating patient medications from pending prescriptions has a title and a failure text.
        /// </summary>
        public static readonly string AlertTitleUpdatePatientMedsUsingPendingPrescriptions = "alert_title_update_patient_meds_using_pending_prescriptions";
        public static readonly string TextUpdatePatientMedsUsingPendingPrescriptionsFailed = "text_update_patient_meds_using_pending_prescriptions_failed";
        /// <summary>
        /// Pharmacy filter: a label, a type, and three choices, all, retail and mail order.
        /// </summary>
        public static readonly string TextSearchPharmacyFilterBy = "text_search_pharmacy_filter_by";
        public static readonly string TextSearchPharmacyType = "text_search_pharmacy_type";
        public static readonly string TextSearchPharmacyFilterByAll = "text_search_pharmacy_filter_by_all";
        public static readonly string TextSearchPharmacyFilterByRetail = "text_search_pharmacy_filter_by_retail";
        public static readonly string TextSearchPharmacyFilterByMailOrder = "text_search_pharmacy_filter_by_mail_order";
        /// <summary>
        /// Quick Rx removal: drug form label, remove title and body, failure title and body.
        /// ProgressTitleRemovingQuickRx is its progress heading.
        /// </summary>
        public static readonly string TextQuickRxDrugForm = "text_quick_rx_drug_form";
        public static readonly string AlertTitleQuickRxRemove = "alert_title_quick_rx_remove";
        public static readonly string TextQuickRxRemove = "text_quick_rx_remove";
        public static readonly string AlertTitleQuickRxRemoveFailure = "alert_title_quick_rx_remove_failure";
        public static readonly string TextQuickRxRemoveFailure = "text_quick_rx_remove_failure";
        /// <summary>
        /// Summary sections for patient, prescriber and pharmacy, with 8, 6 and 3 labels. Patient:
        /// first name, last name, name, address, gender, DOB, height, weight. Prescriber: name,
        /// address, phone, fax, NPI, DEA. Pharmacy: name, address, phone. The quantity-invalid
        /// error sits between the sections and the labels.
        /// </summary>
        public static readonly string TextPrescriptionSummarySectionPatientInfo = "text_prescription_summary_section_patient_info";
        public static readonly string TextPrescriptionSummarySectionPrescriberInfo = "text_prescription_summary_section_prescriber_info";
        public static readonly string TextPrescriptionSummarySectionPharmacyInfo = "text_prescription_summary_section_pharmacy_info";
        public static readonly string TextPrescriptionFormQuantityInvalidError = "text_prescription_form_quantity_invalid_error";
        public static readonly string TextPrescriptionSummaryPatientFirstName = "text_prescription_summary_patient_first_name";
        public static readonly string TextPrescriptionSummaryPatientLastName = "text_prescription_summary_patient_last_name";
        public static readonly string TextPrescriptionSummaryPatientName = "text_prescription_summary_patient_name";
        public static readonly string TextPrescriptionSummaryPatientAddress = "text_prescription_summary_patient_address";
        public static readonly string TextPrescriptionSummaryPatientGender = "text_prescription_summary_patient_gender";
        public static readonly string TextPrescriptionSummaryPatientDOB = "text_prescription_summary_patient_dob";
        public static readonly string TextPrescriptionSummaryPatientHeight = "text_prescription_summary_patient_height";
        public static readonly string TextPrescriptionSummaryPatientWeight = "text_prescription_summary_patient_weight";
        public static readonly string TextPrescriptionSummaryPrescriberName = "text_prescription_summary_prescriber_name";
        public static readonly string TextPrescriptionSummaryPrescriberAddress = "text_prescription_summary_prescriber_address";
        public static readonly string TextPrescriptionSummaryPrescriberPhone = "text_prescription_summary_prescriber_phone";
        public static readonly string TextPrescriptionSummaryPrescriberFax = "text_prescription_summary_prescriber_fax";
        public static readonly string TextPrescriptionSummaryPrescriberNPI = "text_prescription_summary_prescriber_npi";
        public static readonly string TextPrescriptionSummaryPrescriberDEA = "text_prescription_summary_prescriber_dea";
        public static readonly string TextPrescriptionSummaryPharmacyName = "text_prescription_summary_pharmacy_name";
        public static readonly string TextPrescriptionSummaryPharmacyAddress = "text_prescription_summary_pharmacy_address";
        public static readonly string TextPrescriptionSummaryPharmacyPhone = "text_prescription_summary_pharmacy_phone";
   
        public static readonly string ProgressTitleRemovingQuickRx = "progress_title_removing_quick_rx";
   
        /// <summary>
        /// Admin pending-visits title and a visit-number title for the dashboard action sheet.
        /// </summary>
        public static readonly string TitleAdminPendingVisits = "title_admin_pending_visits";
        public static readonly string AlertTitleDashboardVisitActionSheetVisitNumber = "alert_title_dashboard_visit_action_sheet_visit_number";
   
        /// <summary>
        /// RTE benefits: a progress heading and an error title with the error_title_ prefix.
        /// </summary>
        public static readonly string ProgressTitleCheckingRteBenefits = "progress_title_checking_rte_benefits";
        public static readonly string ErrorTitleRteBenefits = "error_title_rte_benefits";
   
        /// <summary>
        /// Multi-instance server texts: change practice, select practice and more info.
        /// </summary>
        public static readonly string TextMultiInstanceServerChangePractice = "text_multi_instance_server_change_practice";
        public static readonly string TextMultiInstanceServerSelectPractice = "text_multi_instance_server_select_practice";
        public static readonly string TextMultiInstanceServerMoreInfo = "text_multi_instance_server_more_info";
   
        /// <summary>
        /// Support backup phone text, and a link-mismatch title and error pair.
        /// </summary>
        public static readonly string TextSupportPhoneNumberBackup = "text_support_phone_number_backup";
        public static readonly string AlertTitleBranchLinkMismatch = "alert_title_branch_link_mismatch";
        public static readonly string ErrorBranchLinkMismatch = "error_branch_link_mismatch";
       
        public static readonly string AlertTitleRetrievingRegistrationOptions = "alert_title_retrieving_registration_options";
   
        /// <summary>
        /// These keys spell cancelled with two l's while earlier ones (text_visit_canceled) use
        /// one, so a resource search needs both spellings.
        /// </summary>
        public static readonly string TextVisitCancelledByPatient = "text_visit_cancelled_by_patient";
        public static readonly string TextVisitCancelledOnDemand = "text_visit_cancelled_on_demand";
        public static readonly string AlertTitleCancelVisitError = "alert_title_cancel_visit_error";
   
        /// <summary>
        /// The ErrorTitle members map mostly to validation_ keys (validation_reg_ for registration
        /// fields, validation_insurance_ for photos, validation_date_invalid), not to error_title_.
        /// Only ErrorTitleRteBenefits, ErrorTitleDobInFuture, ErrorTitleCareNotAuthorized and
        /// ErrorTitleAccountEmpty use error_title_, so a member's prefix does not predict its
        /// key's.
        /// </summary>
        public static readonly string ErrorTitleFirstNameEmpty = "validation_reg_first_name_empty";
        public static readonly string ErrorTitleLastNameEmpty = "validation_reg_last_name_empty";
        public static readonly string ErrorTitleDobEmpty = "validation_reg_dob_empty";
        public static readonly string ErrorTitleDateInvalid = "validation_date_invalid";
        public static readonly string ErrorTitleDobInvalid = "validation_reg_dob_invalid";
        public static readonly string ErrorTitleEmailEmpty = "validation_reg_email_empty";
        public static readonly string ErrorTitleEmailInvalid = "validation_reg_email_invalid";
        public static readonly string ErrorTitleAccountCodeEmpty = "validation_reg_code_empty";
        public static readonly string ErrorTitleSubscriberIdEmpty = "validation_reg_member_or_subscriber_id_empty";
        public static readonly string ErrorTitleGroupNumberEmpty = "validation_reg_insurance_group_number_empty";
        public static readonly string ErrorTitleInsuranceProviderEmpty = "validation_reg_insurance_provider_empty";
        public static readonly string ErrorTitleInsuranceRelationshipEmpty = "validation_reg_insurance_relationship_empty";
        public static readonly string ErrorTitleInsuranceNameIdEmpty = "validation_reg_insurance_name_empty";
        /// <summary>
        /// Insurance photo checks: each side missing, required photos empty, optional photos partly
        /// added, and add or remove both sides.
        /// </summary>
        public static readonly string ErrorTitleInsuranceFrontPhotoIsMissing = "validation_insurance_front_photo_is_missing";
        public static readonly string ErrorTitleInsuranceBackPhotoIsMissing = "validation_insurance_back_photo_is_missing";
        public static readonly string ErrorMessageInsuranceRequiredPhotosEmpty = "validation_insurance_required_photos_empty";
        public static readonly string ErrorMessageInsuranceOptionaPhotosPartiallyAdded = "validation_insurance_optional_photos_partially_added";
        public static readonly string ErrorMessageInsuranceAddOrRemovePhotosBothSides = "validation_insurance_add_remove_photos_both_sides";
        public static readonly string ErrorTitleDobInFuture = "error_title_dob_in_future";
        public static readonly string ErrorTitleCareNotAuthorized = "error_title_care_not_authorized";
        /// <summary>
        /// Add-patient title and gender texts mixed in among the validation keys; gender and
        /// relationship have their own empty checks.
        /// </summary>
        public static readonly string AlertTitleAddingPatient = "alert_title_adding_patient";
        public static readonly string TextSelectGender = "text_select_gender";
        public static readonly string ErrorTitleGenderEmpty = "validation_reg_gender_empty";
        public static readonly string ErrorTitleRelationshipEmpty = "validation_reg_relationship_empty";
   
        /// <summary>
        /// Add-patient screen: section titles, gender and relationship titles, email hint, alert
        /// and prompt, account picker, eligibility section, care authorization title and text, and
        /// connect and account prompts.
        /// </summary>
        public static readonly string TitleAddPatientDemographicsPatientSection = "title_add_patient_demographics_patient_section";
        public static readonly string TitleAddPatientDemographicsInfoSection = "title_add_patient_demographics_info_section";
        public static readonly string TitleGender = "title_gender";
        public static readonly string TitleRelationshipToPatient = "title_relationship_to_patient";
        public static readonly string TitleEmailAddressHint = "title_email_address_hint";
        public static readonly string AlertTitleAddPatient = "alert_title_add_patient";
        public static readonly string TextAddPatientPrompt = "text_add_patient_prompt";
        public static readonly string TextSelectAccount = "text_select_account";
        public static readonly string TitleAddPatientEligibilityFamilyMemberSection = "title_add_patient_eligibility_family_member_section";
        public static readonly string TitleCareAuthorization = "title_care_authorization";
        public static readonly string TextCareAuthorization = "text_care_authorization";
        public static readonly string TextConnectToScheduledVisit = "text_connect_to_scheduled_visit";
        public static readonly string TextHaveAnAccount = "text_have_an_account";
        public static readonly string TextDoNotHaveAccount = "text_do_not_have_account";
        public static readonly string TextDuplicateDiagnosis = "text_duplicate_diagnosis";

        public static readonly string ErrorTitleAccountEmpty = "error_title_account_empty";
    
        /// <summary>
        /// Add-patient title in plain and alternate form, then a select screen with a header and
        /// myself or other choices.
        /// </summary>
        public static readonly string TitleAddPatient = "title_add_patient";
        public static readonly string TitleAddPatientAlternate = "title_add_patient_alternate";

        public static readonly string TitleAddPatientSelect = "title_add_patient_select";
        public static readonly string TextAddPatientSelectHeader = "text_add_patient_select_header";
        public static readonly string TextAddPatientMyself = "text_add_patient_myself";
        public static readonly string TextAddPatientOther = "text_add_patient_other";
        /// <summary>
        /// Call and message alert settings, with an updating text.
        /// </summary>
        public static readonly string TextReceiveCallAlerts = "text_receive_call_alerts";
        public static readonly string TextReceiveMsgsAlerts = "text_receive_msg_alerts";
        public static readonly string TextUpdatingAlerts = "text_updating_alerts";
        /// <summary>
        /// PCP save and retrieve titles, phone and fax titles, search instructions and no-results.
        /// The fax-missing title and message follow with the last-name-or-practice error.
        /// </summary>
        public static readonly string AlertTitleSaveChangesPcpTitle = "alert_title_save_changes_pcp_title";
        public static readonly string AlertTitleSavePcp = "alert_title_save_pcp";
        public static readonly string AlertTitleRetrievingPcp = "alert_title_retrieve_pcp";
        public static readonly string TitlePcpPhone = "title_pcp_phone";
        public static readonly string TitlePcpFax = "title_pcp_fax";
        public static readonly string TitlePcpSearchInstructions = "title_pcp_search_instructions";
        public static readonly string TitlePcpSearchNoMatchingResults = "title_pcp_search_no_matching_results";

        public static readonly string AlertTitlePcpFaxNumberNotEntered = "alert_title_pcp_fax_number_not_entered";
        public static readonly string AlertTitleInsuranceUnavailable = "alert_title_insurance_unavailable";
        public static readonly string AlertTitleUnableToConnectToVisit = "alert_title_unable_to_connect_to_visit";
        /// <summary>
        /// This member has no prefix and neither has its key, pcp_fax_number_not_entered_message;
        /// it goes with AlertTitlePcpFaxNumberNotEntered.
        /// </summary>
        public static readonly string PcpFaxNumberNotEnteredMessage = "pcp_fax_number_not_entered_message";
        public static readonly string ErrorPcpLastNamePracticeName = "error_pcp_last_name_practice_name";

        /// <summary>
        /// Visit-wizard PCP sharing: a send-record title, a not-answered error and a disclaimer.
        /// </summary>
        public static readonly string TitleVisitWizardSendCcrToPcp = "title_visit_wizard_send_ccr_to_pcp";
        public static readonly string ErrorVisitWizardPcpNotAnswered = "error_visit_wizard_pcp_not_answered";
        public static readonly string TitleVisitWizardPcpDisclaimer = "title_visit_wizard_pcp_disclaimer";

        /// <summary>
        /// Three PCP options (none, do not share, share), a header, three buttons (change, manual,
        /// search), and nine manual-entry fields from first name to fax.
        /// </summary>
        public static readonly string TitleIdIsRequired = "title_id_is_required";
        public static readonly string TitlePcpOptionNoPcp = "title_pcp_option_no_pcp";
        public static readonly string TitlePcpOptionDoNotShare = "title_pcp_option_do_not_share";
        public static readonly string TitlePcpOptionShare = "title_pcp_option_share";
        public static readonly string TitleMyPcpHeader = "title_my_pcp_header";
        public static readonly string ButtonPcpChange = "button_pcp_change";
        public static readonly string ButtonPcpManual = "button_pcp_manual";
        public static readonly string ButtonPcpSearch = "button_pcp_search";
        public static readonly string TitlePcpManualFirstName = "title_pcp_manual_first_name";
        public static readonly string TitlePcpManualLastName = "title_pcp_manual_last_name";
        public static readonly string TitlePcpManualPracticeName = "title_pcp_manual_practice_name";
        public static readonly string TitlePcpManualAddressLine1 = "title_pcp_manual_address_line_1";
        public static readonly string TitlePcpManualAddressLine2 = "title_pcp_manual_address_line_2";
        public static readonly string TitlePcpManualCity = "title_pcp_manual_city";
        public static readonly string TitlePcpManualZip = "title_pcp_manual_zip";
        public static readonly string TitlePcpManualPhone = "title_pcp_manual_phone";
        public static readonly string TitlePcpManualFax = "title_pcp_manual_fax";
        
        /// <summary>
        /// Body texts for the health-services titles near the top, plain and Custom, each a
        /// separate entry.
        /// </summary>
        public static readonly string TextDorvoraHealthServices = "text_dorvora_health_services";
        public static readonly string TextDorvoraHealthServicesCustom = "text_dorvora_health_services_custom";
   
        /// <summary>
        /// Remove-patient pair and session-timeout wording: notification warning title and text,
        /// logout notice, timeout warning, and timeout-logout title and text.
        /// </summary>
        public static readonly string AlertTitleRemovePatient = "alert_title_remove_patient";
        public static readonly string TextRemovePatient = "text_remove_patient";
        public static readonly string TitleNotificationSessionWarning = "title_notification_session_warning";
        public static readonly string TextNotificationSessionWarning = "text_notification_session_warning";
        public static readonly string TextNotificationSessionLogout = "text_notification_session_logout";
        public static readonly string TextSessionTimeoutWarning = "text_session_timeout_warning";
        public static readonly string TitleLogoutDueToTimeout = "title_logout_due_to_timeout";
        public static readonly string TextLogoutDueToTimeout = "text_logout_due_to_timeout";
        /// <summary>
        /// Family-member texts: use my info, relationship to the family member, and an active visit
        /// with a different requester.
        /// </summary>
        public static readonly string TextFamilyMemberUseMyInfo = "text_family_member_use_my_info";
        public static readonly string TextPatientRelationshipToFamilyMember = "text_patient_relationship_to_family_member";
        public static readonly string TextActiveVisitWithDifferentRequester = "text_active_visit_with_different_requester";
    }
}
