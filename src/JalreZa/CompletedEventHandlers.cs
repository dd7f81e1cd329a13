namespace RALNONO.JalreZa {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void Active_Shooter_ResponseCompletedEventHandler(object sender, Active_Shooter_ResponseCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void AddEntryToGeneralErrorLogCompletedEventHandler(object sender, AddEntryToGeneralErrorLogCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_ActivityLogAckCheckEntriesCompletedEventHandler(object sender, App_ActivityLogAckCheckEntriesCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_ActivityLogAckCheckEntries_0_1CompletedEventHandler(object sender, App_ActivityLogAckCheckEntries_0_1CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_ActivityLogAckPromptResponseCompletedEventHandler(object sender, App_ActivityLogAckPromptResponseCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_ActivityLogAckPromptResponse_0_1CompletedEventHandler(object sender, App_ActivityLogAckPromptResponse_0_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Begin_CloseCompletedEventHandler(object sender, App_Begin_CloseCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Begin_Close_1_1CompletedEventHandler(object sender, App_Begin_Close_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Begin_Close_1_2CompletedEventHandler(object sender, App_Begin_Close_1_2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CA_ActiveShooter_1_0CompletedEventHandler(object sender, App_CA_ActiveShooter_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CA_ActiveShooter_1_1CompletedEventHandler(object sender, App_CA_ActiveShooter_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CA_Check_Clear_Code_1_0CompletedEventHandler(object sender, App_CA_Check_Clear_Code_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CA_Close_ExitOREntrance_1_0CompletedEventHandler(object sender, App_CA_Close_ExitOREntrance_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CA_Close_ExitOREntrance_1_1CompletedEventHandler(object sender, App_CA_Close_ExitOREntrance_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CA_Close_ExitOREntrance_1_2CompletedEventHandler(object sender, App_CA_Close_ExitOREntrance_1_2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CA_Close_ExitOREntrance_1_3CompletedEventHandler(object sender, App_CA_Close_ExitOREntrance_1_3CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CA_Close_ExitOREntrance_1_4CompletedEventHandler(object sender, App_CA_Close_ExitOREntrance_1_4CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CA_NDStep1_1_0CompletedEventHandler(object sender, App_CA_NDStep1_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CA_Panic_1_0CompletedEventHandler(object sender, App_CA_Panic_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CA_Panic_1_1CompletedEventHandler(object sender, App_CA_Panic_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CA_Panic_TestCompletedEventHandler(object sender, App_CA_Panic_TestCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CA_Remainder_1_0CompletedEventHandler(object sender, App_CA_Remainder_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CA_Safe_Entrance_1_0CompletedEventHandler(object sender, App_CA_Safe_Entrance_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CA_Safe_Entrance_1_1CompletedEventHandler(object sender, App_CA_Safe_Entrance_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CA_Safe_Entrance_1_2CompletedEventHandler(object sender, App_CA_Safe_Entrance_1_2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CA_Safe_Entrance_1_3CompletedEventHandler(object sender, App_CA_Safe_Entrance_1_3CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CA_Safe_Exit_1_0CompletedEventHandler(object sender, App_CA_Safe_Exit_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CA_Safe_Exit_1_1CompletedEventHandler(object sender, App_CA_Safe_Exit_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CA_Safe_Exit_1_2CompletedEventHandler(object sender, App_CA_Safe_Exit_1_2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CA_Safe_Exit_1_3CompletedEventHandler(object sender, App_CA_Safe_Exit_1_3CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CheckForSOPEveryEntry_1_0CompletedEventHandler(object sender, App_CheckForSOPEveryEntry_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Check_Clear_CodeCompletedEventHandler(object sender, App_Check_Clear_CodeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Check_Open_Timer_ExpiredCompletedEventHandler(object sender, App_Check_Open_Timer_ExpiredCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_CompleteSOPEveryEntry_1_0CompletedEventHandler(object sender, App_CompleteSOPEveryEntry_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Complete_Close_1_0CompletedEventHandler(object sender, App_Complete_Close_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Complete_Close_1_1CompletedEventHandler(object sender, App_Complete_Close_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Complete_Safe_ExitCompletedEventHandler(object sender, App_Complete_Safe_ExitCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Complete_Safe_Exit_CloudCompletedEventHandler(object sender, App_Complete_Safe_Exit_CloudCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Complete_Safe_Exit_Cloud_1_0CompletedEventHandler(object sender, App_Complete_Safe_Exit_Cloud_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Complete_Safe_Exit_Cloud_1_1CompletedEventHandler(object sender, App_Complete_Safe_Exit_Cloud_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Complete_Safe_Exit_Cloud_1_2CompletedEventHandler(object sender, App_Complete_Safe_Exit_Cloud_1_2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Complete_Safe_Exit_Cloud_1_3CompletedEventHandler(object sender, App_Complete_Safe_Exit_Cloud_1_3CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Complete_Safe_Exit_Cloud_1_4CompletedEventHandler(object sender, App_Complete_Safe_Exit_Cloud_1_4CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Complete_Safe_Exit_Cloud_1_5CompletedEventHandler(object sender, App_Complete_Safe_Exit_Cloud_1_5CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Complete_Safe_Exit_Cloud_testCompletedEventHandler(object sender, App_Complete_Safe_Exit_Cloud_testCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Complete_Safe_Exit_Text_1_0CompletedEventHandler(object sender, App_Complete_Safe_Exit_Text_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_DiagnosticErrorTrackCompletedEventHandler(object sender, App_DiagnosticErrorTrackCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_ExitCompletedEventHandler(object sender, App_ExitCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Exit_1_1CompletedEventHandler(object sender, App_Exit_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Exit_1_2CompletedEventHandler(object sender, App_Exit_1_2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_AS_StatusCompletedEventHandler(object sender, App_Get_AS_StatusCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Branch_StatusCompletedEventHandler(object sender, App_Get_Branch_StatusCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Branch_Status_1_0CompletedEventHandler(object sender, App_Get_Branch_Status_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Branch_Status_CloudCompletedEventHandler(object sender, App_Get_Branch_Status_CloudCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Branch_Status_Cloud_1_0CompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Branch_Status_Cloud_1_1CompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Branch_Status_Cloud_1_2CompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_1_2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Branch_Status_Cloud_1_3CompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_1_3CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Branch_Status_Cloud_1_3_oldCompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_1_3_oldCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Branch_Status_Cloud_1_4CompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_1_4CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Branch_Status_Cloud_1_5CompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_1_5CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Branch_Status_Cloud_1_6CompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_1_6CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Branch_Status_Cloud_1_7CompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_1_7CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Branch_Status_Cloud_1_8CompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_1_8CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Branch_Status_Cloud_XCompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_XCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Branch_Status_Cloud_testCompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_testCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_BranchesCompletedEventHandler(object sender, App_Get_BranchesCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_InstitutionCompletedEventHandler(object sender, App_Get_InstitutionCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Institution_1_0CompletedEventHandler(object sender, App_Get_Institution_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Institution_1_1CompletedEventHandler(object sender, App_Get_Institution_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Institution_1_2CompletedEventHandler(object sender, App_Get_Institution_1_2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Institution_1_3CompletedEventHandler(object sender, App_Get_Institution_1_3CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Institution_1_4CompletedEventHandler(object sender, App_Get_Institution_1_4CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Institution_1_5CompletedEventHandler(object sender, App_Get_Institution_1_5CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Institution_1_6CompletedEventHandler(object sender, App_Get_Institution_1_6CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_Institution_1_7CompletedEventHandler(object sender, App_Get_Institution_1_7CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Get_LastDateCompletedEventHandler(object sender, App_Get_LastDateCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Out_Of_Range_1_0CompletedEventHandler(object sender, App_Out_Of_Range_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Panic_1_0CompletedEventHandler(object sender, App_Panic_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Panic_1_1CompletedEventHandler(object sender, App_Panic_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_Check_Clear_CodeCompletedEventHandler(object sender, App_RE_Check_Clear_CodeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_Check_Clear_Code_1_0CompletedEventHandler(object sender, App_RE_Check_Clear_Code_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_Close_ExitCompletedEventHandler(object sender, App_RE_Close_ExitCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_Close_ExitORShowing_1_0CompletedEventHandler(object sender, App_RE_Close_ExitORShowing_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_DocumentCompletedEventHandler(object sender, App_RE_DocumentCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_Document_1_0CompletedEventHandler(object sender, App_RE_Document_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_Document_TestCompletedEventHandler(object sender, App_RE_Document_TestCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_Extend_ExitCompletedEventHandler(object sender, App_RE_Extend_ExitCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_Extend_Showing_1_0CompletedEventHandler(object sender, App_RE_Extend_Showing_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_Extend_Showing_1_1CompletedEventHandler(object sender, App_RE_Extend_Showing_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_GPS_RecordCompletedEventHandler(object sender, App_RE_GPS_RecordCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_Panic_1_0CompletedEventHandler(object sender, App_RE_Panic_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_Panic_1_1CompletedEventHandler(object sender, App_RE_Panic_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_Safe_ExitCompletedEventHandler(object sender, App_RE_Safe_ExitCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_Safe_Exit_1_0CompletedEventHandler(object sender, App_RE_Safe_Exit_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_Safe_Exit_1_1CompletedEventHandler(object sender, App_RE_Safe_Exit_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_Safe_Exit_1_2CompletedEventHandler(object sender, App_RE_Safe_Exit_1_2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_Showing_1_0CompletedEventHandler(object sender, App_RE_Showing_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_Showing_1_1CompletedEventHandler(object sender, App_RE_Showing_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_Showing_1_2CompletedEventHandler(object sender, App_RE_Showing_1_2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_Showing_1_2_testCompletedEventHandler(object sender, App_RE_Showing_1_2_testCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_Showing_Remainder_1_0CompletedEventHandler(object sender, App_RE_Showing_Remainder_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RE_Showing_Remainder_1_1CompletedEventHandler(object sender, App_RE_Showing_Remainder_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_RegisterCompletedEventHandler(object sender, App_RegisterCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Remainder_1_0CompletedEventHandler(object sender, App_Remainder_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Report_Branch_StatusCompletedEventHandler(object sender, App_Report_Branch_StatusCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.9.7.8")]
    public delegate void App_Report_Branch_Status_1_0CompletedEventHandler(object sender, App_Report_Branch_Status_1_0CompletedEventArgs e);
}
