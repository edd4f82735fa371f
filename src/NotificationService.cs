using JaldeMex.Automation.SoMachineBasic.Business.CommonCore.ErrorManagement;

namespace JaldeMex.Automation.SoMachineBasic.Common.CommonCore.NotificationService
{
    /// <summary>
    /// Notification service initialised with an error manager
    /// </summary>
    public interface INotificationService
    {
        void Initialise(IErrorManager errorManager);
    }

    /// <summary>
    /// Notification service that keeps the error manager it was initialised with
    /// </summary>
    public class NotificationService : INotificationService
    {
        /// <summary>
        /// The error manager given to Initialise
        /// </summary>
        public IErrorManager ErrorManager { get; private set; }

        /// <summary>
        /// Keeps the error manager
        /// </summary>
        public void Initialise(IErrorManager errorManager)
        {
            this.ErrorManager = errorManager;
        }
    }
}
