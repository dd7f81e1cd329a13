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
}
