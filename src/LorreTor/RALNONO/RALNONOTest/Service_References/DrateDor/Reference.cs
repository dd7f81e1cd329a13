namespace RALNONO.DrateDor {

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
