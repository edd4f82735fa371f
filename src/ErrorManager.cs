namespace JaldeMex.Automation.SoMachineBasic.Business.CommonCore.ErrorManagement
{
    /// <summary>
    /// Manages errors
    /// </summary>
    public interface IErrorManager
    {
    }

    /// <summary>
    /// Error manager that the service locator builds
    /// </summary>
    public class ErrorManager : IErrorManager
    {
    }
}
