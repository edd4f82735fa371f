using System;
using Microsoft.Practices.Unity;
using Microsoft.Practices.ServiceLocation;
using Moq;
using JaldeMex.Automation.SoMachineBasic.Common.CommonCore.UserNotification;
using JaldeMex.Automation.SoMachineBasic.Business.CommonCore.ErrorManagement;
using System.Linq;
using JaldeMex.Automation.SoMachineBasic.Common.CommonCore.NotificationService;

using JaldeMex.Automation.SoMachineBasic.Business.InformationMgt;


namespace JaldeMex.Automation.SoMachineBasic.Tests.CommonTestHelper
{
    #region CommonHelper

    /// <summary>
    /// class containing common utility to set up test environment for each test fixture
    /// </summary>
    public static class CommonHelper
    {
        /// <summary>
        /// Container that the service locator resolves from; fixtures register their mocks in it
        /// </summary>
        public static readonly IUnityContainer Container = new UnityContainer();

        /// <summary>
        /// Performs setup required for testing e.g. container initialisation and infrastructure plugin initialisation
        /// </summary>
        public static void PrepareForTestRun()
        {
            var locator = new UnityServiceLocator(Container);
            // The provider lambda captures a single locator, so every ServiceLocator.Current call
            // sees the same Container instance that the registrations below go into.
            ServiceLocator.SetLocatorProvider(() => locator);
            // Setup notification service
            #region NotificationService
            Container.RegisterInstance(typeof(INotificationService), new NotificationService(), new ContainerControlledLifetimeManager());
            // The error manager is resolved through the locator set above, so this has to run
            // after SetLocatorProvider; if it cannot be resolved as IErrorManager, the cast passes
            // null to Initialise.
            Container.Resolve<INotificationService>().Initialise(ServiceLocator.Current.GetInstance(typeof(ErrorManager)) as IErrorManager);
            #endregion

            Container.RegisterInstance<INotifyUser>(new UserNotification());
        }
    }
    #endregion

    #region UserNotification

    /// <summary>
    /// class to handle notifyUser interface
    /// </summary>
    public class UserNotification : INotifyUser
    {
        #region Properties
        /// <summary>
        /// Define if user can ask question to user
        /// </summary>
        public bool CanAskUser
        {
            get;
            set;
        }

        /// <summary>
        /// Define if user can display message to user
        /// </summary>
        public bool CanNotifyUser
        {
            get;
            set;
        }
        #endregion

        public UserNotification()
        {
            // Messages are printed by default, while questions stay disabled until CanAskUser is
            // set.
            this.CanNotifyUser = true;
        }

        #region INotifyUser Members

        /// <summary>
        /// To display message to user
        /// </summary>
        /// <param name="message"/>
        /// Message to notify
        /// <param name="level"/>
        /// Information level
        public void Display(string message, InformationLevel level)
        {
            if (this.CanNotifyUser)
            {
                // Each message is written with its level in brackets, e.g. "[Warning]  text" for a
                // Warning level.
                Console.WriteLine(string.Format("[{0}]  {1}", level, message));
            }
        }

        /// <summary>
        /// To ask question to user
        /// </summary>
        /// <param name="question"/>
        /// Question to ask to user
        /// <param name="possibleResponses"/>
        /// Possible response from user
        /// <param name="msgId"/>
        /// Default is zero
        /// <returns>
        /// User's selection
        /// </returns>
        public QuestionResponses Ask(string question, QuestionResponses possibleResponses, int msgId = 0)
        {
            if (this.CanAskUser)
            {
                while (true)
                {
                    Console.WriteLine(string.Format("Question: {0} \n [Y] Yes\n[N] No", question));
                    // Console.Read returns one character code at a time, so any key other than Y
                    // or N, including the line-break characters left over after Enter, goes round
                    // the loop and prints the question again; an end of input of -1 gives Cancel.
                    switch (Console.Read())
                    {
                        case -1:
                            {
                                return QuestionResponses.Cancel;
                            }
                        case 'N':
                        case 'n':
                            {
                                if ((possibleResponses & QuestionResponses.No) == QuestionResponses.No)
                                {
                                    return QuestionResponses.No;
                                }
                                // Answering N when No is not among the allowed responses gives
                                // Cancel instead. Yes is returned even when it is not in
                                // possibleResponses.
                                return QuestionResponses.Cancel;
                            }
                        case 'Y':
                        case 'y':
                            {
                                return QuestionResponses.Yes;
                            }
                    }
                }
            }
            // When asking is disabled, which is the default because CanAskUser starts false, every
            // question is treated as answered Yes so tests never block on keyboard input.
            return QuestionResponses.Yes;
        }

        #endregion
    }
    #endregion
}
