namespace PelroLio
{
    /// <summary>
    /// The result of a call: either the value it produced or the error that stopped it. Success
    /// tells which of the two is set.
    /// </summary>
    public class Outcome<T, E>
    {
        public T Result { get; private set; }

        public E Error { get; private set; }

        public bool Success { get; private set; }

        public Outcome(T result)
        {
            Result = result;
            Success = true;
        }

        public Outcome(E error)
        {
            Error = error;
            Success = false;
        }
    }
}
