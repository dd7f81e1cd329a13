/*
 * Declares a long list of public field-like events on the Service class, which derives from the
 * SOAP client base SoapHttpClientProtocol. Each event has its own delegate type, so callers attach
 * callbacks with += and detach them with -=. Each event's backing delegate stays null until a
 * first handler is attached, then grows into a multicast delegate as more handlers are added.
 * Versioned names such as _1_0 to _1_4 are separate events, so a handler on one version never sees
 * another version's notifications. Code outside the class can only subscribe or unsubscribe; only
 * Service's own members can invoke an event or test it for null.
 */
namespace RALNONO.JalreZa {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The five App_CA_Close_ExitOREntrance events, 1_0 to 1_4, are separate members with
        /// separate delegate types, so a handler attached to 1_0 is never invoked when 1_3 is
        /// raised. A caller that must react to every version has to subscribe to each one. Because
        /// the delegate types differ, a delegate instance stored in one of these events cannot be
        /// stored in another. The same method can still be converted to each type and attached to
        /// each event.
        /// </summary>
        public event App_CA_Close_ExitOREntrance_1_0CompletedEventHandler App_CA_Close_ExitOREntrance_1_0Completed;
        
        public event App_CA_Close_ExitOREntrance_1_1CompletedEventHandler App_CA_Close_ExitOREntrance_1_1Completed;
        
        public event App_CA_Close_ExitOREntrance_1_2CompletedEventHandler App_CA_Close_ExitOREntrance_1_2Completed;
        
        public event App_CA_Close_ExitOREntrance_1_3CompletedEventHandler App_CA_Close_ExitOREntrance_1_3Completed;
        
        public event App_CA_Close_ExitOREntrance_1_4CompletedEventHandler App_CA_Close_ExitOREntrance_1_4Completed;
        
        /// <summary>
        /// Attaching with += appends the handler to the event's invocation list. Attaching the same
        /// method twice makes it run twice per raise, and a single -= removes only the last
        /// matching entry, so one handler invocation remains.
        /// </summary>
        public event App_RE_Extend_ExitCompletedEventHandler App_RE_Extend_ExitCompleted;
        
        /// <summary>
        /// A lambda passed to += can only be detached later if the same delegate instance is kept
        /// and passed to -=. Writing the lambda out again creates a new instance that -= does not
        /// match, which leaves the original handler attached to App_RE_Extend_Showing_1_0 or 1_1.
        /// </summary>
        public event App_RE_Extend_Showing_1_0CompletedEventHandler App_RE_Extend_Showing_1_0Completed;
        
        public event App_RE_Extend_Showing_1_1CompletedEventHandler App_RE_Extend_Showing_1_1Completed;
        
        /// <summary>
        /// Detaching a handler that was never attached, or detaching from an event that has no
        /// subscribers, leaves the backing delegate unchanged and raises no error, so repeating -=
        /// does no harm.
        /// </summary>
        public event App_RE_Showing_Remainder_1_0CompletedEventHandler App_RE_Showing_Remainder_1_0Completed;
        
        public event App_RE_Showing_Remainder_1_1CompletedEventHandler App_RE_Showing_Remainder_1_1Completed;
        
        public event App_CA_Remainder_1_0CompletedEventHandler App_CA_Remainder_1_0Completed;
        
        /// <summary>
        /// App_Remainder_1_0 and App_CA_Remainder_1_0 above differ only by prefix but are distinct
        /// events. Subscribing to one does not subscribe to the other.
        /// </summary>
        public event App_Remainder_1_0CompletedEventHandler App_Remainder_1_0Completed;
        
        /// <summary>
        /// App_RE_Document_1_0, App_RE_Document_Test and the unversioned App_RE_Document keep
        /// independent handler lists. Removing every handler from one sets only that event's
        /// delegate back to null.
        /// </summary>
        public event App_RE_Document_1_0CompletedEventHandler App_RE_Document_1_0Completed;
        
        public event App_RE_Document_TestCompletedEventHandler App_RE_Document_TestCompleted;
        
        public event App_RE_DocumentCompletedEventHandler App_RE_DocumentCompleted;
        
        /// <summary>
        /// The Institution family is declared as unversioned and 1_0 to 1_4 here, then later as
        /// 1_7, 1_6 and 1_5 in descending order. Declaration order has no effect on behaviour: it
        /// changes neither which handlers run nor the order they run in, so new variants can be
        /// placed anywhere in the class.
        /// </summary>
        public event App_Get_InstitutionCompletedEventHandler App_Get_InstitutionCompleted;
        
        public event App_Get_Institution_1_0CompletedEventHandler App_Get_Institution_1_0Completed;
        
        public event App_Get_Institution_1_1CompletedEventHandler App_Get_Institution_1_1Completed;
        
        public event App_Get_Institution_1_2CompletedEventHandler App_Get_Institution_1_2Completed;
        
        public event App_Get_Institution_1_3CompletedEventHandler App_Get_Institution_1_3Completed;
        
        public event App_Get_Institution_1_4CompletedEventHandler App_Get_Institution_1_4Completed;
        
        /// <summary>
        /// When a multicast delegate is invoked, its handlers run one after another on the invoking
        /// thread, in the order they were attached. An exception thrown by one handler stops the
        /// handlers after it from running.
        /// </summary>
        public event App_ActivityLogAckCheckEntriesCompletedEventHandler App_ActivityLogAckCheckEntriesCompleted;
        
        public event App_ActivityLogAckCheckEntries_0_1CompletedEventHandler App_ActivityLogAckCheckEntries_0_1Completed;
        
        /// <summary>
        /// SMS_RecordCovidTask sits between the two ActivityLogAck pairs, but its position does not
        /// group it with them. It has its own delegate type and handler list.
        /// </summary>
        public event SMS_RecordCovidTaskCompletedEventHandler SMS_RecordCovidTaskCompleted;
        
        public event App_ActivityLogAckPromptResponseCompletedEventHandler App_ActivityLogAckPromptResponseCompleted;
        
        public event App_ActivityLogAckPromptResponse_0_1CompletedEventHandler App_ActivityLogAckPromptResponse_0_1Completed;
        
        /// <summary>
        /// These are public members, so renaming or removing any of them, including the
        /// out-of-order 1_7, 1_6 and 1_5 variants, breaks every caller that subscribes to them.
        /// Reordering them breaks nothing.
        /// </summary>
        public event App_Get_Institution_1_7CompletedEventHandler App_Get_Institution_1_7Completed;
        
        public event App_Get_Institution_1_6CompletedEventHandler App_Get_Institution_1_6Completed;
        
        public event App_Get_Institution_1_5CompletedEventHandler App_Get_Institution_1_5Completed;
        
        /// <summary>
        /// Threads may subscribe at the same time without losing each other's handlers, because the
        /// language makes add and remove on field-like events update the backing delegate
        /// atomically. Invoking the events is not made thread-safe by this.
        /// </summary>
        public event App_Get_LastDateCompletedEventHandler App_Get_LastDateCompleted;
        
        public event App_RegisterCompletedEventHandler App_RegisterCompleted;
        
        public event App_ValidateCompletedEventHandler App_ValidateCompleted;
        
        public event Replicate_Mobile_AuditCompletedEventHandler Replicate_Mobile_AuditCompleted;
        
        /// <summary>
        /// Active_Shooter_Response is separate from the App_CA_ActiveShooter_1_0 and 1_1 events
        /// declared further down. A handler on one of them is never called for the others.
        /// </summary>
        public event Active_Shooter_ResponseCompletedEventHandler Active_Shooter_ResponseCompleted;
        
        public event App_Safe_Entry_1_0CompletedEventHandler App_Safe_Entry_1_0Completed;
        
        public event App_Check_Open_Timer_ExpiredCompletedEventHandler App_Check_Open_Timer_ExpiredCompleted;
        
        /// <summary>
        /// App_DiagnosticErrorTrack, SaveErrorLogEntry, LogRetryInstances and
        /// AddEntryToGeneralErrorLog are four unrelated events despite their similar names. Each
        /// must be subscribed to on its own.
        /// </summary>
        public event App_DiagnosticErrorTrackCompletedEventHandler App_DiagnosticErrorTrackCompleted;
        
        public event Timer_Expire_WarningMessageCompletedEventHandler Timer_Expire_WarningMessageCompleted;
        
        public event SendMultiTextCompletedEventHandler SendMultiTextCompleted;
        
        public event SaveErrorLogEntryCompletedEventHandler SaveErrorLogEntryCompleted;
        
        public event LogRetryInstancesCompletedEventHandler LogRetryInstancesCompleted;
        
        public event AddEntryToGeneralErrorLogCompletedEventHandler AddEntryToGeneralErrorLogCompleted;
        
        /// <summary>
        /// App_Get_Branch_Status_Cloud_1_3_old and App_Get_Branch_Status_Cloud_1_3 are two distinct
        /// events despite sharing a version number, and a handler on one does not receive the
        /// other's raises. The cloud status series continues here with 1_4 to 1_8 and the _test and
        /// _X variants. The unversioned, 1_0, 1_1 and 1_2 events are declared at the very end of
        /// the class.
        /// </summary>
        public event App_Get_Branch_Status_Cloud_1_3_oldCompletedEventHandler App_Get_Branch_Status_Cloud_1_3_oldCompleted;
        
        public event App_Get_Branch_Status_Cloud_1_4CompletedEventHandler App_Get_Branch_Status_Cloud_1_4Completed;
        
        public event App_Get_Branch_Status_Cloud_1_3CompletedEventHandler App_Get_Branch_Status_Cloud_1_3Completed;
        
        public event App_Get_Branch_Status_Cloud_1_5CompletedEventHandler App_Get_Branch_Status_Cloud_1_5Completed;
        
        public event App_Get_Branch_Status_Cloud_1_6CompletedEventHandler App_Get_Branch_Status_Cloud_1_6Completed;
        
        public event App_Get_Branch_Status_Cloud_1_7CompletedEventHandler App_Get_Branch_Status_Cloud_1_7Completed;
        
        public event App_Get_Branch_Status_Cloud_1_8CompletedEventHandler App_Get_Branch_Status_Cloud_1_8Completed;
        
        public event GetWordForPanicCompletedEventHandler GetWordForPanicCompleted;
        
        public event App_Get_AS_StatusCompletedEventHandler App_Get_AS_StatusCompleted;
        
        public event App_CheckForSOPEveryEntry_1_0CompletedEventHandler App_CheckForSOPEveryEntry_1_0Completed;
        
        public event App_CompleteSOPEveryEntry_1_0CompletedEventHandler App_CompleteSOPEveryEntry_1_0Completed;
        
        /// <summary>
        /// App_Panic_1_0 and App_Panic_1_1 are separate from the similarly named App_RE_Panic,
        /// App_CA_Panic and xxxxxx-prefixed panic events declared later. Each of these keeps its
        /// own handler list.
        /// </summary>
        public event App_Panic_1_0CompletedEventHandler App_Panic_1_0Completed;
        
        public event App_Panic_1_1CompletedEventHandler App_Panic_1_1Completed;
        
        public event App_Out_Of_Range_1_0CompletedEventHandler App_Out_Of_Range_1_0Completed;
        
        public event App_Get_Branch_Status_Cloud_testCompletedEventHandler App_Get_Branch_Status_Cloud_testCompleted;
        
        public event App_Get_Branch_Status_Cloud_XCompletedEventHandler App_Get_Branch_Status_Cloud_XCompleted;
        
        public event Jack_Test_FunctionCompletedEventHandler Jack_Test_FunctionCompleted;
        
        /// <summary>
        /// The Report_Branch_Status events cover an unversioned name plus 1_0 to 1_3. A subscriber
        /// on the unversioned event is not notified through any numbered one.
        /// </summary>
        public event App_Report_Branch_StatusCompletedEventHandler App_Report_Branch_StatusCompleted;
        
        public event App_Report_Branch_Status_1_0CompletedEventHandler App_Report_Branch_Status_1_0Completed;
        
        public event App_Report_Branch_Status_1_1CompletedEventHandler App_Report_Branch_Status_1_1Completed;
        
        public event App_Report_Branch_Status_1_2CompletedEventHandler App_Report_Branch_Status_1_2Completed;
        
        public event App_Report_Branch_Status_1_3CompletedEventHandler App_Report_Branch_Status_1_3Completed;
        
        /// <summary>
        /// The Send_Clear_Code variants are unversioned, 1_1, _AS, _WebUser, 1_2 and _Test.
        /// CheckInProcess_OpenOrClose is declared among them but is an unrelated event with its own
        /// delegate type.
        /// </summary>
        public event App_Send_Clear_CodeCompletedEventHandler App_Send_Clear_CodeCompleted;
        
        public event App_Send_Clear_Code_1_1CompletedEventHandler App_Send_Clear_Code_1_1Completed;
        
        public event App_Send_Clear_Code_ASCompletedEventHandler App_Send_Clear_Code_ASCompleted;
        
        public event App_Send_Clear_Code_WebUserCompletedEventHandler App_Send_Clear_Code_WebUserCompleted;
        
        public event CheckInProcess_OpenOrCloseCompletedEventHandler CheckInProcess_OpenOrCloseCompleted;
        
        public event App_Send_Clear_Code_1_2CompletedEventHandler App_Send_Clear_Code_1_2Completed;
        
        public event App_Send_Clear_Code_TestCompletedEventHandler App_Send_Clear_Code_TestCompleted;
        
        /// <summary>
        /// App_Begin_Close, 1_1 and 1_2 are independent, so a handler must be attached to whichever
        /// one is actually raised.
        /// </summary>
        public event App_Begin_CloseCompletedEventHandler App_Begin_CloseCompleted;
        
        public event App_Begin_Close_1_1CompletedEventHandler App_Begin_Close_1_1Completed;
        
        public event App_Begin_Close_1_2CompletedEventHandler App_Begin_Close_1_2Completed;
        
        /// <summary>
        /// App_Check_Clear_Code and its RE and CA prefixed variants differ only by prefix and
        /// version, yet each has its own delegate type. A handler delegate created for one cannot
        /// be reused on another.
        /// </summary>
        public event App_Check_Clear_CodeCompletedEventHandler App_Check_Clear_CodeCompleted;
        
        public event App_RE_Check_Clear_CodeCompletedEventHandler App_RE_Check_Clear_CodeCompleted;
        
        public event App_RE_Check_Clear_Code_1_0CompletedEventHandler App_RE_Check_Clear_Code_1_0Completed;
        
        public event App_CA_Check_Clear_Code_1_0CompletedEventHandler App_CA_Check_Clear_Code_1_0Completed;
        
        /// <summary>
        /// Complete_Safe_Exit, its Cloud variants 1_0 to 1_5 and _test, the Text_1_0 variant and
        /// the Complete_Close events each hold their own invocation list. Attaching to
        /// Complete_Safe_Exit_Cloud does not cover any of its numbered versions.
        /// </summary>
        public event App_Complete_Safe_ExitCompletedEventHandler App_Complete_Safe_ExitCompleted;
        
        public event App_Complete_Safe_Exit_CloudCompletedEventHandler App_Complete_Safe_Exit_CloudCompleted;
        
        public event App_Complete_Safe_Exit_Cloud_1_0CompletedEventHandler App_Complete_Safe_Exit_Cloud_1_0Completed;
        
        public event App_Complete_Safe_Exit_Cloud_1_1CompletedEventHandler App_Complete_Safe_Exit_Cloud_1_1Completed;
        
        public event App_Complete_Safe_Exit_Cloud_1_2CompletedEventHandler App_Complete_Safe_Exit_Cloud_1_2Completed;
        
        public event App_Complete_Safe_Exit_Cloud_1_3CompletedEventHandler App_Complete_Safe_Exit_Cloud_1_3Completed;
        
        public event App_Complete_Safe_Exit_Cloud_1_4CompletedEventHandler App_Complete_Safe_Exit_Cloud_1_4Completed;
        
        public event App_Complete_Safe_Exit_Cloud_1_5CompletedEventHandler App_Complete_Safe_Exit_Cloud_1_5Completed;
        
        public event App_Complete_Safe_Exit_Text_1_0CompletedEventHandler App_Complete_Safe_Exit_Text_1_0Completed;
        
        public event App_Complete_Close_1_0CompletedEventHandler App_Complete_Close_1_0Completed;
        
        public event App_Complete_Close_1_1CompletedEventHandler App_Complete_Close_1_1Completed;
        
        public event App_Complete_Safe_Exit_Cloud_testCompletedEventHandler App_Complete_Safe_Exit_Cloud_testCompleted;
        
        /// <summary>
        /// App_Exit, 1_1 and 1_2 are distinct from the App_Safe_Exit and App_RE_Safe_Exit families
        /// that follow. Their handler lists never mix.
        /// </summary>
        public event App_ExitCompletedEventHandler App_ExitCompleted;
        
        public event App_Exit_1_1CompletedEventHandler App_Exit_1_1Completed;
        
        public event App_Exit_1_2CompletedEventHandler App_Exit_1_2Completed;
        
        public event App_Safe_ExitCompletedEventHandler App_Safe_ExitCompleted;
        
        public event App_Safe_Exit_1_1CompletedEventHandler App_Safe_Exit_1_1Completed;
        
        public event App_Safe_Exit_1_2CompletedEventHandler App_Safe_Exit_1_2Completed;
        
        public event App_Safe_Exit_Text_1_0CompletedEventHandler App_Safe_Exit_Text_1_0Completed;
        
        public event App_RE_Safe_ExitCompletedEventHandler App_RE_Safe_ExitCompleted;
        
        public event App_RE_Safe_Exit_1_0CompletedEventHandler App_RE_Safe_Exit_1_0Completed;
        
        public event App_RE_Safe_Exit_1_1CompletedEventHandler App_RE_Safe_Exit_1_1Completed;
        
        /// <summary>
        /// App_CA_NDStep1_1_0 is declared between RE_Safe_Exit 1_1 and 1_2. Its position does not
        /// tie it to that family.
        /// </summary>
        public event App_CA_NDStep1_1_0CompletedEventHandler App_CA_NDStep1_1_0Completed;
        
        public event App_RE_Safe_Exit_1_2CompletedEventHandler App_RE_Safe_Exit_1_2Completed;
        
        /// <summary>
        /// App_CA_Safe_Exit 1_0 to 1_3 continue the CA-prefixed versions. Each numbered event must
        /// be subscribed to separately.
        /// </summary>
        public event App_CA_Safe_Exit_1_0CompletedEventHandler App_CA_Safe_Exit_1_0Completed;
        
        public event App_CA_Safe_Exit_1_1CompletedEventHandler App_CA_Safe_Exit_1_1Completed;
        
        public event App_CA_Safe_Exit_1_2CompletedEventHandler App_CA_Safe_Exit_1_2Completed;
        
        public event App_CA_Safe_Exit_1_3CompletedEventHandler App_CA_Safe_Exit_1_3Completed;
        
        /// <summary>
        /// App_CA_Safe_Entrance 1_0 and 1_1 are followed by 1_2 and 1_3 below, each with its own
        /// delegate type and handler list.
        /// </summary>
        public event App_CA_Safe_Entrance_1_0CompletedEventHandler App_CA_Safe_Entrance_1_0Completed;
        
        /// <summary>
        /// Declaring a member as an event gives outside code only += and -=. Reading it, assigning
        /// it directly or invoking it compiles only inside Service, so any notification through
        /// these events can come only from Service's own members.
        /// </summary>
        public event App_CA_Safe_Entrance_1_1CompletedEventHandler App_CA_Safe_Entrance_1_1Completed;
        
        /// <remarks/>
        public event App_CA_Safe_Entrance_1_2CompletedEventHandler App_CA_Safe_Entrance_1_2Completed;
        
        /// <remarks/>
        public event App_CA_Safe_Entrance_1_3CompletedEventHandler App_CA_Safe_Entrance_1_3Completed;
        
        /// <remarks/>
        public event App_RE_GPS_RecordCompletedEventHandler App_RE_GPS_RecordCompleted;
        
        /// <remarks/>
        public event App_RE_Panic_1_0CompletedEventHandler App_RE_Panic_1_0Completed;
        
        /// <remarks/>
        public event App_CA_ActiveShooter_1_0CompletedEventHandler App_CA_ActiveShooter_1_0Completed;
        
        /// <remarks/>
        public event App_CA_ActiveShooter_1_1CompletedEventHandler App_CA_ActiveShooter_1_1Completed;
        
        /// <remarks/>
        public event App_CA_Panic_1_0CompletedEventHandler App_CA_Panic_1_0Completed;
        
        /// <remarks/>
        public event App_CA_Panic_1_1CompletedEventHandler App_CA_Panic_1_1Completed;
        
        /// <remarks/>
        public event App_CA_Panic_TestCompletedEventHandler App_CA_Panic_TestCompleted;
        
        /// <remarks/>
        public event xxxxxxApp_Panic_1_0CompletedEventHandler xxxxxxApp_Panic_1_0Completed;
        
        /// <remarks/>
        public event App_RE_Panic_1_1CompletedEventHandler App_RE_Panic_1_1Completed;
        
        /// <remarks/>
        public event App_RE_Showing_1_0CompletedEventHandler App_RE_Showing_1_0Completed;
        
        /// <remarks/>
        public event App_RE_Showing_1_1CompletedEventHandler App_RE_Showing_1_1Completed;
        
        /// <remarks/>
        public event App_RE_Showing_1_2CompletedEventHandler App_RE_Showing_1_2Completed;
        
        /// <remarks/>
        public event App_RE_Showing_1_2_testCompletedEventHandler App_RE_Showing_1_2_testCompleted;
        
        /// <remarks/>
        public event App_RE_Close_ExitCompletedEventHandler App_RE_Close_ExitCompleted;
        
        /// <remarks/>
        public event App_RE_Close_ExitORShowing_1_0CompletedEventHandler App_RE_Close_ExitORShowing_1_0Completed;
        
        /// <remarks/>
        public event HelloWorldCompletedEventHandler HelloWorldCompleted;
        
        /// <remarks/>
        public event LiveIPCompletedEventHandler LiveIPCompleted;
        
        /// <remarks/>
        public event CompareIPCompletedEventHandler CompareIPCompleted;
        
        /// <remarks/>
        public event Verify_MACCompletedEventHandler Verify_MACCompleted;
        
        /// <remarks/>
        public event Script_ListCompletedEventHandler Script_ListCompleted;
        
        /// <remarks/>
        public event Def_SetupCompletedEventHandler Def_SetupCompleted;
        
        /// <remarks/>
        public event Send_EmailCompletedEventHandler Send_EmailCompleted;
        
        /// <remarks/>
        public event SendPepiPostMessageCompletedEventHandler SendPepiPostMessageCompleted;

        /// <remarks/>
        public event Send_TextNotEmailCompletedEventHandler Send_TextNotEmailCompleted;
        
        /// <remarks/>
        public event Send_EmailtestCompletedEventHandler Send_EmailtestCompleted;
        
        /// <remarks/>
        public event Send_Email_testCompletedEventHandler Send_Email_testCompleted;
        
        /// <remarks/>
        public event Send_Email2CompletedEventHandler Send_Email2Completed;
        
        /// <remarks/>
        public event Send_Email3CompletedEventHandler Send_Email3Completed;
        
        /// <remarks/>
        public event Send_Email4CompletedEventHandler Send_Email4Completed;
        
        /// <remarks/>
        public event Send_Email5CompletedEventHandler Send_Email5Completed;
        
        /// <remarks/>
        public event ND_NotifyCompletedEventHandler ND_NotifyCompleted;
        
        /// <remarks/>
        public event skype_call2CompletedEventHandler skype_call2Completed;
        
        /// <remarks/>
        public event skype_call3CompletedEventHandler skype_call3Completed;
        
        /// <remarks/>
        public event skype_call4CompletedEventHandler skype_call4Completed;
        
        /// <remarks/>
        public event skype_call5CompletedEventHandler skype_call5Completed;
        
        /// <remarks/>
        public event PhoneNotify_CallCompletedEventHandler PhoneNotify_CallCompleted;
        
        /// <remarks/>
        public event PhoneNotify_Call_testCompletedEventHandler PhoneNotify_Call_testCompleted;
        
        /// <remarks/>
        public event Send_Text2CompletedEventHandler Send_Text2Completed;
        
        /// <remarks/>
        public event Send_Text3CompletedEventHandler Send_Text3Completed;
        
        /// <remarks/>
        public event Send_Text4CompletedEventHandler Send_Text4Completed;
        
        /// <remarks/>
        public event Send_Text5CompletedEventHandler Send_Text5Completed;
        
        /// <remarks/>
        public event Send_TextCompletedEventHandler Send_TextCompleted;
        
        /// <remarks/>
        public event skype_callCompletedEventHandler skype_callCompleted;
        
        /// <remarks/>
        public event Get_Current_VersionCompletedEventHandler Get_Current_VersionCompleted;
        
        /// <remarks/>
        public event ExitPullCompletedEventHandler ExitPullCompleted;
        
        /// <remarks/>
        public event ExitPull2CompletedEventHandler ExitPull2Completed;
        
        /// <remarks/>
        public event Get_BranchesCompletedEventHandler Get_BranchesCompleted;
        
        /// <remarks/>
        public event ExitFuncCompletedEventHandler ExitFuncCompleted;
        
        /// <remarks/>
        public event Get_Version_InfoCompletedEventHandler Get_Version_InfoCompleted;
        
        /// <remarks/>
        public event DownloadFileCompletedEventHandler DownloadFileCompleted;
        
        /// <remarks/>
        public event Update_VersionCompletedEventHandler Update_VersionCompleted;
        
        /// <remarks/>
        public event Update_scriptCompletedEventHandler Update_scriptCompleted;
        
        /// <remarks/>
        public event GetSeedCompletedEventHandler GetSeedCompleted;
        
        /// <remarks/>
        public event RebootCompletedEventHandler RebootCompleted;
        
        /// <remarks/>
        public event ReplicateCompletedEventHandler ReplicateCompleted;
        
        /// <remarks/>
        public event Replicate_SetupCompletedEventHandler Replicate_SetupCompleted;
        
        /// <remarks/>
        public event SettoDownloadCompletedEventHandler SettoDownloadCompleted;
        
        /// <remarks/>
        public event ClearCloudCompletedEventHandler ClearCloudCompleted;
        
        /// <remarks/>
        public event Replicate_AuditCompletedEventHandler Replicate_AuditCompleted;
        
        /// <remarks/>
        public event Replicate_AuditMACompletedEventHandler Replicate_AuditMACompleted;
        
        /// <remarks/>
        public event Replicate_Audit_with_Time_OldCompletedEventHandler Replicate_Audit_with_Time_OldCompleted;
        
        /// <remarks/>
        public event Replicate_BranchCompletedEventHandler Replicate_BranchCompleted;
        
        /// <remarks/>
        public event Replicate_InstCompletedEventHandler Replicate_InstCompleted;
        
        /// <remarks/>
        public event Replicate_CalendarCompletedEventHandler Replicate_CalendarCompleted;
        
        /// <remarks/>
        public event Replicate_WordsCompletedEventHandler Replicate_WordsCompleted;
        
        /// <remarks/>
        public event Replicate_NewDateCompletedEventHandler Replicate_NewDateCompleted;
        
        /// <remarks/>
        public event Replicate_NewDate_testCompletedEventHandler Replicate_NewDate_testCompleted;
        
        /// <remarks/>
        public event Replicate_NewWordCompletedEventHandler Replicate_NewWordCompleted;
        
        /// <remarks/>
        public event Replicate_exAuditCompletedEventHandler Replicate_exAuditCompleted;
        
        /// <remarks/>
        public event Replicate_exAudit_with_Time_OldCompletedEventHandler Replicate_exAudit_with_Time_OldCompleted;
        
        /// <remarks/>
        public event Replicate_notAuditCompletedEventHandler Replicate_notAuditCompleted;
        
        /// <remarks/>
        public event Replicate_NotSetupCompletedEventHandler Replicate_NotSetupCompleted;
        
        /// <remarks/>
        public event Replicate_NewNotsetupCompletedEventHandler Replicate_NewNotsetupCompleted;
        
        /// <remarks/>
        public event Replicate_EmployeeCompletedEventHandler Replicate_EmployeeCompleted;
        
        /// <remarks/>
        public event Replicate_EmployeetestCompletedEventHandler Replicate_EmployeetestCompleted;
        
        /// <remarks/>
        public event Update_FOBCompletedEventHandler Update_FOBCompleted;
        
        /// <remarks/>
        public event UnassignedCompletedEventHandler UnassignedCompleted;
        
        /// <remarks/>
        public event Replicate_NewEmployeeCompletedEventHandler Replicate_NewEmployeeCompleted;
        
        /// <remarks/>
        public event Replicate_NewEmployeetestCompletedEventHandler Replicate_NewEmployeetestCompleted;
        
        /// <remarks/>
        public event Replicate_exAudit_with_TimeCompletedEventHandler Replicate_exAudit_with_TimeCompleted;
        
        /// <remarks/>
        public event testoffsetCompletedEventHandler testoffsetCompleted;
        
        /// <remarks/>
        public event Replicate_exAuditMA_with_TimeCompletedEventHandler Replicate_exAuditMA_with_TimeCompleted;
        
        /// <remarks/>
        public event Replicate_Audit_with_TimeCompletedEventHandler Replicate_Audit_with_TimeCompleted;

        /// <remarks/>
        public event Replicate_AuditMA_with_TimeCompletedEventHandler Replicate_AuditMA_with_TimeCompleted;
        
        /// <remarks/>
        public event Replicate_AuditMA_with_Time2CompletedEventHandler Replicate_AuditMA_with_Time2Completed;

        /// <remarks/>
        public event Replicate_AuditMA_with_Time3CompletedEventHandler Replicate_AuditMA_with_Time3Completed;

        /// <remarks/>
        public event Send_TextJLCompletedEventHandler Send_TextJLCompleted;

        /// <remarks/>
        public event Send_TextRHCompletedEventHandler Send_TextRHCompleted;

        /// <remarks/>
        public event StoreDeviceInfoCompletedEventHandler StoreDeviceInfoCompleted;

        /// <remarks/>
        public event getDeviceInfoCompletedEventHandler getDeviceInfoCompleted;

        /// <remarks/>
        public event Send_TextGMCompletedEventHandler Send_TextGMCompleted;

        /// <remarks/>
        public event App_Get_BranchesCompletedEventHandler App_Get_BranchesCompleted;

        /// <remarks/>
        public event App_Get_Branch_StatusCompletedEventHandler App_Get_Branch_StatusCompleted;

        /// <remarks/>
        public event App_Get_Branch_Status_1_0CompletedEventHandler App_Get_Branch_Status_1_0Completed;
        
        /// <remarks/>
        public event App_Get_Branch_Status_CloudCompletedEventHandler App_Get_Branch_Status_CloudCompleted;
        
        /// <remarks/>
        public event App_Get_Branch_Status_Cloud_1_0CompletedEventHandler App_Get_Branch_Status_Cloud_1_0Completed;
        
        /// <remarks/>
        public event App_Get_Branch_Status_Cloud_1_1CompletedEventHandler App_Get_Branch_Status_Cloud_1_1Completed;
        
        /// <remarks/>
        public event App_Get_Branch_Status_Cloud_1_2CompletedEventHandler App_Get_Branch_Status_Cloud_1_2Completed;
    }
}
