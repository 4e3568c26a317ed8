namespace Veldanex
{
    public delegate void GenericEventHandler<T>(T obj);

    /// <summary>
    /// Handed to BeginInvoke to run on the form's thread.
    /// </summary>
    public delegate void SafeWriteToFormDelegate<T>(T obj);
}

namespace Veldanex.SpeechEngine
{
    public delegate void GenericEventHandler<T>(T obj);
}
