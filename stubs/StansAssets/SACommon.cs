// Stand-in for Stan's Assets common types (SA.Common.Models.Result and Error, SA.Common.Pattern.Singleton<T>): the
// outcome passed to the iOS Native callbacks, and the lazily created shared instance of a service.
namespace SA.Common.Models
{
    public class Error
    {
        public Error(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    // Succeeded unless it carries an Error.
    public class Result
    {
        public Result(Error error)
        {
            Error = error;
        }

        public Error Error { get; private set; }

        public bool IsSucceeded
        {
            get { return Error == null; }
        }
    }
}

namespace SA.Common.Pattern
{
    public abstract class Singleton<T> where T : Singleton<T>, new()
    {
        private static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new T();
                }

                return instance;
            }
        }
    }
}
