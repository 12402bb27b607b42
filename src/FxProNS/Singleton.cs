/*
 * Lazily builds one T with its parameterless constructor on first access to Instance, then returns
 * that same object.
 */
namespace FxProNS
{
    public abstract class Singleton<T> where T: class, new()
    {
        private static T instance;

        public static T Instance
        {
            get
            {
                if (instance == default(T))
                    instance = new T();
                return instance;
            }
        }
    }
}
