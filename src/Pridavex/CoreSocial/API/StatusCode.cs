/*
 * Request status codes. Client and server values use HTTP-style numbers. Internal codes start at
 * 601, range codes at 3000 and social provider codes at 7000. A member without an explicit value
 * is one more than the member before it.
 */
using System;

namespace Pridavex.CoreSocial.API
{
    public enum StatusCode
    {
        Undefined = 0,

        #region Client responses

        #region Success

        Success = 200,
        Created = 201,
        /// <summary>
        /// SuccessLast = 299 marks the top of the success band, which runs from 200 to 299.
        /// </summary>
        SuccessLast = 299,

        #endregion

        #region Redirection 

        MultipleChoices = 300,

        #endregion

        #region Failures

        AuthenticationError = 401,
        RegistrationError = 403,
        NotFound = 404,
        Conflict = 409,

        #endregion

        ParameterAlreadySet = 410,

        IncompatibleParameters = 422,

        #endregion
        
        #region Server responses

        InvalidServerConnection = 500,
        InvalidServerRequest = 502,
        InvalidServerOperation = 504,
        
        #endregion
        
        #region Internal responses

        RequestCancelled = 601,

        /// <summary>
        /// The implicit values count up from here: RequestServerUnavailable is 602, and so on up to
        /// InvalidProductType at 611.
        /// </summary>
        RequestServerUnavailable,

        RequestAlreadyProcessing,

        IntentionTermsAndConditionsCancelled,

        MessageTargetMissing,

        MessageTargetIdentifierInvalid,

        MessageReceiverMissing,

        MessageProviderNotConnected,

        InvalidPaymentCredential,

        IncompatiblePaymentInfo,

        InvalidProductType,

        #endregion

        #region Range protocol

        NoPreviousRange = 3000,

        /// <summary>
        /// Takes the implicit values 3001, and 3002 for OutOfRange.
        /// </summary>
        NoNextRange,

        OutOfRange,

        #endregion
        
        #region Internal social providers

        SocialProviderConnectCancelled = 7000,

        /// <summary>
        /// Takes the implicit value 7001.
        /// </summary>
        SocialProviderNotConnected,

        #endregion
    }
}
