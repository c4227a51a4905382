// Stand-in for the host client's BrariVan.Framework.ErrorHandling, written from the add-in's calls.
namespace BrariVan.Framework.ErrorHandling
{
    /// <summary>An error code: a fixed string that names one kind of failure.</summary>
    public class ErrorCode
    {
        public static readonly ErrorCode InvalidArgumentType = new ErrorCode("Framework.001");

        public ErrorCode(string code) { Code = code; }
        public ErrorCode() { }

        public string Code { get; private set; }

        public override string ToString() { return Code; }
    }

    /// <summary>The exception that carries an error code and the values of its message.</summary>
    [Serializable]
    public class BaseException : Exception
    {
        public BaseException() { }
        public BaseException(ErrorCode code, object[] parameters) : base(Describe(code, parameters)) { Code = code; Parameters = parameters; }
        public BaseException(Exception wrappedException, ErrorCode code, object[] parameters) : base(Describe(code, parameters), wrappedException) { Code = code; Parameters = parameters; }
        public BaseException(Exception wrappedException) : base(wrappedException.Message, wrappedException) { }
        protected BaseException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        public ErrorCode Code { get; private set; }
        public object[] Parameters { get; private set; }

        static string Describe(ErrorCode code, object[] parameters)
        {
            return code + (parameters == null || parameters.Length == 0 ? "" : ": " + string.Join(", ", parameters));
        }
    }

    /// <summary>The message shown for an error code when no localized one is found.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DefaultErrorMessageAttribute : Attribute
    {
        public DefaultErrorMessageAttribute(string message) { Message = message; }
        public string Message { get; private set; }
    }
}
