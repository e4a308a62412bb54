using System.Runtime.CompilerServices;

// Only the tests may set the purchase stand-in's answer (BuyWindow.Paid).
[assembly: InternalsVisibleTo("Bot.Tests")]
