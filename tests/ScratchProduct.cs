using System.CodeDom.Compiler;
using System.IO;
using Microsoft.CSharp;
using robotManager.Helpful;
using robotManager.Products;
using Xunit;

namespace Bot.Tests
{
    /// <summary>
    /// A product that only is started, compiled into bin/Products/Scratch.dll and loaded and started
    /// through Products as the program does: the states that work only while a product is started
    /// run with it. DisposeProduct ends it.
    /// </summary>
    public static class ScratchProduct
    {
        private static bool _compiled;

        public static void Start()
        {
            string path = Path.Combine(Others.GetCurrentDirectory, "Products", "Scratch.dll");
            if (!_compiled)
            {
                var parameters = new CompilerParameters(new[] {typeof(IProduct).Assembly.Location}, path);
                CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(parameters,
                    "public class Scratch : robotManager.Products.IProduct { bool _started; public void Initialize() { } public void Dispose() { } " +
                    "public void Start() { _started = true; } public void Stop() { _started = false; } public bool IsStarted { get { return _started; } } }");
                Assert.False(results.Errors.HasErrors);
                _compiled = true;
            }
            Assert.True(Products.LoadProducts("Scratch"));
            Assert.True(Products.ProductStart());
        }
    }
}
