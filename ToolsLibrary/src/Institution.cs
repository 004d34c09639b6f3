namespace ToolsLibrary
{
    /// <summary>
    /// 交易商须知的制度（登录后逐条阅读并确认）
    /// </summary>
    public class Institution
    {
        public string InstitutionID = string.Empty;
        public string Title = string.Empty;
        public string InstitutionContent = string.Empty;
        public string Publish = string.Empty;
        public string SendTime = string.Empty;
    }
}
