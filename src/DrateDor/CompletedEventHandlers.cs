namespace RALNONO.DrateDor {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Active_Shooter_ResponseCompletedEventHandler(object sender, Active_Shooter_ResponseCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void AddEntryToGeneralErrorLogCompletedEventHandler(object sender, AddEntryToGeneralErrorLogCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Begin_CloseCompletedEventHandler(object sender, App_Begin_CloseCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Begin_Close_1_1CompletedEventHandler(object sender, App_Begin_Close_1_1CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Begin_Close_1_2CompletedEventHandler(object sender, App_Begin_Close_1_2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_CA_ActiveShooter_1_0CompletedEventHandler(object sender, App_CA_ActiveShooter_1_0CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_CA_ActiveShooter_1_1CompletedEventHandler(object sender, App_CA_ActiveShooter_1_1CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_CA_Check_Clear_Code_1_0CompletedEventHandler(object sender, App_CA_Check_Clear_Code_1_0CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_CA_Close_ExitOREntrance_1_0CompletedEventHandler(object sender, App_CA_Close_ExitOREntrance_1_0CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_CA_Close_ExitOREntrance_1_1CompletedEventHandler(object sender, App_CA_Close_ExitOREntrance_1_1CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_CA_Close_ExitOREntrance_1_2CompletedEventHandler(object sender, App_CA_Close_ExitOREntrance_1_2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_CA_Close_ExitOREntrance_1_3CompletedEventHandler(object sender, App_CA_Close_ExitOREntrance_1_3CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_CA_NDStep1_1_0CompletedEventHandler(object sender, App_CA_NDStep1_1_0CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_CA_Panic_1_0CompletedEventHandler(object sender, App_CA_Panic_1_0CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_CA_Panic_1_1CompletedEventHandler(object sender, App_CA_Panic_1_1CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_CA_Panic_TestCompletedEventHandler(object sender, App_CA_Panic_TestCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_CA_Remainder_1_0CompletedEventHandler(object sender, App_CA_Remainder_1_0CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_CA_Safe_Entrance_1_0CompletedEventHandler(object sender, App_CA_Safe_Entrance_1_0CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_CA_Safe_Entrance_1_1CompletedEventHandler(object sender, App_CA_Safe_Entrance_1_1CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_CA_Safe_Entrance_1_2CompletedEventHandler(object sender, App_CA_Safe_Entrance_1_2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_CA_Safe_Entrance_1_3CompletedEventHandler(object sender, App_CA_Safe_Entrance_1_3CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_CA_Safe_Exit_1_0CompletedEventHandler(object sender, App_CA_Safe_Exit_1_0CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_CA_Safe_Exit_1_1CompletedEventHandler(object sender, App_CA_Safe_Exit_1_1CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_CA_Safe_Exit_1_2CompletedEventHandler(object sender, App_CA_Safe_Exit_1_2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_CA_Safe_Exit_1_3CompletedEventHandler(object sender, App_CA_Safe_Exit_1_3CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Check_Clear_CodeCompletedEventHandler(object sender, App_Check_Clear_CodeCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Check_Open_Timer_ExpiredCompletedEventHandler(object sender, App_Check_Open_Timer_ExpiredCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Complete_Close_1_0CompletedEventHandler(object sender, App_Complete_Close_1_0CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Complete_Close_1_1CompletedEventHandler(object sender, App_Complete_Close_1_1CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Complete_Safe_ExitCompletedEventHandler(object sender, App_Complete_Safe_ExitCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Complete_Safe_Exit_CloudCompletedEventHandler(object sender, App_Complete_Safe_Exit_CloudCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Complete_Safe_Exit_Cloud_1_0CompletedEventHandler(object sender, App_Complete_Safe_Exit_Cloud_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Complete_Safe_Exit_Cloud_1_1CompletedEventHandler(object sender, App_Complete_Safe_Exit_Cloud_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Complete_Safe_Exit_Cloud_1_2CompletedEventHandler(object sender, App_Complete_Safe_Exit_Cloud_1_2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Complete_Safe_Exit_Cloud_1_3CompletedEventHandler(object sender, App_Complete_Safe_Exit_Cloud_1_3CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Complete_Safe_Exit_Cloud_1_4CompletedEventHandler(object sender, App_Complete_Safe_Exit_Cloud_1_4CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Complete_Safe_Exit_Cloud_testCompletedEventHandler(object sender, App_Complete_Safe_Exit_Cloud_testCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Complete_Safe_Exit_Text_1_0CompletedEventHandler(object sender, App_Complete_Safe_Exit_Text_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_DiagnosticErrorTrackCompletedEventHandler(object sender, App_DiagnosticErrorTrackCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_ExitCompletedEventHandler(object sender, App_ExitCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Exit_1_1CompletedEventHandler(object sender, App_Exit_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Exit_1_2CompletedEventHandler(object sender, App_Exit_1_2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_AS_StatusCompletedEventHandler(object sender, App_Get_AS_StatusCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_Branch_StatusCompletedEventHandler(object sender, App_Get_Branch_StatusCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_Branch_Status_1_0CompletedEventHandler(object sender, App_Get_Branch_Status_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_Branch_Status_CloudCompletedEventHandler(object sender, App_Get_Branch_Status_CloudCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_Branch_Status_Cloud_1_0CompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_Branch_Status_Cloud_1_1CompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_Branch_Status_Cloud_1_2CompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_1_2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_Branch_Status_Cloud_1_3CompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_1_3CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_Branch_Status_Cloud_1_3_oldCompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_1_3_oldCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_Branch_Status_Cloud_1_4CompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_1_4CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_Branch_Status_Cloud_1_5CompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_1_5CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_Branch_Status_Cloud_1_6CompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_1_6CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_Branch_Status_Cloud_1_7CompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_1_7CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_Branch_Status_Cloud_1_8CompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_1_8CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_Branch_Status_Cloud_XCompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_XCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_Branch_Status_Cloud_testCompletedEventHandler(object sender, App_Get_Branch_Status_Cloud_testCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_BranchesCompletedEventHandler(object sender, App_Get_BranchesCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_InstitutionCompletedEventHandler(object sender, App_Get_InstitutionCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_Institution_1_0CompletedEventHandler(object sender, App_Get_Institution_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_Institution_1_1CompletedEventHandler(object sender, App_Get_Institution_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_Institution_1_2CompletedEventHandler(object sender, App_Get_Institution_1_2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_Institution_1_3CompletedEventHandler(object sender, App_Get_Institution_1_3CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_Institution_1_4CompletedEventHandler(object sender, App_Get_Institution_1_4CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_Institution_1_5CompletedEventHandler(object sender, App_Get_Institution_1_5CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Get_LastDateCompletedEventHandler(object sender, App_Get_LastDateCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Out_Of_Range_1_0CompletedEventHandler(object sender, App_Out_Of_Range_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Panic_1_0CompletedEventHandler(object sender, App_Panic_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Panic_1_1CompletedEventHandler(object sender, App_Panic_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_Check_Clear_CodeCompletedEventHandler(object sender, App_RE_Check_Clear_CodeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_Check_Clear_Code_1_0CompletedEventHandler(object sender, App_RE_Check_Clear_Code_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_Close_ExitCompletedEventHandler(object sender, App_RE_Close_ExitCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_Close_ExitORShowing_1_0CompletedEventHandler(object sender, App_RE_Close_ExitORShowing_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_DocumentCompletedEventHandler(object sender, App_RE_DocumentCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_Document_1_0CompletedEventHandler(object sender, App_RE_Document_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_Document_TestCompletedEventHandler(object sender, App_RE_Document_TestCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_Extend_ExitCompletedEventHandler(object sender, App_RE_Extend_ExitCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_Extend_Showing_1_0CompletedEventHandler(object sender, App_RE_Extend_Showing_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_Extend_Showing_1_1CompletedEventHandler(object sender, App_RE_Extend_Showing_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_GPS_RecordCompletedEventHandler(object sender, App_RE_GPS_RecordCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_Panic_1_0CompletedEventHandler(object sender, App_RE_Panic_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_Panic_1_1CompletedEventHandler(object sender, App_RE_Panic_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_Safe_ExitCompletedEventHandler(object sender, App_RE_Safe_ExitCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_Safe_Exit_1_0CompletedEventHandler(object sender, App_RE_Safe_Exit_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_Safe_Exit_1_1CompletedEventHandler(object sender, App_RE_Safe_Exit_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_Safe_Exit_1_2CompletedEventHandler(object sender, App_RE_Safe_Exit_1_2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_Showing_1_0CompletedEventHandler(object sender, App_RE_Showing_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_Showing_1_1CompletedEventHandler(object sender, App_RE_Showing_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_Showing_1_2CompletedEventHandler(object sender, App_RE_Showing_1_2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_Showing_1_2_testCompletedEventHandler(object sender, App_RE_Showing_1_2_testCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_Showing_Remainder_1_0CompletedEventHandler(object sender, App_RE_Showing_Remainder_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RE_Showing_Remainder_1_1CompletedEventHandler(object sender, App_RE_Showing_Remainder_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_RegisterCompletedEventHandler(object sender, App_RegisterCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Remainder_1_0CompletedEventHandler(object sender, App_Remainder_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Report_Branch_StatusCompletedEventHandler(object sender, App_Report_Branch_StatusCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Report_Branch_Status_1_0CompletedEventHandler(object sender, App_Report_Branch_Status_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Report_Branch_Status_1_1CompletedEventHandler(object sender, App_Report_Branch_Status_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Report_Branch_Status_1_2CompletedEventHandler(object sender, App_Report_Branch_Status_1_2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Safe_Entry_1_0CompletedEventHandler(object sender, App_Safe_Entry_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Safe_ExitCompletedEventHandler(object sender, App_Safe_ExitCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Safe_Exit_1_1CompletedEventHandler(object sender, App_Safe_Exit_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Safe_Exit_1_2CompletedEventHandler(object sender, App_Safe_Exit_1_2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Safe_Exit_Text_1_0CompletedEventHandler(object sender, App_Safe_Exit_Text_1_0CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Send_Clear_CodeCompletedEventHandler(object sender, App_Send_Clear_CodeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Send_Clear_Code_1_1CompletedEventHandler(object sender, App_Send_Clear_Code_1_1CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Send_Clear_Code_1_2CompletedEventHandler(object sender, App_Send_Clear_Code_1_2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Send_Clear_Code_ASCompletedEventHandler(object sender, App_Send_Clear_Code_ASCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Send_Clear_Code_TestCompletedEventHandler(object sender, App_Send_Clear_Code_TestCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_Send_Clear_Code_WebUserCompletedEventHandler(object sender, App_Send_Clear_Code_WebUserCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void App_ValidateCompletedEventHandler(object sender, App_ValidateCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void CheckInProcess_OpenOrCloseCompletedEventHandler(object sender, CheckInProcess_OpenOrCloseCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void CheckServiceCompletedEventHandler(object sender, CheckServiceCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void ClearCloudCompletedEventHandler(object sender, ClearCloudCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void CompareIPCompletedEventHandler(object sender, CompareIPCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Def_SetupCompletedEventHandler(object sender, Def_SetupCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void DownloadFileCompletedEventHandler(object sender, DownloadFileCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void ExitFuncCompletedEventHandler(object sender, ExitFuncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void ExitPull2CompletedEventHandler(object sender, ExitPull2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void ExitPullCompletedEventHandler(object sender, ExitPullCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void GetSeedCompletedEventHandler(object sender, GetSeedCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void GetWordForPanicCompletedEventHandler(object sender, GetWordForPanicCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Get_BranchesCompletedEventHandler(object sender, Get_BranchesCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Get_Current_VersionCompletedEventHandler(object sender, Get_Current_VersionCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Get_Version_InfoCompletedEventHandler(object sender, Get_Version_InfoCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void HelloWorldCompletedEventHandler(object sender, HelloWorldCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Jack_Test_FunctionCompletedEventHandler(object sender, Jack_Test_FunctionCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void LiveIPCompletedEventHandler(object sender, LiveIPCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void LogRetryInstancesCompletedEventHandler(object sender, LogRetryInstancesCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void ND_NotifyCompletedEventHandler(object sender, ND_NotifyCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void PhoneNotify_CallCompletedEventHandler(object sender, PhoneNotify_CallCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void PhoneNotify_Call_testCompletedEventHandler(object sender, PhoneNotify_Call_testCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void RebootCompletedEventHandler(object sender, RebootCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void ReplicateCompletedEventHandler(object sender, ReplicateCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_AuditCompletedEventHandler(object sender, Replicate_AuditCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_AuditMACompletedEventHandler(object sender, Replicate_AuditMACompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_AuditMA_with_Time2CompletedEventHandler(object sender, Replicate_AuditMA_with_Time2CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_AuditMA_with_Time3CompletedEventHandler(object sender, Replicate_AuditMA_with_Time3CompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_AuditMA_with_TimeCompletedEventHandler(object sender, Replicate_AuditMA_with_TimeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_Audit_with_TimeCompletedEventHandler(object sender, Replicate_Audit_with_TimeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_Audit_with_Time_OldCompletedEventHandler(object sender, Replicate_Audit_with_Time_OldCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_BranchCompletedEventHandler(object sender, Replicate_BranchCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_CalendarCompletedEventHandler(object sender, Replicate_CalendarCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_EmployeeCompletedEventHandler(object sender, Replicate_EmployeeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_EmployeetestCompletedEventHandler(object sender, Replicate_EmployeetestCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_InstCompletedEventHandler(object sender, Replicate_InstCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_Mobile_AuditCompletedEventHandler(object sender, Replicate_Mobile_AuditCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_NewDateCompletedEventHandler(object sender, Replicate_NewDateCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_NewDate_testCompletedEventHandler(object sender, Replicate_NewDate_testCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_NewEmployeeCompletedEventHandler(object sender, Replicate_NewEmployeeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_NewEmployeetestCompletedEventHandler(object sender, Replicate_NewEmployeetestCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_NewNotsetupCompletedEventHandler(object sender, Replicate_NewNotsetupCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_NewWordCompletedEventHandler(object sender, Replicate_NewWordCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_NotSetupCompletedEventHandler(object sender, Replicate_NotSetupCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_SetupCompletedEventHandler(object sender, Replicate_SetupCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_WordsCompletedEventHandler(object sender, Replicate_WordsCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_exAuditCompletedEventHandler(object sender, Replicate_exAuditCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_exAuditMA_with_TimeCompletedEventHandler(object sender, Replicate_exAuditMA_with_TimeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_exAudit_with_TimeCompletedEventHandler(object sender, Replicate_exAudit_with_TimeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_exAudit_with_Time_OldCompletedEventHandler(object sender, Replicate_exAudit_with_Time_OldCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Replicate_notAuditCompletedEventHandler(object sender, Replicate_notAuditCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void SaveErrorLogEntryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Script_ListCompletedEventHandler(object sender, Script_ListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void SendMultiTextCompletedEventHandler(object sender, SendMultiTextCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void SendPepiPostMessageCompletedEventHandler(object sender, SendPepiPostMessageCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Send_Email2CompletedEventHandler(object sender, Send_Email2CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Send_Email3CompletedEventHandler(object sender, Send_Email3CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Send_Email4CompletedEventHandler(object sender, Send_Email4CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Send_Email5CompletedEventHandler(object sender, Send_Email5CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Send_EmailCompletedEventHandler(object sender, Send_EmailCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Send_Email_testCompletedEventHandler(object sender, Send_Email_testCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Send_EmailtestCompletedEventHandler(object sender, Send_EmailtestCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Send_Text2CompletedEventHandler(object sender, Send_Text2CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Send_Text3CompletedEventHandler(object sender, Send_Text3CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Send_Text4CompletedEventHandler(object sender, Send_Text4CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Send_Text5CompletedEventHandler(object sender, Send_Text5CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Send_TextCompletedEventHandler(object sender, Send_TextCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Send_TextGMCompletedEventHandler(object sender, Send_TextGMCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Send_TextJLCompletedEventHandler(object sender, Send_TextJLCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Send_TextNotEmailCompletedEventHandler(object sender, Send_TextNotEmailCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Send_TextRHCompletedEventHandler(object sender, Send_TextRHCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void SettoDownloadCompletedEventHandler(object sender, SettoDownloadCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void StoreDeviceInfoCompletedEventHandler(object sender, StoreDeviceInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Timer_Expire_WarningMessageCompletedEventHandler(object sender, Timer_Expire_WarningMessageCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void UnassignedCompletedEventHandler(object sender, UnassignedCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Update_FOBCompletedEventHandler(object sender, Update_FOBCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Update_VersionCompletedEventHandler(object sender, Update_VersionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Update_scriptCompletedEventHandler(object sender, Update_scriptCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void Verify_MACCompletedEventHandler(object sender, Verify_MACCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void getDeviceInfoCompletedEventHandler(object sender, getDeviceInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void skype_call2CompletedEventHandler(object sender, skype_call2CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void skype_call3CompletedEventHandler(object sender, skype_call3CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void skype_call4CompletedEventHandler(object sender, skype_call4CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void skype_call5CompletedEventHandler(object sender, skype_call5CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void skype_callCompletedEventHandler(object sender, skype_callCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void testoffsetCompletedEventHandler(object sender, testoffsetCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("VisualStudio", "8.6.5.23")]
    public delegate void xxxxxxApp_Panic_1_0CompletedEventHandler(object sender, xxxxxxApp_Panic_1_0CompletedEventArgs e);
}
