/*
 * Gives each subclass T its own static instance, because statics on a generic type exist once per
 * closed type; a second construction logs an error and keeps the first instance.
 */
namespace DralaTo
{
    public abstract class SpikestripContentBase<T> : SpikestripContentBase where T : SpikestripContentBase<T>
    {
        public static T instance { get; private set; }

        public SpikestripContentBase()
        {
            if (instance != null)
            {
                Base.groovyLogger.LogError($"Singleton class \"{typeof(T).Name}\" was instantiated twice");
            }
            else
            {
                instance = this as T;
            }
        }

    }
}
