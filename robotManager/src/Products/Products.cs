using System;
using System.IO;
using System.Linq;
using System.Reflection;
using robotManager.Helpful;

namespace robotManager.Products
{
    /// <summary>
    /// The product in use: loaded from Products\NAME.dll, started, paused and stopped.
    /// </summary>
    public static class Products
    {
        /// <summary>
        /// Shared by LoadProducts and DisposeProduct; the lock is reentrant, so LoadProducts can
        /// call DisposeProduct while holding it.
        /// </summary>
        private static readonly object _lock = new object();
        private static IProduct _product;

        public static string ProductName { get; private set; } = "";

        public static bool InPause { get; set; }

        public static bool IsAliveProduct
        {
            get { return _product != null; }
        }

        public static bool IsStarted
        {
            get
            {
                // The field is read once into a local, so a product disposed between the check and
                // the call cannot turn into null.
                var product = _product;
                return product != null && product.IsStarted;
            }
        }

        /// <summary>
        /// Loads Products\name.dll, makes its IProduct and initializes it, in place of the product
        /// in use.
        /// </summary>
        public static bool LoadProducts(string name)
        {
            lock (_lock)
            {
                try
                {
                    // The old product is disposed first, so if the new one fails to load, no
                    // product is left.
                    DisposeProduct();
                    string path = Path.Combine(Path.Combine(Others.GetCurrentDirectory, "Products"), name + ".dll");
                    if (!File.Exists(path))
                    {
                        Logging.WriteError("Products > LoadProducts(string name): " + path + " not found.", false);
                        return false;
                    }
                    // Takes the first non-abstract type that implements IProduct; interfaces count
                    // as abstract and are skipped. A type that cannot be loaded makes GetTypes
                    // throw, which reaches the catch.
                    Type type = Assembly.LoadFrom(path).GetTypes()
                        .FirstOrDefault(t => typeof(IProduct).IsAssignableFrom(t) && !t.IsAbstract);
                    if (type == null)
                    {
                        Logging.WriteError("Products > LoadProducts(string name): no IProduct in " + path, false);
                        return false;
                    }
                    // The type needs a public parameterless constructor.
                    _product = (IProduct) Activator.CreateInstance(type);
                    ProductName = name;
                    _product.Initialize();
                    return true;
                }
                catch (Exception e)
                {
                    // A product whose Initialize throws is dropped.
                    _product = null;
                    Logging.WriteError("Products > LoadProducts(string name): " + e, true);
                }
                return false;
            }
        }

        public static bool ProductStart()
        {
            try
            {
                if (_product == null)
                    return false;
                // Starting or stopping always ends a pause.
                InPause = false;
                _product.Start();
                // Reports whether the product says it started, not just that Start returned.
                return _product.IsStarted;
            }
            catch (Exception e)
            {
                Logging.WriteError("Products > ProductStart(): " + e, true);
            }
            return false;
        }

        public static bool ProductStop()
        {
            try
            {
                if (_product == null)
                    return false;
                InPause = false;
                _product.Stop();
                // True once Stop returns, whatever state the product is in afterwards.
                return true;
            }
            catch (Exception e)
            {
                Logging.WriteError("Products > ProductStop(): " + e, true);
            }
            return false;
        }

        /// <summary>
        /// The product cannot run with its settings: it is stopped until they are set.
        /// </summary>
        public static void ProductNeedSettings()
        {
            Logging.Write("The product " + ProductName + " needs its settings before it can start.");
            ProductStop();
        }

        public static void DisposeProduct()
        {
            lock (_lock)
            {
                try
                {
                    if (_product == null)
                        return;
                    _product.Dispose();
                    // Event requests are cleared only after Dispose succeeds; if Dispose throws,
                    // they stay.
                    Events.Events.ClearEventsRequest();
                }
                catch (Exception e)
                {
                    Logging.WriteError("Products > DisposeProduct(): " + e, true);
                }
                // The product is dropped even when Dispose threw.
                _product = null;
                ProductName = "";
            }
        }
    }
}
