namespace MiroFen.Common.Excecutors.Interfaces
{
    /// <summary>
    /// Runs work items where the host allows it.
    /// </summary>
    public interface IExecutor<in T>
    {
        void Execute(T item);
    }
}
