/*
 * The base of every service response (and of ConfirmVisitRequestRequest): the success flag
 * and the messages parsed from the backend's ErrorMessages/UserMessages entries.
 */
using System.Collections.Generic;

namespace Mobile.DOL.Common
{
    public class ServiceResponse
    {
        public bool Successful { get; set; }

        public List<ResponseMessage> Messages { get; set; } = new List<ResponseMessage>();

        /// <summary>
        /// Adds an error message with the given code.
        /// </summary>
        public void AddMessage(string code)
        {
            AddMessage(code, new List<string>(), true, new List<string>());
        }

        /// <summary>
        /// Adds a message as the backend sends it.
        /// </summary>
        public void AddMessage(string code, List<string> associatedValueList, bool isError, List<string> messages)
        {
            Messages.Add(new ResponseMessage
            {
                Code = code,
                AssociatedValueList = associatedValueList,
                IsError = isError,
                Messages = messages
            });
        }
    }

    public class ResponseMessage
    {
        public string Code { get; set; }

        public List<string> AssociatedValueList { get; set; }

        public bool IsError { get; set; }

        public List<string> Messages { get; set; }
    }
}
