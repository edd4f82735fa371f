/*
 * Uses NUnit to check three things. PrepareForTestRun must leave the service locator able to give
 * a NotificationService holding an ErrorManager, and a UserNotification for INotifyUser. Display
 * must write a tagged line unless CanNotifyUser is off. Ask must pick its answer from console
 * input. The tests swap Console.Out and Console.In for string writers and readers, so each
 * expected answer follows from the characters queued before the call.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Practices.ServiceLocation;
using NUnit.Framework;
using JaldeMex.Automation.SoMachineBasic.Business.CommonCore.ErrorManagement;
using JaldeMex.Automation.SoMachineBasic.Business.InformationMgt;
using JaldeMex.Automation.SoMachineBasic.Common.CommonCore.NotificationService;
using JaldeMex.Automation.SoMachineBasic.Common.CommonCore.UserNotification;

namespace JaldeMex.Automation.SoMachineBasic.Tests.CommonTestHelper
{
    /// <summary>
    /// Tests of the three jobs of the test helper
    /// </summary>
    public class CommonTestHelperTests
    {
        [Test]
        public void PrepareForTestRunRegistersServicesInTheLocator()
        {
            CommonHelper.PrepareForTestRun();
            // The "as" cast gives null if the locator returns another INotificationService type,
            // and the next assert would then fail on that null.
            var service = ServiceLocator.Current.GetInstance<INotificationService>() as NotificationService;
            Assert.That(service.ErrorManager, Is.TypeOf<ErrorManager>());
            Assert.That(ServiceLocator.Current.GetInstance<INotifyUser>(), Is.TypeOf<UserNotification>());
        }

        [Test]
        public void DisplayWritesLevelAndMessageOnlyWhenAllowed()
        {
            var output = new StringWriter();
            // One writer collects all output, so the second assert shows that the hidden message
            // added nothing.
            Console.SetOut(output);
            var notification = new UserNotification();
            notification.Display("text", InformationLevel.Warning);
            Assert.That(output.ToString(), Is.EqualTo("[Warning]  text" + Environment.NewLine));
            notification.CanNotifyUser = false;
            notification.Display("hidden", InformationLevel.Error);
            Assert.That(output.ToString(), Is.EqualTo("[Warning]  text" + Environment.NewLine));
        }

        [Test]
        public void AskAnswersYesByDefaultElseFromKeys()
        {
            var notification = new UserNotification();
            // With CanAskUser at its default, the expected answer is Yes, and the queued "n" is
            // left unread for the next call.
            Console.SetIn(new StringReader("n"));
            Assert.That(notification.Ask("q", QuestionResponses.Yes | QuestionResponses.No), Is.EqualTo(QuestionResponses.Yes));
            notification.CanAskUser = true;
            Assert.That(notification.Ask("q", QuestionResponses.Yes | QuestionResponses.No), Is.EqualTo(QuestionResponses.No));
            // 'x' is not an allowed answer, and the following 'n' is expected to give No.
            Console.SetIn(new StringReader("xn"));
            Assert.That(notification.Ask("q", QuestionResponses.Yes | QuestionResponses.No), Is.EqualTo(QuestionResponses.No));
            Console.SetIn(new StringReader("n"));
            // 'n' is not allowed when only Yes is offered, and the expected result is Cancel.
            Assert.That(notification.Ask("q", QuestionResponses.Yes), Is.EqualTo(QuestionResponses.Cancel));
            Console.SetIn(new StringReader("y"));
            Assert.That(notification.Ask("q", QuestionResponses.Yes), Is.EqualTo(QuestionResponses.Yes));
            Console.SetIn(new StringReader(string.Empty));
            // Ask runs on a task so that a hang at end of input fails the 5-second wait instead of
            // blocking the test run.
            var endOfInput = Task.Run(() => notification.Ask("q", QuestionResponses.Yes | QuestionResponses.No));
            Assert.That(endOfInput.Wait(5000), Is.True);
            Assert.That(endOfInput.Result, Is.EqualTo(QuestionResponses.Cancel));
        }
    }
}
