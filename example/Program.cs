/*
 * Runs the test helper's setup, then takes the INotifyUser registered in the service locator,
 * shows an information and a warning message, and asks a yes/no question twice, printing each
 * answer: once as set up, and again after turning CanAskUser on through the concrete
 * UserNotification.
 */
using System;
using Microsoft.Practices.ServiceLocation;
using JaldeMex.Automation.SoMachineBasic.Business.InformationMgt;
using JaldeMex.Automation.SoMachineBasic.Common.CommonCore.UserNotification;
using JaldeMex.Automation.SoMachineBasic.Tests.CommonTestHelper;

/// <summary>
/// Does a test fixture's part: prepares the test run, then shows messages and asks questions
/// </summary>
public static class Program
{
    public static void Main()
    {
        CommonHelper.PrepareForTestRun();
        // This resolves only because PrepareForTestRun has already registered the services.
        var notifyUser = ServiceLocator.Current.GetInstance<INotifyUser>();
        notifyUser.Display("Test run prepared", InformationLevel.Information);
        notifyUser.Display("Controller not connected", InformationLevel.Warning);
        Console.WriteLine(notifyUser.Ask("Run without asking?", QuestionResponses.Yes | QuestionResponses.No));
        ((UserNotification)notifyUser).CanAskUser = true;
        Console.WriteLine(notifyUser.Ask("Download the program?", QuestionResponses.Yes | QuestionResponses.No));
    }
}
