namespace JaldeMex.Automation.SoMachineBasic.Business.InformationMgt
{
    /// <summary>
    /// Level of a message shown to the user
    /// </summary>
    public enum InformationLevel
    {
        Information,
        Warning,
        Error
    }
}
