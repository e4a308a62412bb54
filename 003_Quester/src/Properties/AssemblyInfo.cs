using System.Runtime.CompilerServices;

// The tests compile quest scripts through the quest-script loader, which is internal.
[assembly: InternalsVisibleTo("Bot.Tests")]
