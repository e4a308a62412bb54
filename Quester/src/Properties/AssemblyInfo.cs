using System.Runtime.CompilerServices;

// The tests compile quest scripts through the quest-script loader, which is internal; the example
// starts the guide converter (ZygorGuideConverter), which is internal too.
[assembly: InternalsVisibleTo("Bot.Tests")]
[assembly: InternalsVisibleTo("OpenWindow")]
