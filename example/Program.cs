// The program's start: the game from its main menu, one command a line on standard input.
Host host = new Host();
string line;
while ((line = System.Console.ReadLine()) != null && host.Run(line))
{
}
