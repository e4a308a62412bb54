using System.Runtime.CompilerServices;

// The start logs in through LoginServer.BeginLogin, as the login panel does; the tests do too.
[assembly: InternalsVisibleTo("Bot")]
[assembly: InternalsVisibleTo("Bot.Tests")]
