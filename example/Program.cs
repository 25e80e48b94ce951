// Starts the game at the Menu scene and reads the player's commands (see the README) from standard input
// until quit or the end of the input, which quits too.
var player = new Player();
player.Start();
string line;
while (!player.Ended && (line = Console.ReadLine()) != null) player.Run(line);
player.Run("quit");
