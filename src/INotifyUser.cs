using System;
using JaldeMex.Automation.SoMachineBasic.Business.InformationMgt;

namespace JaldeMex.Automation.SoMachineBasic.Common.CommonCore.UserNotification
{
    /// <summary>
    /// Shows messages to the user and asks the user questions
    /// </summary>
    public interface INotifyUser
    {
        void Display(string message, InformationLevel level);

        QuestionResponses Ask(string question, QuestionResponses possibleResponses, int msgId = 0);
    }

    /// <summary>
    /// Answers to a question, combined into the set of allowed answers
    /// </summary>
    [Flags]
    public enum QuestionResponses
    {
        Yes = 1,
        No = 2,
        Cancel = 4
    }
}
