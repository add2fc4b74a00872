/*
 * Carries the outcome of one AWS call back to the form: a success flag, a duplicate-rule flag, a
 * message that callers append to, and collected exceptions. Both the text and the list start
 * non-null.
 */
using System;
using System.Collections.Generic;

namespace AWSManager
{
    public class AwsReply
    {
        #region Public Properties

        /// <summary>
        /// Was operation succeeded or not
        /// </summary>
        public bool Success;
        /// <summary>
        /// Does an ingress rule with such IP already exists in security group
        /// </summary>
        public bool newIpAlreadyExists;
        /// <summary>
        /// Contains the message of what happened
        /// </summary>
        public string Message = string.Empty;
        /// <summary>
        /// Gets a collection of exceptions if any
        /// </summary>
        public List<Exception> exceptions = new List<Exception>();

        #endregion

    }
}
