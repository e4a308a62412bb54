namespace robotManager.Products
{
    /// <summary>
    /// A product (bot) in Products\NAME.dll. Each product's Main also has a Settings panel for a
    /// WPF host.
    /// </summary>
    public interface IProduct
    {
        void Initialize();
        void Dispose();
        void Start();
        void Stop();
        bool IsStarted { get; }
    }
}
