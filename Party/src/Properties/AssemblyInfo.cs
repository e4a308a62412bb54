using System.Runtime.CompilerServices;

// The tests run the product's bot (BotLauncher) as Main.Start does.
[assembly: InternalsVisibleTo("Bot.Tests")]
