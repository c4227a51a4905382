/*
 * Exception raised by the software licensing add-in, carrying an ErrorCode and format parameters
 * and optionally wrapping an inner exception; every constructor passes its arguments straight to
 * BaseException, and the protected constructor with [Serializable] supports deserialization.
 */
using System;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.SoftwareLicensing
{
    [Serializable]
    public class SoftwareLicensingAddInException : BaseException
    {
        public SoftwareLicensingAddInException() { }
        public SoftwareLicensingAddInException(ErrorCode code, params object[] parameters) : base(code, parameters) { }
        public SoftwareLicensingAddInException(Exception wrappedException, ErrorCode code, params object[] parameters) : base(wrappedException, code, parameters) { }
        public SoftwareLicensingAddInException(Exception wrappedException) : base(wrappedException) { }
        protected SoftwareLicensingAddInException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

    }


}
